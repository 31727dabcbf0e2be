/*
 * Converts a value to int, giving 0 for null, DBNull and text that is not a whole number.
 */
using System;
using System.Globalization;

namespace Torvoza.Core
{
    /// <summary>
    /// 类型转换服务
    /// </summary>
    public static class ConvertService
    {
        /// <summary>
        /// 转换为整数
        /// </summary>
        /// <param name="value">数值或整数文本</param>
        /// <returns>无法转换时返回0</returns>
        public static int ConvertToInt(object value)
        {
            if (value == null || value is DBNull)
            {
                return 0;
            }
            string text = value as string;
            if (text == null)
            {
                return Convert.ToInt32(value, CultureInfo.InvariantCulture);
            }
            int number;
            // NumberStyles.Integer allows only a sign and surrounding spaces, so "1.5" or "" gives
            // 0.
            return int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out number) ? number : 0;
        }
    }
}
