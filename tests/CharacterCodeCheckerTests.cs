using System.Linq;
using System.Text;
using Xunit;

namespace Ralnetra.HtmlDiff.Tests
{
    public class CharacterCodeCheckerTests
    {
        [Theory]
        [InlineData("utf-8", "<p>日本語のテキスト、カタカナ</p>", false)]
        [InlineData("utf-8", "<p>plain</p>", true)]
        [InlineData("iso-2022-jp", "<p>日本語のテキスト、カタカナ</p>", false)]
        [InlineData("euc-jp", "<p>日本語のテキスト、カタカナ</p>", false)]
        [InlineData("shift_jis", "<p>日本語のテキスト、カタカナ</p>", false)]
        [InlineData("us-ascii", "<p>plain</p>", false)]
        public void CharacterCodeNamesTheEncodingOfTheBytes(string charset, string text, bool bom)
        {
            var encoding = Encoding.GetEncoding(charset);
            byte[] bytes = encoding.GetBytes(text);
            // Only the UTF-8 case with true gets a byte-order mark. Every other encoding must be
            // recognized from the bytes alone.
            if (bom)
                bytes = encoding.GetPreamble().Concat(bytes).ToArray();
            var checker = new CharacterCodeChecker();
            checker.SetByteArray(bytes);

            // Code pages are compared rather than names, so any alias the checker reports for the
            // same encoding passes.
            Assert.Equal(encoding.CodePage, Encoding.GetEncoding(checker.CharacterCode).CodePage);
        }
    }
}
