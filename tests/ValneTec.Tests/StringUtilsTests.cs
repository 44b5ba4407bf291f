/*
 * Checks AddCode: by default it joins with four spaces and ends with the platform newline,
 * normalised here to CRLF; given 2 and no newline, it joins with two spaces only.
 */
using ValneTec.Utils;
using Xunit;

namespace ValneTec.Tests
{
    public class StringUtilsTests
    {
        [Fact]
        public void AddCodeIndentsAndEndsTheLineUnlessToldNotTo()
        {
            Assert.Equal("a    b\r\n", "a".AddCode("b").Replace(System.Environment.NewLine, "\r\n"));
            Assert.Equal("a  b", "a".AddCode("b", 2, useNewLine: false));
        }
    }
}
