using System;

namespace MideMex
{
	/// <summary>
	/// Класс с библиотекой математических функция
	/// </summary>
	public class Math
	{
		/// <summary>
		/// Округление со смещением от нуля, в случае наличия дробной части. (Стандартаное округление)
		/// </summary>
		/// <param name="value">Округляемое число</param>
		/// <returns></returns>
		public static int Round(double value)
		{
            // Midpoints go away from zero, so 2.5 gives 3 and -2.5 gives -3.
            return (int)System.Math.Round(value, MidpointRounding.AwayFromZero);
		}
	}
}
