/*
 * Runs the library from the command line. It prints whether R_1.F_1 returned true, builds an ST
 * from the first three arguments and prints its value_min and value_max. It then passes each later
 * argument that Lib.Is_Unsigned_Int accepts through st.value and st.CM.
 */
using System;
using System.Globalization;
using MideMex;

namespace Example
{
    /// <summary>
    /// Пример вызова библиотеки: SCALAR MIN MAX INDEX...
    /// </summary>
    internal class Program
    {
        private static void Main(string[] args)
        {
            R_1 r = new R_1();
            if (r.F_1())
                Console.WriteLine("registered");
            else
                Console.WriteLine("not registered, IC: " + r.UIC(r.IC));

            // The invariant culture makes "2.5" parse as 2.5 on any machine; with fewer than three
            // arguments, reading args[0..2] throws IndexOutOfRangeException.
            ST st = new ST(double.Parse(args[0], CultureInfo.InvariantCulture),
                           int.Parse(args[1], CultureInfo.InvariantCulture),
                           int.Parse(args[2], CultureInfo.InvariantCulture));
            Console.WriteLine("value_min = {0}, value_max = {1}", st.value_min, st.value_max);

            for (int i = 3; i < args.Length; i++)
            {
                if (!Lib.Is_Unsigned_Int(args[i]))
                {
                    Console.WriteLine("{0} is not an unsigned integer", args[i]);
                    continue;
                }
                int v = st.value(int.Parse(args[i], CultureInfo.InvariantCulture));
                Console.WriteLine("value({0}) = {1}, CM({1}) = {2}", args[i], v, st.CM(v));
            }
        }
    }
}
