/*
 * xUnit facts that check ST's value, value_min, value_max and both its static and instance CM
 * against fixed expected numbers.
 */
using Xunit;

namespace MideMex.Tests
{
    public class STTests
    {
        [Fact]
        public void Values_are_rounded_products_of_the_scalar()
        {
            ST st = new ST(2.5, 1, 3);
            Assert.Equal(5, st.value(2));
            Assert.Equal(3, st.value_min);
            Assert.Equal(8, st.value_max);
        }

        [Fact]
        public void CM_gives_the_first_index_of_a_value()
        {
            // 0.4: индексы 4, 5 и 6 дают 2, индексы 2 и 3 дают 1
            Assert.Equal(4, ST.CM(0.4, 2));
            // The instance CM on an ST built with 0.4 is expected to return 2, which is the first
            // index the comment above gives for value 1.
            Assert.Equal(2, new ST(0.4, 0, 10).CM(1));
            // 0.5: индексы -1 и -2 дают -1 (от нуля), индекс -3 даёт -2
            Assert.Equal(-2, ST.CM(0.5, -1));
        }
    }
}
