/*
 * Loads load-calculation reference data straight from the database with OleDb: provinces,
 * representative cities, and per-unit heating and cooling load rows. Every static method goes
 * through Query, which opens a fresh connection from the db5 setting, binds positional parameters
 * and fills a new DataTable. GetParams turns each row of the heat or cool table into one instance
 * by matching public property names to column names. An instance is therefore a plain data holder
 * with one property per load column.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;

/// <summary>
/// 负荷参数（省份、代表城市、冬夏季单位负荷）对数据库操作的封装函数；一行参数即一个实例。
/// </summary>
namespace AlteVan
{
    public class BurthenParameterHelper
    {
        public int UID { get; set; }
        public bool IsWinter { get; set; }
        public bool IsInter { get; set; }
        public float TempDB { get; set; }
        public float TempWB { get; set; }
        public float ManPar { get; set; }
        public float Manbed { get; set; }
        public float Vilpar { get; set; }
        public float Vilbed { get; set; }
        public float Eastbur { get; set; }
        public float Westbur { get; set; }
        public float Southbur { get; set; }
        public float Northbur { get; set; }
        public float Ground { get; set; }
        public float GroundNull { get; set; }
        public float High28 { get; set; }
        public float High2835 { get; set; }
        public float High35 { get; set; }
        public float OWall { get; set; }
        public float WWall03 { get; set; }
        public float WWall0305 { get; set; }
        public float WWall05 { get; set; }
        public float WinSigle { get; set; }
        public float Windbl { get; set; }
        public float topEven { get; set; }
        public float topGlass { get; set; }
        public float topNull { get; set; }
        public float topeSkew { get; set; }

        /// <summary>
        /// 代表城市名与其参数 UID
        /// </summary>
        public static Dictionary<string, int> GetCityParams()
        {
            Dictionary<string, int> result = new Dictionary<string, int>();
            // Dictionary.Add throws on a repeated city name, so each CityName must appear once;
            // insertion follows the ID order of the query.
            foreach (DataRow row in Query("SELECT CityName, UID FROM BurthenCity ORDER BY ID").Rows)
                result.Add(row["CityName"].ToString(), System.Convert.ToInt32(row["UID"]));
            return result;
        }

        /// <summary>
        /// 省份名与其 ID
        /// </summary>
        public static Dictionary<string, int> GetProvParams()
        {
            Dictionary<string, int> result = new Dictionary<string, int>();
            // The same rule applies here: a repeated ProvName throws, and entries follow ProvID
            // order.
            foreach (DataRow row in Query("SELECT ProvName, ProvID FROM BurthenProvince ORDER BY ProvID").Rows)
                result.Add(row["ProvName"].ToString(), System.Convert.ToInt32(row["ProvID"]));
            return result;
        }

        public static List<string> GetCityByProvID(int provId)
        {
            List<string> result = new List<string>();
            // OleDb binds '?' placeholders by position, not by name, so provId fills the single
            // placeholder. An unknown province gives an empty list.
            foreach (DataRow row in Query("SELECT CityName FROM BurthenCity WHERE ProvID = ? ORDER BY ID", provId).Rows)
                result.Add(row["CityName"].ToString());
            return result;
        }

        /// <summary>
        /// 冬季（制热）单位负荷参数
        /// </summary>
        public static List<BurthenParameterHelper> GetHeatParams()
        {
            return GetParams("SELECT * FROM BurthenHeat ORDER BY ID");
        }

        /// <summary>
        /// 夏季（制冷）单位负荷参数
        /// </summary>
        public static List<BurthenParameterHelper> GetCoolParams()
        {
            return GetParams("SELECT * FROM BurthenCool ORDER BY ID");
        }

        private static List<BurthenParameterHelper> GetParams(string sql)
        {
            List<BurthenParameterHelper> result = new List<BurthenParameterHelper>();
            DataTable table = Query(sql);
            foreach (DataRow row in table.Rows)
            {
                BurthenParameterHelper item = new BurthenParameterHelper();
                // Reflection walks every public property of this class. A property with no
                // matching column, or whose cell is DBNull, keeps its default of 0 or false.
                foreach (System.Reflection.PropertyInfo property in typeof(BurthenParameterHelper).GetProperties())
                {
                    if (!table.Columns.Contains(property.Name) || row.IsNull(property.Name))
                        continue;
                    // Convert.ChangeType turns the stored value into the property's type, for
                    // example a double into the float TempDB. A value that cannot be converted
                    // throws and stops the whole load.
                    property.SetValue(item, System.Convert.ChangeType(row[property.Name], property.PropertyType), null);
                }
                result.Add(item);
            }
            return result;
        }

        /// <summary>
        /// Parameters are named p0, p1 and so on in the order given, but OleDb matches them to '?'
        /// markers purely by position. The using blocks dispose the command and connection; Fill
        /// opens and closes the connection itself.
        /// </summary>
        private static DataTable Query(string sql, params object[] values)
        {
            DataTable table = new DataTable();
            using (OleDbConnection connection = new OleDbConnection(AlteVan.Properties.Settings.Default.db5ConnectionString))
            using (OleDbCommand command = new OleDbCommand(sql, connection))
            {
                foreach (object value in values)
                    command.Parameters.Add(new OleDbParameter("p" + command.Parameters.Count, value));
                new OleDbDataAdapter(command).Fill(table);
            }
            return table;
        }
    }
}
