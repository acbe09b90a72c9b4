using System;

namespace Velrimex.Helper
{
    /// <summary>
    /// Function to calculate
    /// like as common methods
    /// real number = real number - real number % number;
    /// /* real number = */Velrimex.Math.RoundDown(intersection.x, QZSS_CHANNEL_PERIOD);
    /// </summary>
    public static class Math
    {
        /// <summary>
        /// 指定した小数点以下の桁数で切り捨てる
        /// </summary>
        public static double Floor(double value, int decimal_point)
        {
            // Multiplies by 10^decimal_point before flooring, so Floor(1.239, 2) gives 1.23;
            // negative digits give a factor of 0, which falls back to a plain Floor.
            int moveDecimal = (int)System.Math.Pow(10, decimal_point);
            if (moveDecimal > 0)
            {
                value *= moveDecimal;
                value = System.Math.Floor(value);
                value /= moveDecimal;
                return value;
            }
            return System.Math.Floor(value);
        }

        /// <summary>
        /// number % multiple == 0 && multiple >= number
        /// </summary>
        public static uint RoundUp(uint number, uint multiple)
        {
            // For 10 and 4 the result is 12. A multiple of 0 throws DivideByZeroException, and
            // number + multiple - 1 wraps near uint.MaxValue.
            return ((number + multiple - 1) / multiple) * multiple;
        }

        /// <summary>
        /// number % multiple == 0 && multiple <= number
        /// </summary>
        public static uint RoundDown(uint number, uint multiple)
        {
            // For 10 and 4 the result is 8, and a multiple of 0 throws.
            return (number / multiple) * multiple;
        }

        /// <summary>
        /// number % multiple == 0 && multiple <= number
        /// </summary>
        public static double RoundDown(double number, double multiple)
        {
            // The int cast truncates toward zero, so negative values round up, for example -5 by 2
            // gives -4; a quotient beyond the int range overflows.
            return ((int)(number / multiple)) * multiple;
        }

        /// <summary>
        /// number % multiple == 0 && multiple <= number
        /// </summary>
        public static int RoundDown(int number, int multiple)
        {
            // Integer division truncates toward zero, so negative numbers move toward zero.
            return (number / multiple) * multiple;
        }
    }
}
