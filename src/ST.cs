using System;

namespace MideMex
{
    /// <summary>
    /// Класс для таблицы масштабирования
    /// </summary>
    public class ST
    {
        /// <summary>масштабирующий коэффициент</summary>
        public readonly double scalar;

        /// <summary>минимальное значение координаты плоскости</summary>
        public readonly int min;

        /// <summary>максимальное значение координаты плоскости</summary>
        public readonly int max;

        /// <summary>
        /// Создание экземпляра класса масштабной таблица
        /// </summary>
        /// <param name="scalar"> масштабирующий коэффициент </param>
        /// <param name="min"> минимальное значение координаты плоскости </param>
        /// <param name="max"> максимальное значение координаты плоскости </param>
        public ST(double scalar, int min, int max)
        {
            this.scalar = scalar;
            this.min = min;
            this.max = max;
        }

        /// <summary>
        /// Вычисление координаты на масштабируемой плоскости
        /// </summary>
        /// <param name="x">индекс плоскости</param>
        /// <returns>значение координаты</returns>
        public int value(int x)
        {
            // With scalar 0.5, x = 3 gives 1.5, which rounds to 2.
            return Math.Round(x*scalar);
        }

        /// <summary>
        /// Минимальное вычисленное значение
        /// </summary>
        public int value_min
        {
            // If scalar is negative, this value is larger than value_max.
            get { return value(min); }
        }

        /// <summary>
        /// Максимальное вычисленное значение
        /// </summary>
        public int value_max
        {
            get { return value(max); }
        }

        /// <summary>
        /// Обратное вычисление
        /// </summary>
        /// <param name="value">округленное значение, полученное при помощи метода value(int x) или подобное ему</param>
        /// <returns></returns>
        public int CM(int value)
        {
            return CM(scalar, value);
        }

        /// <summary>
        /// Обратное вычисление
        /// </summary>
        /// <param name="scalar">масштабирующий коэффициент</param>
        /// <param name="value">округленное значение, полученное при помощи метода value(int x) или подобное ему</param>
        /// <returns></returns>
        public static int CM(double scalar, int value)
        {
            // This inverts value(). With scalar 0.5, value 2 gives ceil(1.5 / 0.5) = 3. Value 0
            // takes the other branch and gives floor(-1) + 1 = 0. Value -2 gives floor(-5) + 1 =
            // -4, and value(-4) is -2 again.
            return value > 0
                ? (int) System.Math.Ceiling((value - 0.5)/scalar)
                : (int) System.Math.Floor((value - 0.5)/scalar) + 1;
        }
    }
}
