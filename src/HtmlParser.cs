using System;
using System.Collections.Generic;

namespace Ralnetra.HtmlDiff
{
    /// <summary>
    /// Reads a page one character of text or one whole tag at a time. A tag starts with "&lt;"
    /// followed by a letter, "/", "!" or "?" and ends at the first "&gt;" outside a quoted
    /// attribute value. A comment "&lt;!-- ... --&gt;" is one tag even when it holds "&gt;". A "&lt;"
    /// that starts no tag, or that has no closing "&gt;", is text.
    /// </summary>
    public class HtmlParser
    {
        private string source = "";
        private int position;
        private int tagStart;
        private int tagEnd;

        /// <summary>
        /// The page text. Setting it starts reading from its beginning.
        /// </summary>
        public string Source
        {
            get { return source; }
            set
            {
                source = value ?? "";
                position = 0;
            }
        }

        /// <summary>
        /// True once all of Source is read.
        /// </summary>
        public bool Eof
        {
            get { return position >= source.Length; }
        }

        /// <summary>
        /// The tag that Parse has just read.
        /// </summary>
        public HtmlAttributeList ClonedHtmlTag { get; private set; }

        /// <summary>
        /// Returns the next character of text, or (char)0 when a whole tag has just been read.
        /// </summary>
        public char Parse()
        {
            char ch = source[position];

            if (ch == '<')
            {
                HtmlAttributeList tag = readTag();
                if (tag != null)
                {
                    ClonedHtmlTag = tag;
                    tagStart = position;
                    position = tagEnd;
                    return (char)0;
                }
            }

            position++;
            return ch;
        }

        /// <summary>
        /// The text of the tag that Parse has just read, exactly as it stands in Source.
        /// </summary>
        public string GetTag()
        {
            return source.Substring(tagStart, tagEnd - tagStart);
        }

        /// <summary>
        /// Reads the tag that starts at position and sets tagEnd after its "&gt;". Returns null
        /// when the "&lt;" starts no tag.
        /// </summary>
        private HtmlAttributeList readTag()
        {
            int i = position + 1;
            if (i >= source.Length)
                return null;

            char first = source[i];
            if (!char.IsLetter(first) && first != '/' && first != '!' && first != '?')
                return null;

            if (string.CompareOrdinal(source, i, "!--", 0, 3) == 0)
            {
                int close = source.IndexOf("-->", i + 3, StringComparison.Ordinal);
                if (close < 0)
                    return null;

                tagEnd = close + 3;
                return new HtmlAttributeList("!--");
            }

            int nameStart = i;
            i++;
            while (i < source.Length && !isNameEnd(source[i]))
                i++;
            var tag = new HtmlAttributeList(source.Substring(nameStart, i - nameStart));

            while (i < source.Length)
            {
                char ch = source[i];
                if (ch == '>')
                {
                    tagEnd = i + 1;
                    return tag;
                }
                if (char.IsWhiteSpace(ch) || ch == '/')
                {
                    i++;
                    continue;
                }

                int attrStart = i;
                while (i < source.Length && !isNameEnd(source[i]) && source[i] != '=')
                    i++;
                if (i == attrStart)
                    i++;
                string attrName = source.Substring(attrStart, i - attrStart);

                int next = skipWhiteSpace(i);
                string value = "";
                if (next < source.Length && source[next] == '=')
                {
                    i = skipWhiteSpace(next + 1);
                    if (i < source.Length && (source[i] == '"' || source[i] == '\''))
                    {
                        int close = source.IndexOf(source[i], i + 1);
                        if (close < 0)
                            return null;

                        value = source.Substring(i + 1, close - i - 1);
                        i = close + 1;
                    }
                    else
                    {
                        int valueStart = i;
                        while (i < source.Length && !char.IsWhiteSpace(source[i]) && source[i] != '>')
                            i++;
                        value = source.Substring(valueStart, i - valueStart);
                    }
                }
                tag.Add(new HtmlAttribute(attrName, value));
            }

            return null;
        }

        private int skipWhiteSpace(int i)
        {
            while (i < source.Length && char.IsWhiteSpace(source[i]))
                i++;
            return i;
        }

        private static bool isNameEnd(char ch)
        {
            return char.IsWhiteSpace(ch) || ch == '>' || ch == '/';
        }
    }

    /// <summary>
    /// A tag read by HtmlParser: its name as written, with a leading "/" for an end tag, and its
    /// attributes.
    /// </summary>
    public class HtmlAttributeList
    {
        private readonly List<HtmlAttribute> attributes = new List<HtmlAttribute>();

        public HtmlAttributeList(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }

        /// <summary>
        /// The attribute of that name, matched regardless of case, or null.
        /// </summary>
        public HtmlAttribute this[string name]
        {
            get { return attributes.Find(a => string.Equals(a.Name, name, StringComparison.OrdinalIgnoreCase)); }
        }

        internal void Add(HtmlAttribute attribute)
        {
            attributes.Add(attribute);
        }
    }

    /// <summary>
    /// An attribute of a tag. Value is without its quotes, and empty for an attribute without a
    /// value.
    /// </summary>
    public class HtmlAttribute
    {
        public HtmlAttribute(string name, string value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; private set; }
        public string Value { get; private set; }
    }
}
