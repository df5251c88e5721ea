namespace MideMex
{
    /// <summary>
    /// Класс с библиотекой функций и констант
    /// </summary>
    public class Lib
    {
        /// <summary>
        /// 1 000 000 наносекунд
        /// </summary>
        public const int millisecond = 10000;

        /// <summary>
        /// These share one unit with millisecond: one_tenth_second is 100 times it and
        /// millisecond_500 is 500 times it.
        /// </summary>
        public const int one_tenth_second = 1000000;
        public const int millisecond_500 = 5000000;
        
        private static void Main()
        {
        }

        /// <summary>
        /// Является ли строка беззнаковым целым
        /// </summary>
        /// <param name="s">Строка, которую нужно проверить</param>
        /// <returns>true - является, иначе false</returns>
        public static bool Is_Unsigned_Int(string s)
        {
            // Any Unicode decimal digit passes, and no sign or separator is allowed.
            foreach (char a in s)
            {
                if (!char.IsDigit(a))
                {
                    return false;
                }
            }

            // An empty string skips the loop, so it is rejected here.
            return s.Length > 0;
        }
    }
}
