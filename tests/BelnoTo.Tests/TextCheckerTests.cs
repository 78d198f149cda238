/*
 * Tests TextChecker on a TextBox in two ways. One covers the character rules of each check type,
 * empty input and byte limits. The other covers the constructor that takes a model format, where
 * MaxLength sets the byte limit and the Char flags set which characters are allowed.
 */
using System.Windows.Forms;
using BelnoTo;
using Xunit;

namespace BelnoTo.Tests
{
    public class TextCheckerTests
    {
        /// <summary>
        /// acceptEmpty defaults to false, so empty Ascii input gives NullOrEmptyError.
        /// </summary>
        private static TextChecker.Result Check(string text, int maxBytes, TextChecker.CheckType type, bool acceptEmpty = false)
        {
            return new TextChecker(new TextBox { Text = text }, maxBytes, type, acceptEmpty).Check();
        }

        [Theory]
        [InlineData("", 20, TextChecker.CheckType.Ascii, TextChecker.Result.NullOrEmptyError)]
        [InlineData("03a#", 20, TextChecker.CheckType.FaxPass, TextChecker.Result.CharTypeError)]
        [InlineData("12#* ", 20, TextChecker.CheckType.FaxPass, TextChecker.Result.OK)]
        [InlineData("T03 1234+p.P", 20, TextChecker.CheckType.FaxNo, TextChecker.Result.OK)]
        [InlineData("03-1234", 20, TextChecker.CheckType.FaxNo, TextChecker.Result.CharTypeError)]
        [InlineData("03-1234", 20, TextChecker.CheckType.DialData, TextChecker.Result.CharTypeError)]
        [InlineData("12a", 20, TextChecker.CheckType.Numeric, TextChecker.Result.CharTypeError)]
        [InlineData("サーバ", 20, TextChecker.CheckType.HostName, TextChecker.Result.CharTypeError)]
        [InlineData("ああ", 3, TextChecker.CheckType.Ascii, TextChecker.Result.LengthError)]
        public void EachCheckTypeAcceptsItsOwnCharacters(string text, int maxBytes, TextChecker.CheckType type, TextChecker.Result expected)
        {
            Assert.Equal(expected, Check(text, maxBytes, type));
        }

        [Fact]
        public void AModelFormatGivesTheByteLimitAndCharacterMask()
        {
            var asciiOnly = new MachineGroupFormat { Enable = 1, MaxLength = 4, CharAscii = 1 };
            var withKana = new MachineGroupFormat { Enable = 1, MaxLength = 4, CharAscii = 1, CharHankakuKana = 1 };

            // Four half-width kana characters are refused without CharHankakuKana; with the flag
            // set they fit the 4-byte limit.
            Assert.Equal(TextChecker.Result.CharTypeError, new TextChecker(new TextBox { Text = "ﾔﾏﾀﾞ" }, asciiOnly, false).Check());
            Assert.Equal(TextChecker.Result.OK, new TextChecker(new TextBox { Text = "ﾔﾏﾀﾞ" }, withKana, false).Check());
            // Yamada is six ASCII characters, over MaxLength 4.
            Assert.Equal(TextChecker.Result.LengthError, new TextChecker(new TextBox { Text = "Yamada" }, withKana, false).Check());
            // With acceptEmpty true, empty text passes.
            Assert.Equal(TextChecker.Result.OK, new TextChecker(new TextBox { Text = "" }, asciiOnly, true).Check());
        }
    }
}
