/*
 * Keeps one shared, lazily loaded DataSet of combo box history entries, stored in an XML file
 * under the application's xml folder. The first read of DataSet_All loads that file. If the file
 * is absent, it instead builds an empty table with the columns the queries expect. Save looks up a
 * row by type and trimmed value, then updates or inserts it and rewrites the whole file.
 * GetInfoByName runs the same lookup without changing anything. Every reader works on the first
 * table of the set.
 */
using System;
using System.Windows.Forms;
using System.Linq;
using System.IO;
using VALVAFEN.Common;
using System.Data;

namespace GarsaLin.UIUtil
{
    /// <summary>
    /// 下拉框基类，负责XML的加载
    /// </summary>
    public class ComboBoxBase
    {
        private static DataSet ds_All;   //数据集对象，含所有类型数据
        /// <summary>
        /// 数据集对象，含所有类型数据
        /// </summary>
        public static DataSet DataSet_All
        {
            get
            {
                // Null means not yet loaded, so assigning null through the setter makes the next
                // read load from the file again.
                if (ds_All == null)
                {
                    LoadDataSetByXML();
                }
                return ds_All;
            }
            set
            {
                ds_All = value;
            }
        }

        static string str_FileName = AppDomain.CurrentDomain.BaseDirectory + @"xml\ComboBoxData.xml"; // xml 文件全路径

        /// <summary>
        /// 从 xml 文件中加载回来
        /// </summary>
        private static void LoadDataSetByXML()
        {
            

            // When the file exists, both schema and rows come from the XML. Otherwise the table
            // below defines the column names and types that Save and ComboBoxExp filter and sort
            // on.
            if (File.Exists(str_FileName))
            {
                ds_All = new DataSet();
                ds_All.ReadXml(str_FileName);
            }
            else
            {
                ds_All = new DataSet();
                ds_All.DataSetName = "ComboBox";
                DataTable dt_temp = new DataTable();
                dt_temp.Columns.Add("TYPE", typeof(string));
                dt_temp.Columns.Add("VALUE", typeof(string));
                dt_temp.Columns.Add("COUNT", typeof(int));
                dt_temp.Columns.Add("DATETIME", typeof(DateTime));
                dt_temp.Columns.Add("POSITION", typeof(string));
                dt_temp.Columns.Add("COMPANY", typeof(string));
                dt_temp.Columns.Add("ADDRESS", typeof(string));
                dt_temp.Columns.Add("TEL", typeof(string));
                dt_temp.Columns.Add("FAX", typeof(string));
                ds_All.Tables.Add(dt_temp);
            }

        }

        /// <summary>
        /// 将数据集中的数据写入xml文件
        /// </summary>
        public static void WriteDataSetToXML()
        {
            // Does nothing if the set was never read or was set to null, so no empty file is
            // written.
            if (ds_All != null)
            {
                ds_All.WriteXml(str_FileName);
            }
        }

        /// <summary>
        /// 保存一条xml数据
        /// </summary>
        /// <param name="ComboBoxType"></param>
        /// <param name="strValue"></param>
        public static void Save(EComboBoxType ComboBoxType, string strName, string strPosition, string strCompany, string strAddress, string strTel, string strFax)
        {
            // Single quotes in the name are doubled so the name stays a literal in the filter: A'B
            // becomes VALUE = 'A''B'. If several rows match, only the first is updated.
            DataRow[] dr = DataSet_All.Tables[0].Select(string.Format("TYPE = '{0}' AND VALUE = '{1}'", ComboBoxType.ToString(), strName.Trim().Replace("'", "''"))); //name 值是唯一的，所以找到的只有类型

            if (dr.Count() > 0)
            {
                // Raises the count by one and refreshes the timestamp, which moves the entry to
                // the top of the newest-first lists in ComboBoxExp.
                dr[0]["COUNT"] = Utiltity.ConvertInt(dr[0]["COUNT"].ToString()) + 1;
                dr[0]["DATETIME"] = DateTime.Now;
                dr[0]["POSITION"] = strPosition;
                dr[0]["COMPANY"] = strCompany;
                dr[0]["ADDRESS"] = strAddress;
                dr[0]["TEL"] = strTel;
                dr[0]["FAX"] = strFax;
            }
            else
            {
                DataRow DR = DataSet_All.Tables[0].NewRow();
                DR["TYPE"] = ComboBoxType.ToString();
                DR["VALUE"] = strName.Trim();
                DR["COUNT"] = 1;
                DR["DATETIME"] = DateTime.Now;
                DR["POSITION"] = strPosition;
                DR["COMPANY"] = strCompany;
                DR["ADDRESS"] = strAddress;
                DR["TEL"] = strTel;
                DR["FAX"] = strFax;
                DataSet_All.Tables[0].Rows.Add(DR);
            }

            // Each call rewrites the whole file, so every saved entry persists at once.
            WriteDataSetToXML();
        }
        /// <summary>
        /// 通过名称获取相关的信息
        /// </summary>
        /// <param name="ComboBoxType"></param>
        /// <param name="strName"></param>
        /// <returns></returns>
        public static DataRow GetInfoByName(EComboBoxType ComboBoxType, string strName)
        {
            // Uses the same filter as Save and returns the first matching row of the shared table,
            // or null when that name was never saved for this type.
            DataRow[] dr = DataSet_All.Tables[0].Select(string.Format("TYPE = '{0}' AND VALUE = '{1}'", ComboBoxType.ToString(), strName.Trim().Replace("'", "''")));
            if (dr.Count() > 0)
            {
                return dr[0];
            }
            return null;
        }
    }
}
