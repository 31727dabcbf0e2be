/*
 * Checks that ConvertToInt takes a long and signed integer text, and that it gives 0 for null,
 * DBNull, and empty, non-numeric or decimal text.
 */
using System;

using Torvoza.Core;
using Xunit;

namespace Torvoza.Eip.Agent.Controls.Tests
{
    public class ConvertServiceTests
    {
        [Fact]
        public void ConvertToInt_takes_numbers_and_whole_number_text_and_gives_zero_otherwise()
        {
            Assert.Equal(7, ConvertService.ConvertToInt(7L));
            Assert.Equal(-12, ConvertService.ConvertToInt("-12"));
            Assert.Equal(0, ConvertService.ConvertToInt(null));
            Assert.Equal(0, ConvertService.ConvertToInt(DBNull.Value));
            Assert.Equal(0, ConvertService.ConvertToInt(""));
            Assert.Equal(0, ConvertService.ConvertToInt("abc"));
            // "1.5" gives 0, not 1, because text is parsed as a whole number only.
            Assert.Equal(0, ConvertService.ConvertToInt("1.5"));
        }
    }
}
