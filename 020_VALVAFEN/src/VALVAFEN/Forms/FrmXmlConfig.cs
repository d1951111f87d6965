/*
 * Lets the user edit the segment entries of one XML parameter file from a grid, and save the edits
 * back to that file. The choice of unit in the combo box and of metric or inch in the radio
 * buttons picks the file through Changevalue, and then InitData reloads the grid. InitData fills
 * the name column's choices from the columns of a cached first row, then shows only the segments
 * whose KeyName is one of those names. SaveData writes the grid's added, modified and deleted rows
 * into the same file, then calls InitData again. FileName is state shared by loading and saving,
 * so it must be set before either runs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using AlteVan;

namespace VALVAFEN.Forms
{
    public partial class FrmXmlConfig : VALVAFEN.UIUtil.MyForm
    {
        /// <summary>
        /// Path relative to the xml folder under the startup path; InitCmb sets it first, and
        /// Changevalue resets it on every selector change.
        /// </summary>
        private string FileName = string.Empty;
        /// <summary>
        /// Each row is fetched only once per form, on the first InitData; later reloads reuse the
        /// cached rows.
        /// </summary>
        DataRow _rowodusAttribute = null;
        DataRow _rowidusAttribute = null;

        public FrmXmlConfig()
        {
            InitializeComponent();
            // InitCmb must run before InitData, which reads FileName and cmbUnit.SelectedIndex.
            // Setting SelectedIndex from -1 to 0 also fires cmbUnit_SelectedIndexChanged, so the
            // grid is loaded once there and once more on the next line.
            InitCmb();
            InitData();
            // The empty handler stops the grid's default error dialog, for example when a cell's
            // colName is not in the current combo list.
            this.dataGridViewEx1.DataError += delegate(object sender, DataGridViewDataErrorEventArgs e) { };
        }

        private void InitCmb()
        {
            cmbUnit.SelectedIndex = 0;
            FileName = "IDUSParameter.xml";
        }

        /// <summary>
        /// 初始化
        /// </summary>
        private void InitData()
        {
            List<string> namelist = new List<string>();
            // Numbers the loaded rows 1, 2, 3 in file order; SaveData quotes this number in its
            // error message.
            int colId = 1;
            // 计算书表头属性
            if (_rowodusAttribute == null)
            {
                _rowodusAttribute = ODUSHelper.GetFirstRow();
            }
            if (_rowidusAttribute == null)
            {
                _rowidusAttribute = IDUSHelper.GetFirstRow();
            }
            DataTable table = new DataTable();
            table.Columns.Add(new DataColumn("colName"));
            // Index 0 is the first combo item and reads the columns of the IDUS row; any other
            // index reads the ODUS row.
            if (cmbUnit.SelectedIndex == 0)
            {
                foreach (DataColumn dc in _rowidusAttribute.Table.Columns)
                {
                    DataRow row1 = table.NewRow();
                    row1["colName"] = dc.ColumnName;
                    namelist.Add(dc.ColumnName);
                    table.Rows.Add(row1);
                }
            }
            else
            {
                foreach (DataColumn dc in _rowodusAttribute.Table.Columns)
                {
                    DataRow row1 = table.NewRow();
                    row1["colName"] = dc.ColumnName;
                    namelist.Add(dc.ColumnName);
                    table.Rows.Add(row1);
                }
            }
            // Clearing DataSource first makes the combo column rebind to the new name table
            // instead of keeping the old list.
            ColName.DataSource = null;
            ColName.ValueMember = "colName";
            ColName.DisplayMember = "colName";
            ColName.DataSource = table;
            try
            {
                DataTable dt = new DataTable();
                dt.Columns.Add(new DataColumn("colName"));
                dt.Columns.Add(new DataColumn("parameter"));
                dt.Columns.Add(new DataColumn("flag"));
                dt.Columns.Add(new DataColumn("defvalue"));
                dt.Columns.Add(new DataColumn("colID"));
                string path = Application.StartupPath + @"\xml\" + FileName;
                XmlDocument doc = new XmlDocument();
                // With no resolver, no external DTDs or entities are fetched while loading.
                doc.XmlResolver = null;
                doc.Load(path);
                XmlElement root = doc.DocumentElement;
                XmlNodeList childlist = root.GetElementsByTagName("segment");
                foreach (XmlNode item in childlist)
                {
                    DataRow dr = dt.NewRow();
                    XmlElement element = (XmlElement)item;
                    // Segments with other names are not shown, and saving leaves them unchanged.
                    // Each segment needs KeyName, flag, parameter and defvalue children, or
                    // indexing [0] throws.
                    if (!namelist.Contains(element.GetElementsByTagName("KeyName")[0].InnerText))
                    {
                        continue;
                    }
                    dr["colID"] = colId.ToString();
                    dr["colName"] = element.GetElementsByTagName("KeyName")[0].InnerText;
                    // Only the exact text "true" gives true; "True" or an empty value gives false.
                    dr["flag"] = (element.GetElementsByTagName("flag")[0].InnerText == "true" ? true : false);
                    dr["parameter"] = element.GetElementsByTagName("parameter")[0].InnerText;
                    dr["defvalue"] = element.GetElementsByTagName("defvalue")[0].InnerText;
                    colId++;
                    dt.Rows.Add(dr);
                }
                dt.AcceptChanges();
                dataGridViewEx1.DataSource = dt;
            }
            catch (Exception)
            {
                // Load errors propagate to the caller: the constructor or the selector handler.
                throw;
            }
        }
        /// <summary>
        /// 保存数据
        /// </summary>
        private void SaveData()
        {
            string path = Application.StartupPath + @"\xml\" + FileName;
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(path);
            XmlElement root = doc.DocumentElement;
            XmlNodeList childlist = root.GetElementsByTagName("segment");
            DataTable dtSource = dataGridViewEx1.DataSource as DataTable;
            // GetChanges returns the Added, Modified and Deleted rows since the last AcceptChanges.
            // InitData calls AcceptChanges after loading, so rows read from the XML are never
            // counted as changes.
            DataTable dtChange = dtSource.GetChanges();//返回DataTable当前版本的更改副本，或者如果没有出现更改的情况，则返回空引用。GetChanges() 方法返回已作更改的 DataTable 副本，如 DataAdapter 的 Update() 方法所期望的。
            if (dtChange != null)
            {
                try
                {
                    foreach (DataRow dr in dtChange.Rows)
                    {
                        if (dr.RowState == DataRowState.Deleted)
                        {
                            // The list is live, so the segments are copied before any is removed.
                            foreach (XmlNode xm in childlist.Cast<XmlNode>().ToList())
                            {
                                if (dr["colName", DataRowVersion.Original].ToString() == ((XmlElement)xm).GetElementsByTagName("KeyName")[0].InnerText)
                                    xm.ParentNode.RemoveChild(xm);
                            }
                            continue;
                        }
                        // && binds tighter than ||, so a row fails when parameter is non-empty and
                        // not numeric (e.g. "abc"), or when parameter and flag are both empty.
                        // parameter "" with flag "False" passes.
                        if (dr["parameter"].ToString() != string.Empty && !dr["parameter"].ToString().IsNumber() || dr["parameter"].ToString() == string.Empty && dr["flag"].ToString() == string.Empty)
                        {
                            MessageBox.Show("第" + dr["colID"].ToString() + "行数据有误，请重新输入！");
                            // Leaving here skips doc.Save, so nothing is written, and the
                            // DataTable keeps its changes so the user can correct them and save
                            // again.
                            return;
                        }
                        if (dr.RowState == DataRowState.Added)//往表里新增一行
                        {
                            // A new segment copies the first segment, keeping its structure; the
                            // file needs at least one segment. Its four known children are
                            // overwritten below.
                            XmlNode xm = childlist.Item(0).Clone();
                            XmlElement element = (XmlElement)xm;
                            // The untyped column holds a checked box as "True"; lowering it gives
                            // "true", the only text InitData reads as checked.
                            element.GetElementsByTagName("flag")[0].InnerText = dr["flag"].ToString().ToLowerInvariant();
                            element.GetElementsByTagName("parameter")[0].InnerText = dr["parameter"].ToString();
                            element.GetElementsByTagName("defvalue")[0].InnerText = dr["defvalue"].ToString();
                            element.GetElementsByTagName("KeyName")[0].InnerText = dr["colName"].ToString();
                            // The clone is appended beside the last segment, under the same parent.
                            childlist.Item(childlist.Count - 1).ParentNode.AppendChild(element);
                        }
                        else if (dr.RowState == DataRowState.Modified)//面板里有修改
                        {
                            foreach (var item in childlist)
                            {
                                XmlNode xm = (XmlNode)item;
                                XmlElement element = (XmlElement)xm;
                                // Matching is by KeyName, so every segment with that name gets the
                                // new values. Because the match uses the original colName, a row
                                // whose name was changed in the combo box matches the old name,
                                // and the segment takes the new name.
                                if (dr["colName", DataRowVersion.Original].ToString() == element.GetElementsByTagName("KeyName")[0].InnerText)
                                {
                                    element.GetElementsByTagName("KeyName")[0].InnerText = dr["colName"].ToString();
                                    element.GetElementsByTagName("flag")[0].InnerText = dr["flag"].ToString().ToLowerInvariant();
                                    element.GetElementsByTagName("parameter")[0].InnerText = dr["parameter"].ToString();
                                    element.GetElementsByTagName("defvalue")[0].InnerText = dr["defvalue"].ToString();
                                    continue;
                                }
                            }
                        }
                    }
                    // All edits are written in one save after the loop. The reload then renumbers
                    // colID and clears the change state.
                    doc.Save(path);
                    MessageBox.Show("保存成功！");
                    InitData();
                }
                catch (System.Exception)
                {
                    // Any exception while applying or saving lands here; if it comes before Save,
                    // the file is not changed.
                    MessageBox.Show("保存失败");
                }
            }
            else
            {
                // With no pending changes, nothing is written and success is still reported.
                MessageBox.Show("保存成功");
            }
        }
        private void kbOK_Click(object sender, EventArgs e)
        {
            // The Cancel button has no handler in this form.
            SaveData();
        }

        /// <summary>
        /// 判断数据,确认显示的文件
        /// </summary>
        private void Changevalue()
        {
            // Four files: index 0 with metric gives IDUSParameter.xml, index 0 with inch gives
            // IDUSParameter_Inch.xml, and the other index gives the matching ODUS files.
            if (cmbUnit.SelectedIndex == 0)
            {
                if (radMetre.Checked)
                {
                    FileName = "IDUSParameter.xml";
                }
                else
                {
                    FileName = "IDUSParameter_Inch.xml";                
                }
            }
            else
            {
                if (radMetre.Checked)
                {
                    FileName = "ODUSParameter.xml";
                }
                else
                {
                    FileName = "ODUSParameter_Inch.xml";
                }
            }
        }
        /// <summary>
        /// The combo box and both radio buttons share this handler. Switching metric to inch fires
        /// CheckedChanged on both buttons, so the grid reloads twice, and unsaved grid edits are
        /// lost.
        /// </summary>
        private void cmbUnit_SelectedIndexChanged(object sender, EventArgs e)
        {
            Changevalue();
            InitData();
        }
    }
}
