// Plays the feed reader's part: shows the plug-in's menu entry, then hands it the RSS file named
// on the command line as the picked item.
using System;
using System.Xml.XPath;
using Post2Blog.RSSPlugin;
using Syndication.Extensibility;

static class Program
{
    static void Main(string[] args)
    {
        IBlogExtension plugin = new Post2BlogPlugin();
        Console.WriteLine(plugin.DisplayName);
        plugin.BlogItem(new XPathDocument(args[0]), false);
    }
}
