/*
 * Tests HtmlParser on sample markup: read drains the parser, writing plain characters as they come
 * and each reported tag as its name and raw text in brackets, so whole outputs compare as strings.
 */
using System.Text;
using Xunit;

namespace Ralnetra.HtmlDiff.Tests
{
    public class HtmlParserTests
    {
        /// <summary>
        /// Text as it is, and each tag as [name|text of the tag].
        /// </summary>
        private static string read(string source)
        {
            var parser = new HtmlParser { Source = source };
            var sb = new StringBuilder();
            while (!parser.Eof)
            {
                // Parse returns 0 once a whole tag is read; ClonedHtmlTag and GetTag then describe
                // that tag.
                char ch = parser.Parse();
                if (ch == 0)
                    sb.Append("[" + parser.ClonedHtmlTag.Name + "|" + parser.GetTag() + "]");
                else
                    sb.Append(ch);
            }
            return sb.ToString();
        }

        /// <summary>
        /// The last case shows a '&lt;' that starts no tag, or an unclosed comment, coming back as
        /// plain text.
        /// </summary>
        [Theory]
        [InlineData("a<p class=x>b</P><br/>c", "a[p|<p class=x>]b[/P|</P>][br|<br/>]c")]
        [InlineData("<a title=\"x>y\" alt='>'>z", "[a|<a title=\"x>y\" alt='>'>]z")]
        [InlineData("<!DOCTYPE html><!-- <b> > -->x<?xml v?>", "[!DOCTYPE|<!DOCTYPE html>][!--|<!-- <b> > -->]x[?xml|<?xml v?>]")]
        [InlineData("a < b <3 <<p <!-- open", "a < b <3 <<p <!-- open")]
        public void ParseReadsTextAndWholeTags(string source, string expected)
        {
            Assert.Equal(expected, read(source));
        }

        [Fact]
        public void AttributesAreFoundRegardlessOfCaseWithoutTheirQuotes()
        {
            var parser = new HtmlParser { Source = "<META HTTP-EQUIV=\"Content-Type\" content='text/html; charset=x' Charset = utf-8 defer>" };
            Assert.Equal((char)0, parser.Parse());
            var tag = parser.ClonedHtmlTag;

            Assert.Equal("META", tag.Name);
            Assert.Equal("Content-Type", tag["http-equiv"].Value);
            Assert.Equal("text/html; charset=x", tag["CONTENT"].Value);
            Assert.Equal("utf-8", tag["charset"].Value);
            // An attribute with no value reads as an empty string, while one that is absent gives
            // null.
            Assert.Equal("", tag["defer"].Value);
            Assert.Null(tag["name"]);
            // One Parse call consumed the whole tag, so nothing is left.
            Assert.True(parser.Eof);
        }
    }
}
