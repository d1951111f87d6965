/*
 * Extension methods that pass values through Utiltity.ConvertDouble and UnitConversion for unit
 * display and input, plus thin wrappers for parsing, splitting, formatting and the login-info
 * encryption helpers. The ToInputUnit variants differ only in which UnitConversion call and flags
 * they use and whether they round. Some of them ignore the code argument entirely, so read each
 * body before picking one.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using GarsaLin.Common;
using VALVAFEN.Common;

namespace System
{
    /// <summary>
    /// 值的扩展方法：单位换算（经GarsaLin.Common.UnitConversion）、转换、格式化、加解密。
    /// 数据中的值按公制保存，界面按UnitConversion的开关显示：Output 保存值→显示值，Input 显示值→保存值。
    /// 放在System命名空间下，调用处只凭using System即可使用。
    /// </summary>
    public static class ObjectExtensions
    {
        #region 单位换算

        /// <summary>
        /// 保存值转为显示值；isU为true表示该值本身是英制
        /// </summary>
        public static double ToOutputUnit(this object value, UnitCode code, bool isU = false)
        {
            return UnitConversion.GetOutputUnit(code, Utiltity.ConvertDouble(value), isU);
        }

        /// <summary>
        /// 保存值转为对话框中显示的值（保留两位小数）
        /// </summary>
        public static double ToOutputUnitDialog(this object value, UnitCode code)
        {
            // Rounds away from zero, so 12.125 shows as 12.13 rather than the banker's 12.12.
            return Math.Round(ToOutputUnit(value, code), 2, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// 尺寸（如管径）转为显示单位的文字；不是数字的尺寸原样返回
        /// </summary>
        public static string ToDimensionOutputUnit(this object value, UnitCode code)
        {
            // Null becomes empty text, and non-numeric text such as "3/8" comes back trimmed but
            // unconverted. The parse uses the invariant culture, so "9.52" is converted while
            // "9,52" is returned as typed.
            string text = value == null ? string.Empty : value.ToString().Trim();
            double d;
            if (!double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out d))
            {
                return text;
            }
            return Math.Round(UnitConversion.GetOutputUnit(code, d, false), 2, MidpointRounding.AwayFromZero).ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// 以公制给出的常量（限值等）作保存值（公制）：与ToInputUnit的值比较，显示时再ToOutputUnit
        /// </summary>
        public static double ToConstConvert(this object value, UnitCode code)
        {
            // code is not used: the value is only turned into a double, without any unit
            // conversion.
            return Utiltity.ConvertDouble(value);
        }

        /// <summary>
        /// 显示值转为保存值；digits不小于0时保留digits位小数
        /// </summary>
        public static double ToInputUnit(this object value, UnitCode code, bool isU = false, int digits = -1)
        {
            double r = UnitConversion.GetInputUnit(code, Utiltity.ConvertDouble(value), isU, false);
            // With the default digits of -1 no rounding is applied; with digits 1, 3.25 becomes
            // 3.3.
            return digits >= 0 ? Math.Round(r, digits, MidpointRounding.AwayFromZero) : r;
        }

        /// <summary>
        /// 显示值转为计算所用的公制值（不取舍）
        /// </summary>
        public static double ToInputUnit2(this object value, UnitCode code)
        {
            // Same as ToInputUnit with isU false and no digits.
            return UnitConversion.GetInputUnit(code, Utiltity.ConvertDouble(value), false, false);
        }

        /// <summary>
        /// 输入框中的值（显示单位，保留两位小数），与转为显示单位的限值比较用
        /// </summary>
        public static double ToInputUnit3(this object value, UnitCode code)
        {
            // code is ignored here; the value is only rounded to two places, with no unit
            // conversion.
            return Math.Round(Utiltity.ConvertDouble(value), 2, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// 以公制给出的值转为当前显示单位（与界面上的值比较用）
        /// </summary>
        public static double ToInputUnit4(this object value, UnitCode code)
        {
            // Calls GetOutputUnit, not GetInputUnit, with isU false, so it returns the same as
            // ToOutputUnit(value, code).
            return UnitConversion.GetOutputUnit(code, Utiltity.ConvertDouble(value), false);
        }

        /// <summary>
        /// 公制值强制转为英制（英制插件的原始数据）
        /// </summary>
        public static double ToInputUnit5(this object value, UnitCode code)
        {
            // Passes isU true and a fifth argument of true to GetInputUnit; ToInputUnit6 makes the
            // identical call.
            return UnitConversion.GetInputUnit(code, Utiltity.ConvertDouble(value), true, false, true);
        }

        /// <summary>
        /// 公制值强制转为英制（英制插件的原始数据）
        /// </summary>
        public static double ToInputUnit6(this object value, UnitCode code)
        {
            return UnitConversion.GetInputUnit(code, Utiltity.ConvertDouble(value), true, false, true);
        }

        #endregion

        #region 转换与格式化

        public static double ConvertDouble(this object value)
        {
            return Utiltity.ConvertDouble(value);
        }

        public static int ConvertInt(this object value)
        {
            return Utiltity.ConvertInt(value);
        }

        public static string DTConvertNumberString(this object value)
        {
            return Utiltity.DTConvertNumberString(value);
        }

        /// <summary>
        /// 是否为数字
        /// </summary>
        public static bool IsNumber(this object value)
        {
            if (value == null)
            {
                return false;
            }
            double d;
            // A trimmed, invariant-culture float parse: "50Hz" and "1,000" give false, while " 1e3
            // " gives true.
            return double.TryParse(value.ToString().Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out d);
        }

        /// <summary>
        /// 取出字符串中的数字部分（如"50Hz"得"50"）
        /// </summary>
        public static string ToNumber(this object value)
        {
            return Utiltity.RemoveNotNumber(value);
        }

        public static string FormatWith(this string format, params object[] args)
        {
            // string.Format without a provider, so numbers are formatted in the current culture.
            return string.Format(format, args);
        }

        /// <summary>
        /// 按多个分隔符拆分，去掉空项和各项两端空白
        /// </summary>
        public static string[] SplitEx(this object value, params char[] separators)
        {
            if (value == null)
            {
                return new string[0];
            }
            // RemoveEmptyEntries alone keeps whitespace-only pieces, so these are trimmed and then
            // dropped: "a; ;b" split on ';' gives "a" and "b".
            return value.ToString().Split(separators, StringSplitOptions.RemoveEmptyEntries).Select(s => s.Trim()).Where(s => s.Length > 0).ToArray();
        }

        /// <summary>
        /// 列表为空或没有项
        /// </summary>
        public static bool IsNullOrEmpty<T>(this ICollection<T> list)
        {
            // Null counts as empty, so callers need no separate null check.
            return list == null || list.Count == 0;
        }

        #endregion

        #region 加解密（本地保存的登录信息）

        public static string AESEncrypt(this string value)
        {
            return ReserveInfo.EncryptHelper.RMEncryption(value);
        }

        public static string AESDecrypt(this string value)
        {
            return ReserveInfo.EncryptHelper.RMDecryption(value);
        }

        #endregion
    }
}
