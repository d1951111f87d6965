/*
 * Provides static helpers used across the program. The conversions turn object values, often
 * DataRow cells, into numbers, flags and strings, and fall back to 0, false or an empty string for
 * null, DBNull or text that does not parse. Other helpers look up and reshape DataTables,
 * serialize objects to binary files and read and write appSettings. Many helpers call
 * ConvertDouble, so its invariant-culture parsing decides how numbers in tables are read.
 * GetStartPath anchors the paths used by Logger, PathMg and LocalSetting.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text.RegularExpressions;

namespace VALVAFEN.Common
{
    /// <summary>
    /// 通用工具类：类型转换、数据表处理、文件序列化、配置读写
    /// </summary>
    public partial class Utiltity
    {
        /// <summary>
        /// 程序所在目录（以目录分隔符结尾）
        /// </summary>
        public static string GetStartPath
        {
            // Uses BaseDirectory, so the result does not move when the current working directory
            // changes.
            get { return AppDomain.CurrentDomain.BaseDirectory; }
        }

        #region 类型转换

        /// <summary>
        /// 转换为double；空值或不能转换的值为0
        /// </summary>
        public static double ConvertDouble(object value)
        {
            if (value == null || value == DBNull.Value)
            {
                return 0;
            }
            if (value is string)
            {
                double d;
                string s = ((string)value).Trim();
                // Parses with NumberStyles.Any and the invariant culture. "1,234.5" gives 1234.5
                // because the comma is a group separator, "(3)" gives -3, and "1,5" gives 15, not
                // 1.5. Text such as "50Hz" fails and returns 0.
                if (double.TryParse(s, NumberStyles.Any, CultureInfo.InvariantCulture, out d))
                {
                    return d;
                }
                return 0;
            }
            try
            {
                // Other IConvertible values such as int, decimal or bool convert directly; true
                // gives 1.
                return Convert.ToDouble(value, CultureInfo.InvariantCulture);
            }
            catch (Exception)
            {
                // This is the fallback when the direct conversion throws, for example for a
                // DateTime or a custom object. The value's text is parsed instead, and text that
                // is not a number ends as 0.
                return ConvertDouble(Convert.ToString(value, CultureInfo.InvariantCulture));
            }
        }

        /// <summary>
        /// 转换为double并保留digits位小数
        /// </summary>
        public static double ConvertDouble(object value, int digits)
        {
            // Rounds halves away from zero, so 2.5 with 0 digits gives 3 and -2.5 gives -3, where
            // Math.Round's default would give 2 and -2.
            return Math.Round(ConvertDouble(value), digits, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// 转换为int；带小数的值四舍五入，空值或不能转换的值为0
        /// </summary>
        public static int ConvertInt(object value)
        {
            if (value == null || value == DBNull.Value)
            {
                return 0;
            }
            int i;
            // Boxed ints return at once and whole-number strings parse as ints. "12.5" falls
            // through to ConvertDouble and rounds to 13, and "1,000" also goes that way and gives
            // 1000.
            if (value is int)
            {
                return (int)value;
            }
            if (value is string && int.TryParse(((string)value).Trim(), out i))
            {
                return i;
            }
            if (value is Enum)
            {
                return Convert.ToInt32(value);
            }
            double d = ConvertDouble(value);
            // Values outside the int range return 0 rather than clamping, so 3e9 gives 0, not
            // int.MaxValue.
            if (d > int.MaxValue || d < int.MinValue)
            {
                return 0;
            }
            return (int)Math.Round(d, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// 转换为float
        /// </summary>
        public static float ConvertFloat(object value)
        {
            return (float)ConvertDouble(value);
        }

        /// <summary>
        /// 转换为bool："true"/"1"为真，其它为假
        /// </summary>
        public static bool ConvertBool(object value)
        {
            if (value == null || value == DBNull.Value)
            {
                return false;
            }
            if (value is bool)
            {
                return (bool)value;
            }
            string s = value.ToString().Trim();
            bool b;
            // bool.TryParse accepts "true" and "false" in any case. Anything else is read as a
            // number, so "1", "-2" and "0.5" are true, while "0", "abc" and "yes" are false.
            if (bool.TryParse(s, out b))
            {
                return b;
            }
            return ConvertDouble(s) != 0;
        }

        /// <summary>
        /// 小数四舍五入为整数
        /// </summary>
        public static int ConvertDecimalToInt(object value)
        {
            // Rounds once here, and ConvertInt then receives a whole number. So 2.5 gives 3 and
            // -2.5 gives -3, and values beyond the int range give 0.
            return ConvertInt(Math.Round(ConvertDouble(value), MidpointRounding.AwayFromZero));
        }

        /// <summary>
        /// 四舍五入保留digits位小数
        /// </summary>
        public static double C1Round(double value, int digits)
        {
            return Math.Round(value, digits, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// 数字字符串规范化：去掉空白与千分位，数字按不带多余零的形式写出；不是数字的原样返回
        /// </summary>
        public static string DTConvertNumberString(object value)
        {
            if (value == null || value == DBNull.Value)
            {
                return string.Empty;
            }
            // Commas are always dropped as group separators, so a comma decimal such as "1,5"
            // becomes "15". A parsed value is written back by double.ToString, so "1.50" gives
            // "1.5" and "007" gives "7".
            string s = value.ToString().Trim().Replace(",", "");
            double d;
            if (double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out d))
            {
                return d.ToString(CultureInfo.InvariantCulture);
            }
            return s;
        }

        /// <summary>
        /// 去掉字符串中不属于数字的字符（如"50Hz"得"50"）
        /// </summary>
        public static string RemoveNotNumber(object value)
        {
            if (value == null)
            {
                return string.Empty;
            }
            // Keeps digits, dots and minus signs wherever they occur, so the result may not be a
            // valid number: "-5°C" gives "-5", but "1-2.3.4" stays unchanged.
            return Regex.Replace(value.ToString(), @"[^0-9.\-]", "");
        }

        #endregion

        #region 判断

        /// <summary>
        /// 是否为文件名中不允许的字符
        /// </summary>
        public static bool IsErrorFileName(string str)
        {
            if (string.IsNullOrEmpty(str))
            {
                return false;
            }
            // The explicit list covers characters that Windows rejects in file names, and the
            // platform's invalid-name set is checked too. A null or empty name returns false, so
            // callers must check for emptiness separately.
            char[] invalid = { '\\', '/', ':', '*', '?', '"', '<', '>', '|' };
            return str.IndexOfAny(invalid) >= 0 || str.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0;
        }

        /// <summary>
        /// 型号匹配：不分大小写相同，或型号中的*、?作通配符
        /// </summary>
        public static bool Matches(string model, string name)
        {
            if (model == null || name == null)
            {
                return false;
            }
            if (string.Equals(model, name, StringComparison.OrdinalIgnoreCase))
            {
                return true;
            }
            // Without * or ? the case-insensitive equality above was the only way to match, so no
            // regex is built.
            if (model.IndexOf('*') < 0 && model.IndexOf('?') < 0)
            {
                return false;
            }
            // Escaping first makes other regex characters in the model match literally. The
            // escaped \* and \? are then turned back into .* and . as wildcards. The anchors force
            // a whole-name match, so "KF-*W" matches "kf-72W" but not "KF-72WX".
            string pattern = "^" + Regex.Escape(model).Replace(@"\*", ".*").Replace(@"\?", ".") + "$";
            return Regex.IsMatch(name, pattern, RegexOptions.IgnoreCase);
        }

        /// <summary>
        /// 操作系统是否64位
        /// </summary>
        public static bool Is64BitOperatingSystem()
        {
            return Environment.Is64BitOperatingSystem;
        }

        #endregion

        #region 数据表

        /// <summary>
        /// 取值方式
        /// </summary>
        public enum CompareType
        {
            /// <summary>
            /// 最接近的值
            /// </summary>
            nearest = 0,
            /// <summary>
            /// 不大于该值的最大值
            /// </summary>
            previous = 2
        }

        /// <summary>
        /// 字符串数组转为一列（Value）的数据表
        /// </summary>
        public static DataTable ArrayConvertToDatatable(string[] array)
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("Value", typeof(string));
            if (array != null)
            {
                foreach (string s in array)
                {
                    dt.Rows.Add(s.Trim());
                }
            }
            return dt;
        }

        /// <summary>
        /// 在表的第一列（数值档位）中按取值方式取档位值：1 不小于该值的最小档，2 不大于该值的最大档，
        /// 0 最接近的档；超出表的范围时取两端的档。tfSorted为false时档位先按从小到大排序。
        /// </summary>
        public static double GetValue(DataTable dt, double value, int type, bool tfSorted = true)
        {
            if (dt == null || dt.Rows.Count == 0)
            {
                return value;
            }
            // Steps are read from column 0 through ConvertDouble, so blank or text cells count as
            // a step of 0.
            List<double> steps = dt.Rows.Cast<DataRow>().Select(r => ConvertDouble(r[0])).ToList();
            // When tfSorted is true, the rows must already ascend by column 0, because the end
            // checks and interval scan below assume that order.
            if (!tfSorted)
            {
                steps.Sort();
            }
            // Values outside the table clamp to the end steps whatever the type, so with steps 10,
            // 20 and 30 a value of 35 returns 30 even for type 1.
            if (value <= steps[0])
            {
                return steps[0];
            }
            if (value >= steps[steps.Count - 1])
            {
                return steps[steps.Count - 1];
            }
            for (int i = 0; i < steps.Count - 1; i++)
            {
                double low = steps[i];
                double high = steps[i + 1];
                if (value >= low && value <= high)
                {
                    if (value == low) return low;
                    if (value == high) return high;
                    // With steps 10, 20 and 30 and a value of 14: type 1 gives 20, type 2 gives
                    // 10, and nearest gives 10 because 4 below is less than 6 above. At 15 the
                    // distances tie and nearest returns the higher step, 20. Any type other than 1
                    // or 2 behaves as nearest, including CompareType.nearest (0).
                    switch (type)
                    {
                        case 1:
                            return high;
                        case 2:
                            return low;
                        default:
                            return (value - low) < (high - value) ? low : high;
                    }
                }
            }
            return value;
        }

        /// <summary>
        /// CompareType has only nearest and previous, so the next-larger lookup (1) can be reached
        /// only through the int overload.
        /// </summary>
        public static double GetValue(DataTable dt, double value, CompareType type, bool tfSorted = true)
        {
            return GetValue(dt, value, (int)type, tfSorted);
        }

        /// <summary>
        /// 按条件和排序筛选数据表，返回结构相同的新表
        /// </summary>
        public static DataTable FilterDataTable(DataTable dt, string filter, string sort = null)
        {
            if (dt == null)
            {
                return null;
            }
            // Clone copies only the schema, so the result starts empty with the same columns, and
            // matching rows are imported into it.
            DataTable result = dt.Clone();
            // The filter uses DataTable expression syntax. A null or empty filter selects every
            // row, and a malformed filter or sort throws.
            foreach (DataRow row in dt.Select(filter, sort))
            {
                result.ImportRow(row);
            }
            return result;
        }

        /// <summary>
        /// 枚举转数据表：keyName列为名称，valName列为数值，Description列为描述（无描述时为名称），每个数值一行
        /// </summary>
        public static DataTable EnumToDataTable(Type enumType, string keyName, string valName)
        {
            DataTable dt = new DataTable();
            dt.Columns.Add(keyName, typeof(string));
            dt.Columns.Add(valName, typeof(int));
            dt.Columns.Add("Description", typeof(string));
            List<int> values = new List<int>();
            // With these flags GetFields returns only the enum members, not the instance field
            // that holds an enum's value.
            foreach (FieldInfo field in enumType.GetFields(BindingFlags.Public | BindingFlags.Static))
            {
                // 别名（与前面的名称同值）不重复列出
                int val = Convert.ToInt32(field.GetValue(null));
                // Only the first field seen for each value is kept, so HeatingCool gives three
                // rows although it declares six names. Aliases have no Description, so if an alias
                // were seen first, its name would also be its caption.
                if (values.Contains(val))
                {
                    continue;
                }
                values.Add(val);
                DescriptionAttribute desc = field.GetCustomAttributes(typeof(DescriptionAttribute), false).FirstOrDefault() as DescriptionAttribute;
                dt.Rows.Add(field.Name, val, desc != null ? desc.Description : field.Name);
            }
            return dt;
        }

        /// <summary>
        /// 行转列：按keyColumns（逗号分隔）分组，colNameColumn的每个值成为一列（列名加prefix），
        /// 单元格为valueColumn的值；新列按sortColumn的数值从小到大排列；filter为空时用全部行。
        /// </summary>
        public static DataTable TransRowToCol(DataTable dt, string keyColumns, string colNameColumn, string valueColumn, string prefix, string sortColumn, string filter)
        {
            DataTable result = new DataTable();
            if (dt == null)
            {
                return result;
            }
            // Key names are trimmed and empty pieces dropped, so "A, B," gives the columns A and
            // B. A name that is not in dt makes dt.Columns[key] null, and reading its DataType
            // then throws.
            string[] keys = keyColumns.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(k => k.Trim()).ToArray();
            foreach (string key in keys)
            {
                result.Columns.Add(key, dt.Columns[key].DataType);
            }
            DataRow[] rows = dt.Select(filter);
            IEnumerable<DataRow> ordered = rows;
            // Columns are created in a first pass over the sorted rows, so their order follows
            // sortColumn. Result rows are filled from the unsorted array and keep the source order
            // in which each key first appears.
            if (!string.IsNullOrEmpty(sortColumn))
            {
                // Sorting uses ConvertDouble of each cell, so non-numeric values sort as 0.
                // OrderBy is stable, so rows with equal sort values keep their source order.
                ordered = rows.OrderBy(r => ConvertDouble(r[sortColumn]));
            }
            foreach (DataRow row in ordered)
            {
                // For example, take keys "Model", colNameColumn "Size" and prefix "S_". The rows
                // (A,10,x), (A,20,y) and (B,10,z) give the columns Model, S_10 and S_20, with row
                // A holding x and y, and row B holding z and a null S_20.
                string colName = prefix + row[colNameColumn].ToString().Trim();
                if (!result.Columns.Contains(colName))
                {
                    result.Columns.Add(colName, typeof(string));
                }
            }
            Dictionary<string, DataRow> byKey = new Dictionary<string, DataRow>();
            foreach (DataRow row in rows)
            {
                string k = string.Join("|", keys.Select(c => row[c].ToString()));
                DataRow target;
                if (!byKey.TryGetValue(k, out target))
                {
                    target = result.NewRow();
                    foreach (string key in keys)
                    {
                        target[key] = row[key];
                    }
                    result.Rows.Add(target);
                    byKey.Add(k, target);
                }
                // A later row with the same key and column name overwrites the earlier value, and
                // every cell is stored as text.
                target[prefix + row[colNameColumn].ToString().Trim()] = row[valueColumn].ToString();
            }
            return result;
        }

        #endregion

        #region 文件序列化

        /// <summary>
        /// 对象二进制序列化到文件
        /// </summary>
        public static void FileSerialize(string path, object obj)
        {
            string dir = Path.GetDirectoryName(path);
            // GetDirectoryName is empty for a bare file name, so no folder is created and the file
            // lands in the current directory.
            if (!string.IsNullOrEmpty(dir) && !Directory.Exists(dir))
            {
                Directory.CreateDirectory(dir);
            }
            // FileMode.Create truncates an existing file first. obj and everything it references
            // must be marked [Serializable], or Serialize throws and the file may be left empty or
            // partial.
            using (FileStream fs = new FileStream(path, FileMode.Create, FileAccess.Write))
            {
                new BinaryFormatter().Serialize(fs, obj);
            }
        }

        /// <summary>
        /// 从文件反序列化对象；文件不存在或读不出时为null
        /// </summary>
        public static object FileDeSerialize(string path)
        {
            if (!File.Exists(path))
            {
                return null;
            }
            try
            {
                using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read))
                {
                    return new BinaryFormatter().Deserialize(fs);
                }
            }
            catch (Exception ex)
            {
                // Read or format errors are logged and reported as null, the same result as a
                // missing file, so callers cannot tell the two cases apart.
                Logger.Write("Utiltity,反序列化文件出错,FileDeSerialize()." + ex.ToString());
                return null;
            }
        }

        #endregion

        /// <summary>
        /// 程序配置（App.config的appSettings）读写
        /// </summary>
        public class Config
        {
            /// <summary>
            /// 读配置项；没有时为defaultValue
            /// </summary>
            public static string AppConfigGet(string key, string defaultValue)
            {
                try
                {
                    // Opens the exe's config file from disk on every call, so a value just saved
                    // by AppConfigSet is seen at once.
                    Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                    KeyValueConfigurationElement element = config.AppSettings.Settings[key];
                    if (element != null)
                    {
                        return element.Value;
                    }
                }
                catch (Exception ex)
                {
                    Logger.Write("Config,读取配置出错,AppConfigGet()." + ex.ToString());
                }
                // This is reached when the key is missing from the file or opening the file
                // failed. The cached AppSettings is tried before falling back to defaultValue.
                string value = ConfigurationManager.AppSettings[key];
                return value ?? defaultValue;
            }

            /// <summary>
            /// 写配置项并保存到配置文件
            /// </summary>
            public static void AppConfigSet(string key, string value)
            {
                try
                {
                    Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                    if (config.AppSettings.Settings[key] == null)
                    {
                        config.AppSettings.Settings.Add(key, value);
                    }
                    else
                    {
                        config.AppSettings.Settings[key].Value = value;
                    }
                    config.Save(ConfigurationSaveMode.Modified);
                    // Save(Modified) writes the changed settings, and RefreshSection drops the
                    // cached section, so ConfigurationManager.AppSettings returns the new value
                    // afterwards.
                    ConfigurationManager.RefreshSection("appSettings");
                }
                catch (Exception ex)
                {
                    // A failed save, for example with no write access to the program folder, is
                    // only logged; the caller gets no signal and the old value stays in the file.
                    Logger.Write("Config,保存配置出错,AppConfigSet()." + ex.ToString());
                }
            }
        }
    }
}
