/*
 * Each rule is pinned by pairs of accepted and rejected inputs, and every text check is also given
 * null. The rounding cases trace how the unit or type argument decides the step, and the filter
 * cases show which words are rewritten.
 */
using System;
using System.Windows.Forms;
using Common;
using Xunit;

namespace Common.Tests
{
    /// <summary>
    /// Input checks, rounding, password encoding and the report filter.
    /// </summary>
    public class InputTests
    {
        [Fact]
        public void InputChecksAcceptOnlyTheirCharacters()
        {
            // sqlIntruderCheck returns true for text it objects to, so true means reject. Ordinary
            // words give false.
            Assert.True(Utility.sqlIntruderCheck("1; DELETE from acmast"));
            Assert.False(Utility.sqlIntruderCheck("cash account"));
            // Surrounding spaces are allowed, but a domain without a dot fails.
            Assert.True(Utility.isEmail(" ravi.k@shop.co.in "));
            Assert.False(Utility.isEmail("ravi@shop"));
            // Phone codes here accept a plus sign, spaces and hyphens, and fail on a letter. Phone
            // numbers accept a space but not a hyphen.
            Assert.True(Utility.isPhoneCode("+91 80-2"));
            Assert.False(Utility.isPhoneCode("080x"));
            Assert.True(Utility.isPhoneNo("2345 678"));
            Assert.False(Utility.isPhoneNo("2345-678"));
            // isNumber allows a leading zero but not a decimal point.
            Assert.True(Utility.isNumber("0123"));
            Assert.False(Utility.isNumber("12.5"));

            // Null gives false from every check. For sqlIntruderCheck that means null is not
            // flagged, while for the others it means null is not valid.
            Assert.False(Utility.sqlIntruderCheck(null));
            Assert.False(Utility.isEmail(null));
            Assert.False(Utility.isPhoneCode(null));
            Assert.False(Utility.isPhoneNo(null));
            Assert.False(Utility.isNumber(null));
        }

        [Fact]
        public void AllowNumberHandlesAllButDigitsAndBackspace()
        {
            // Handled true means the key is swallowed. A digit is refused when the current text
            // already holds a non-digit, a letter is refused, and backspace passes.
            foreach (var (text, key, handled) in new[] { ("12", '3', false), ("1a", '3', true), ("12", 'x', true), ("12", '\b', false) })
            {
                KeyPressEventArgs e = new KeyPressEventArgs(key);
                Utility.allowNumber(text, e);
                Assert.Equal(handled, e.Handled);
            }
        }

        [Fact]
        public void StringHelpers()
        {
            // CleanString doubles each single quote so the text can sit inside a quoted literal.
            Assert.Equal("O''Neil''s", Utility.CleanString("O'Neil's"));
            Assert.Equal(2, Utility.countChar("a.b.c", "."));
            Assert.Equal("ef", Utility.right("abcdef", 2));
            // A length of 0 returns the whole string rather than an empty one.
            Assert.Equal("abc", Utility.right("abc", 0));
        }

        [Fact]
        public void RoundByPaisaRoundsToTheGivenUnit()
        {
            // roundByPaisa rounds to a multiple of the unit: 12.34 to tenths gives 12.3.
            Assert.Equal(12.3m, Utility.roundByPaisa(12.34m, 0.1m));
            // Halves round up, so 12.5 gives 13, and a unit written as 1.00 acts like 1.
            Assert.Equal(13m, Utility.roundByPaisa(12.5m, 1m));
            Assert.Equal(12m, Utility.roundByPaisa(12.4m, 1.00m));
            Assert.Equal(1.235m, Utility.roundByPaisa(1.23456m, 0.001m));
            // With a 0.5 unit the value goes up to the next half: 12.30 gives 12.5 and 12.51 gives
            // 13, while 12 is already a multiple and stays.
            Assert.Equal(12.5m, Utility.roundByPaisa(12.30m, 0.5m));
            Assert.Equal(13m, Utility.roundByPaisa(12.51m, 0.50m));
            Assert.Equal(12m, Utility.roundByPaisa(12m, 0.5m));
            // 12.346 to hundredths gives 12.35.
            Assert.Equal(12.35m, Utility.roundByPaisa(12.346m, 0.01m));
        }

        [Fact]
        public void RoundByRoundOffTypeChoosesTheRule()
        {
            // Whole values 2 and 1 act as codes: 2 rounds 12.345 to two decimals, half up, and 1
            // rounds 12.5 to 13. Fractional values such as 0.1 and 0.5 act as units, as in
            // roundByPaisa.
            Assert.Equal(12.35m, Utility.roundByRoundOffType(12.345m, 2));
            Assert.Equal(13m, Utility.roundByRoundOffType(12.5m, 1));
            Assert.Equal(12.3m, Utility.roundByRoundOffType(12.34m, 0.1m));
            Assert.Equal(12.5m, Utility.roundByRoundOffType(12.3m, 0.5m));
            // A negative value rounds up to the next whole number, as roundToNearestNextRupee
            // does, so 12.01 gives 13. Zero leaves the value unchanged.
            Assert.Equal(13m, Utility.roundByRoundOffType(12.01m, -12));
            Assert.Equal(12.3456m, Utility.roundByRoundOffType(12.3456m, 0));
            // With 0 decimals, 2.5 rounds away from zero to 3, not to the even 2.
            Assert.Equal(3m, Utility.roundToNearest(2.5m, 0));
            Assert.Equal(13m, Utility.roundToNearestNextRupee(12.01m));
        }

        [Fact]
        public void EncryptShiftsEachByteByARisingOffset()
        {
            // The expected text pins encrypt's exact output for a short input, so any change to
            // the encoding shows up here.
            Assert.Equal("757779", Utility.encrypt("ABC"));
        }

        [Fact]
        public void ConvertToCrystalBracesTheTablesFields()
        {
            // Each field of the named table is matched in any case, lower-cased and wrapped in
            // braces, and the keywords and and or are upper-cased.
            Assert.Equal("({acmast.bal}>5) AND {acmast.t}=0 OR {acmast.acname}='x'",
                Utility.convertToCrystal("(Acmast.Bal>5) and Acmast.T=0 or acmast.acname='x'", "Acmast"));
            // Field names that start with or contain a keyword, such as brand and ordno, stay
            // intact, so keywords are matched only as whole words.
            Assert.Equal("{acmast.brand}='x' OR {acmast.ordno}=1",
                Utility.convertToCrystal("acmast.brand='x' or acmast.ordno=1", "acmast"));
            // A field name that extends another, such as acidname after acid, is wrapped whole
            // rather than split at the shorter name.
            Assert.Equal("{acmast.acid}=1 AND {acmast.acidname}='x'",
                Utility.convertToCrystal("acmast.acid=1 and acmast.acidname='x'", "acmast"));
        }
    }
}
