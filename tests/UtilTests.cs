/*
 * Checks how Util.ToInt64 parses decimal, 0x or 0X hex and 0b binary text with leading spaces and
 * fails on overflow, and how Util.ToBoolean reads boolean text.
 */
using System;
using ToolLib.Model.Project;
using Xunit;

namespace Tests
{
    public class UtilTests
    {
        [Theory]
        [InlineData("1000", 1000L)]
        [InlineData(" 0x1F", 31L)]
        [InlineData("0Xff", 255L)]
        [InlineData("0b101", 5L)]
        public void ToInt64ReadsDecimalHexAndBinary(string text, long expected)
        {
            Assert.Equal(expected, Util.ToInt64(text));
        }

        /// <summary>
        /// The settings grid catches only OverflowException for a number that does not fit.
        /// </summary>
        [Theory]
        [InlineData("9223372036854775808")]
        [InlineData("0x10000000000000000")]
        public void ToInt64OverflowThrowsOverflowException(string text)
        {
            Assert.Throws<OverflowException>(() => Util.ToInt64(text));
        }

        [Theory]
        [InlineData("true", true)]
        [InlineData(" 1 ", true)]
        [InlineData("false", false)]
        [InlineData("0", false)]
        public void ToBooleanReadsXmlBoolean(string text, bool expected)
        {
            Assert.Equal(expected, Util.ToBoolean(text));
        }
    }
}
