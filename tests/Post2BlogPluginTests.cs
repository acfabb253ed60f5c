/*
 * Checks the plug-in by capturing the console: each test wraps item markup in an RSS channel,
 * passes it to BlogItem, and compares standard output or standard error with expected text.
 */
using System;
using System.IO;
using System.Xml.XPath;
using Post2Blog.RSSPlugin;
using Syndication.Extensibility;
using Xunit;

public class Post2BlogPluginTests
{
    /// <summary>
    /// The channel link differs from every item link, so the expected URL shows which link was
    /// posted.
    /// </summary>
    static string Post(string items)
    {
        IBlogExtension plugin = new Post2BlogPlugin();
        var output = new StringWriter();
        Console.SetOut(output);
        plugin.BlogItem(new XPathDocument(new StringReader(
            "<rss><channel><link>http://blog.example/</link>" + items + "</channel></rss>")), false);
        return output.ToString();
    }

    [Fact]
    public void StartsAPostQuotingTheFirstItem()
    {
        // Expects entities decoded and only the first of two items posted.
        Assert.Equal("Tom & Jerry\n> A cat & a mouse\nhttp://one.example/\n", Post(
            "<item><title>Tom &amp; Jerry</title><link>http://one.example/</link><description>A cat &amp; a mouse</description></item>" +
            "<item><title>Two</title><link>http://two.example/</link><description>Other</description></item>"));
    }

    [Fact]
    public void AnItemWithNoDescriptionGivesAnEmptyQuote()
    {
        // Without a description, the quote line keeps its prefix and nothing else.
        Assert.Equal("Tom\n> \nhttp://one.example/\n", Post("<item><title>Tom</title><link>http://one.example/</link></item>"));
    }

    [Fact]
    public void HandsOnTheItemsMarkupAsFullSourceCode()
    {
        var error = new StringWriter();
        // Set before Post runs, since standard error is written during BlogItem.
        Console.SetError(error);
        Post("<item><title>Tom</title></item>");
        Assert.Equal("<rss><channel><link>http://blog.example/</link><item><title>Tom</title></item></channel></rss>\n", error.ToString());
    }
}
