/*
 * xUnit facts for Lib.Is_Unsigned_Int and for how Math.Round treats halves.
 */
using Xunit;

namespace MideMex.Tests
{
    public class LibTests
    {
        [Fact]
        public void Is_Unsigned_Int_accepts_digits_only()
        {
            Assert.True(Lib.Is_Unsigned_Int("0123456789"));
            // A nonempty run of digits passes, while the empty string, a leading sign or a
            // trailing letter each fail.
            Assert.False(Lib.Is_Unsigned_Int(""));
            Assert.False(Lib.Is_Unsigned_Int("-12"));
            Assert.False(Lib.Is_Unsigned_Int("+12"));
            Assert.False(Lib.Is_Unsigned_Int("12a"));
        }

        [Fact]
        public void Round_takes_halves_away_from_zero()
        {
            Assert.Equal(3, Math.Round(2.5));
            Assert.Equal(-3, Math.Round(-2.5));
            Assert.Equal(2, Math.Round(2.4));
            Assert.Equal(-3, Math.Round(-2.6));
        }
    }
}
