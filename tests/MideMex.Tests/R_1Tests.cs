/*
 * xUnit facts for R_1 covering its ten-character code check, the UIC and DRC string forms, and F_1
 * and F_3, whose tests expect state to be kept under Product_key in HKLM.
 */
using Microsoft.Win32;
using Xunit;

namespace MideMex.Tests
{
    public class R_1Tests
    {
        /// <summary>
        /// Every character of a generated IC must come from these sixteen symbols, as the F_1 test
        /// asserts.
        /// </summary>
        private const string Alphabet = "0123456789KMNRTV";
        private const string Product_key = @"SOFTWARE\MideMex\MideMex.Tests";

        [Fact]
        public void Check_code_str_wants_ten_letters_or_digits()
        {
            R_1 r = new R_1();
            // Exactly ten letters or digits pass, in either case, while null, nine, eleven or a
            // hyphen fail.
            Assert.True(r.Check_code_str("AB12cd34EF"));
            Assert.False(r.Check_code_str(null));
            Assert.False(r.Check_code_str("AB12cd34E"));
            Assert.False(r.Check_code_str("AB12cd34EFG"));
            Assert.False(r.Check_code_str("AB12-d34EF"));
        }

        [Fact]
        public void UIC_splits_the_code_in_two_fives()
        {
            Assert.Equal("KMNRT - 01234", new R_1().UIC("KMNRT01234"));
        }

        [Fact]
        public void DRC_maps_the_reversed_code_through_the_alphabet()
        {
            // справа налево: '4'..'0' -> 4..0, 'T'(0x54) -> 4, 'R'(0x52) -> 2, 'N'(0x4E) -> 14 = 'T', 'M'(0x4D) -> 13 = 'R', 'K'(0x4B) -> 11 = 'M'
            Assert.Equal("4321042TRM", new R_1().DRC("KMNRT01234"));
        }

        [Fact]
        public void F_1_makes_an_IC_and_refuses_without_an_RC()
        {
            // Deleting the key first, with false so that a missing key throws nothing, makes F_1
            // start with no stored state.
            Registry.LocalMachine.DeleteSubKeyTree(Product_key, false);
            R_1 r = new R_1();

            Assert.False(r.F_1());
            string ic = r.IC;
            Assert.True(r.Check_code_str(ic));
            Assert.All(ic, c => Assert.Contains(c, Alphabet));
            Assert.Equal(ic, Registry.LocalMachine.OpenSubKey(Product_key).GetValue("D1"));

            // A fresh instance over the same key still returns false, and r.IC keeps the value
            // stored in D1.
            Assert.False(new R_1().F_1());
            Assert.Equal(ic, r.IC);
        }

        [Fact]
        public void F_3_refuses_a_code_that_is_not_the_RC()
        {
            Registry.LocalMachine.DeleteSubKeyTree(Product_key, false);
            R_1 r = new R_1();
            r.F_1();

            Assert.False(r.F_3("KMNRT-0123"));
            // 'A' нет в алфавите, поэтому код не может быть кодом регистрации
            Assert.False(r.F_3("AAAAAAAAAA"));
        }
    }
}
