/*
 * Turns an RSS fragment into data for an IEHelper object when a blog action is requested. It
 * serializes the fragment to an XML string with an identity XSL transform and reads the item
 * title, link and description with XPath. It then sets these on IEHelper and calls Execute. The
 * plugin reports no configuration and no editing GUI, so BlogItem does all the work.
 */
using System.IO;
using System.Text;

using System.Windows.Forms;

using System.Xml;
using System.Xml.XPath;
using System.Xml.Xsl;
using Syndication.Extensibility;
using InsertToAddin;

 

namespace Post2Blog.RSSPlugin
{
    public class Post2BlogPlugin : IBlogExtension
    {
        /// <summary>
        /// Copies the root's child elements unchanged, so the transform's output is the fragment's
        /// own XML text.
        /// </summary>
        private const string IDENTITY_XSLT = "<?xml version=\"1.0\" ?><xsl:stylesheet xmlns:xsl=\"http://www.w3.org/1999/XSL/Transform\" version=\"1.0\"><xsl:template match=\"/\"><xsl:copy-of select=\"*\" /></xsl:template></xsl:stylesheet>";
          //default identity transform
        
        #region IBlogExtension Members

        public string DisplayName
        {
            get { return "Post2Blog..."; }
        }

        public bool HasConfiguration
        {
            get { return false; }
        }

        public bool HasEditingGUI
        {
            get { return false; }
        }
        
        public void Configure(IWin32Window parent)
        {
            //not supported
        }

        public void BlogItem(IXPathNavigable rssFragment, bool edited)
        {
           
           

            //get the XPath navigator object for the RSS fragment
            XPathNavigator nav = rssFragment.CreateNavigator();
            XslTransform xslIdentity = new XslTransform();
            XmlDocument xsltDoc = new XmlDocument();
            xsltDoc.LoadXml(IDENTITY_XSLT);
            // The stylesheet is parsed and loaded again on every BlogItem call.
            xslIdentity.Load(xsltDoc.CreateNavigator(), null, null);
            StringBuilder rssXml = new StringBuilder();
            XmlTextWriter xsltWriter = new XmlTextWriter(new StringWriter(rssXml));
            // Output goes into rssXml through the writer, and rssXml is later passed on as
            // FullSourceCode.
            xslIdentity.Transform(nav, null, xsltWriter, null);
            
            

           
            // XPath string() gives the first match in document order, or an empty string when
            // nothing matches, so these casts never yield null.
            string articleTitle = (string)nav.Evaluate("string(//item/title/text())");

            string articleUrl = (string)nav.Evaluate("string(//item/link/text())");

            string articleSelection = (string)nav.Evaluate("string(//item/description/text())");

            string sourceCode=rssXml.ToString();
            

            string sourceUrl = (string) nav.Evaluate("string(//channel/link/text())");

     
            IEHelper IEHelper = new InsertToAddin.IEHelperClass();
            
            IEHelper.FullSourceCode = sourceCode;
            IEHelper.ReferralURL = articleUrl;
            IEHelper.SelectionText =articleSelection;
            IEHelper.SourceTitle = articleTitle;
            // All four properties are set before Execute.
            IEHelper.Execute(); 

        
        }

       

        #endregion
    }
}
