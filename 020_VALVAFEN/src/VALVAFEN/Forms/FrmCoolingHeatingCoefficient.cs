/*
 * Shows, edits, imports and deletes coefficient rows in one grid, with the combo box value picking
 * the data set: 0 goes to CoolingCoefficientHelper and any other value to
 * HeatingCoefficientHelper. Both the Shown event and a combo change call IntaData, which rebinds
 * the grid from the chosen helper. Saving passes the bound DataTable's pending changes through
 * SaveData to the helper's update and insert calls. Importing reads an .xls file into a DataTable
 * and inserts each row through ImportToDB. Deleting walks the checked rows and removes them by the
 * id in column 1. Every one of these actions ends by rebinding the grid.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using VALVAFEN.Common;
using GarsaLin;
using GarsaLin.Common;
using VALVAFEN.Comm;
using AlteVan;
using VALVAFEN.UIUtil;
namespace VALVAFEN.Forms
{
    public partial class FrmCoolingHeatingCoefficient : MyForm
    {
        public FrmCoolingHeatingCoefficient()
        {
            // The designer adds the unbound check box column ColIsCheck before any data is bound,
            // so it stays at index 0. Bound columns start at index 1, which the delete and
            // key-filter code rely on.
            InitializeComponent();
            // This runs after InitializeComponent because it needs the combo box to exist. Its
            // data is loaded by the Shown handler, not here.
            Initcmb();
            // The empty handler replaces the grid's default error dialog, so a cell value that
            // fails conversion raises no dialog.
            this.dvgCoolheat.DataError += (sender, e) => { };
        }

        /// <summary>
        /// 初始化类型
        /// </summary>
        private void Initcmb()
        {
            // Builds a table of the HeatingCool enum with columns named "Key" and "Val".
            DataTable mType = Utiltity.EnumToDataTable(typeof(HeatingCool), "Key", "Val");
            // Clone copies only the schema, so the filtered rows must be added back one by one
            // with ImportRow.
            DataTable CloneType = mType.Clone();
            // Drops the enum entry whose value is 2, leaving only the other entries in the combo
            // box.
            DataRow[] rows = mType.Select("Val<>2");
            foreach (DataRow row in rows)
            {
                CloneType.ImportRow(row);
            }
            cmb_CoolHeat.DataSource = CloneType;
            cmb_CoolHeat.ValueMember = "Val";
            cmb_CoolHeat.DisplayMember = "Description";
            // Starts on the entry with value 0, so the first load in the Shown handler uses
            // CoolingCoefficientHelper.
            cmb_CoolHeat.SelectedValue = 0;
        }

        /// <summary>
        /// 绑定数据
        /// </summary>
        /// <param name="type">0为制冷 1为制热</param>
        private void IntaData(int type)
        {
            // Only 0 picks the CoolingCoefficientHelper data; every other value, not just 1, falls
            // to the HeatingCoefficientHelper branch.
            if (type == 0)
            {
                // The source is cleared before the new table is assigned, so the grid rebuilds its
                // columns even when it is switched between the two data sets.
                dvgCoolheat.DataSource = null;
                dvgCoolheat.DataSource = CoolingCoefficientHelper.GetData();
                // Both helpers' tables must contain an "ID" column, or this lookup returns null
                // and the line throws.
                dvgCoolheat.Columns["ID"].Visible = false;
                for (int i = 0; i < dvgCoolheat.Rows.Count; i++)
                {
                    // Stripes the rows by index: row 0 is white, row 1 light gray, row 2 white
                    // again, and so on.
                    if (i % 2 == 0)
                    {
                        dvgCoolheat.Rows[i].DefaultCellStyle.BackColor = Color.White;
                    }
                    else
                    {
                        dvgCoolheat.Rows[i].DefaultCellStyle.BackColor = Color.LightGray;
                    }
                }
            }
            else
            {
                dvgCoolheat.DataSource = null;
                dvgCoolheat.DataSource = HeatingCoefficientHelper.GetData();
                dvgCoolheat.Columns["ID"].Visible = false;
                for (int i = 0; i < dvgCoolheat.Rows.Count; i++)
                {
                    if (i % 2 == 0)
                    {
                        dvgCoolheat.Rows[i].DefaultCellStyle.BackColor = Color.White;
                    }
                    else
                    {
                        dvgCoolheat.Rows[i].DefaultCellStyle.BackColor = Color.LightGray;
                    }
                }
            }
        }

        private void FrmCoolingHeatingCoefficient_Shown(object sender, EventArgs e)
        {
            // The same path as a combo change: the selected value is turned into an int and passed
            // to IntaData.
            int type = Utiltity.ConvertInt(cmb_CoolHeat.SelectedValue);
            IntaData(type);
        }
        /// <summary>
        /// //类型 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmb_CoolHeat_SelectedIndexChanged(object sender, EventArgs e)
        {
            int type = Utiltity.ConvertInt(cmb_CoolHeat.SelectedValue);
            IntaData(type);
        }
        /// <summary>
        /// 保存
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        private Boolean SaveData(int type)
        {
            // The cast assumes IntaData bound a DataTable; GetChanges then returns only the rows
            // added, modified or deleted since the last AcceptChanges, or null if there are none.
            DataTable data = dvgCoolheat.DataSource as DataTable;
            DataTable dtChange = data.GetChanges();
            if (dtChange == null)
            {
                // Having nothing to save counts as success, so the user sees the success message.
                return true;
            }
            else
            {                    
                // Counts successful helper calls. The result is true if at least one call
                // succeeded, for example 1 success out of 3 changed rows, and false only when none
                // did.
                int num = 0;
                //制冷
                foreach (DataRow row in dtChange.Rows)
                {
                    if (type == 0)
                    {
                        bool flage = false;
                        // Modified rows are sent whole to UpData. Deleted rows match neither state
                        // check and are skipped.
                        if (row.RowState == DataRowState.Modified)
                        {
                            flage = CoolingCoefficientHelper.UpData(row);
                        }
                        if (flage) num++;
                        if (row.RowState == DataRowState.Added)
                        {
                            Double Idb, Wdb, id19, id20, id21, id22, id23, id24, id25, id26, id27, id28, id29, id30, id31, id32, id33;
                            int id = Utiltity.ConvertInt(row[0]);
                            // New rows are split into their named column values and passed to
                            // AddData in column order, from InDBT_20 to InDBT_34.
                            Idb = Utiltity.ConvertDouble(row["I_RelHumid"]);
                            Wdb = Utiltity.ConvertDouble(row["Odoor_DBT"]);
                            id19 = Utiltity.ConvertDouble(row["InDBT_20"]);
                            id20 = Utiltity.ConvertDouble(row["InDBT_21"]);
                            id21 = Utiltity.ConvertDouble(row["InDBT_22"]);
                            id22 = Utiltity.ConvertDouble(row["InDBT_23"]);
                            id23 = Utiltity.ConvertDouble(row["InDBT_24"]);
                            id24 = Utiltity.ConvertDouble(row["InDBT_25"]);
                            id25 = Utiltity.ConvertDouble(row["InDBT_26"]);
                            id26 = Utiltity.ConvertDouble(row["InDBT_27"]);
                            id27 = Utiltity.ConvertDouble(row["InDBT_28"]);
                            id28 = Utiltity.ConvertDouble(row["InDBT_29"]);
                            id29 = Utiltity.ConvertDouble(row["InDBT_30"]);
                            id30 = Utiltity.ConvertDouble(row["InDBT_31"]);
                            id31 = Utiltity.ConvertDouble(row["InDBT_32"]);
                            id32 = Utiltity.ConvertDouble(row["InDBT_33"]);
                            id33 = Utiltity.ConvertDouble(row["InDBT_34"]);
                            flage = CoolingCoefficientHelper.AddData(Idb, Wdb, id19, id20, id21, id22, id23, id24, id25, id26, id27, id28, id29, id30, id31, id32, id33);
                            if (flage) num++;
                        }
                    }
                    else
                    {
                        //制热
                        bool flage = false;
                        if (row.RowState == DataRowState.Modified)
                        {
                            // The same update-or-insert logic as the branch above, using
                            // HeatingCoefficientHelper and its shorter column range.
                            flage = HeatingCoefficientHelper.UpData(row);
                        }
                        if (flage) num++;
                        if (row.RowState == DataRowState.Added)
                        {
                            Double Idb, Wdb, id15, id16, id17, id18, id19, id20, id21, id22, id23;
                            // New rows pass columns InDBT_16 to InDBT_24 to addData in that order.
                            Idb = Utiltity.ConvertDouble(row["I_RelHumid"]);
                            Wdb = Utiltity.ConvertDouble(row["Odoor_DBT"]);
                            id15 = Utiltity.ConvertDouble(row["InDBT_16"]);
                            id16 = Utiltity.ConvertDouble(row["InDBT_17"]);
                            id17 = Utiltity.ConvertDouble(row["InDBT_18"]);
                            id18 = Utiltity.ConvertDouble(row["InDBT_19"]);
                            id19 = Utiltity.ConvertDouble(row["InDBT_20"]);
                            id20 = Utiltity.ConvertDouble(row["InDBT_21"]);
                            id21 = Utiltity.ConvertDouble(row["InDBT_22"]);
                            id22 = Utiltity.ConvertDouble(row["InDBT_23"]);
                            id23 = Utiltity.ConvertDouble(row["InDBT_24"]);
                            flage = HeatingCoefficientHelper.addData(Idb, Wdb, id15, id16, id17, id18, id19, id20, id21, id22, id23);
                            if (flage) num++;
                        }
                    }
                }
                if (num == 0)
                {
                    return false;
                }
                else
                    return true;
            }
        }
        /// <summary>
        /// 保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void kbOK_Click(object sender, EventArgs e)
        {
            // The type comes from SelectedValue, the same source the loading code uses, so saving
            // targets the data set that is on screen.
            int type = Utiltity.ConvertInt(cmb_CoolHeat.SelectedValue);
            if (SaveData(type))
            {
                MessageBox.Show(Localization.GetShonMsg("5003"));
                // The grid is rebound whether or not the save succeeded. Edits that were not
                // stored are lost and the grid shows what the helper now returns.
                IntaData(type);
            }
            else
            {
                MessageBox.Show(Localization.GetShonMsg("5004"));
                IntaData(type);
            }
        }
        /// <summary>
        /// //浏览
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button1_Click(object sender, EventArgs e)
        {
            var of = new OpenFileDialog();
            of.Multiselect = true;
            of.Title = "请选择文件";
            // Only .xls files are listed.
            of.Filter = "所有文件(*xls)|*.xls"; 
            if (of.ShowDialog() == DialogResult.OK)
            {
                // Multiselect is on, but FileName holds only the first selected file, so only one
                // path reaches the import.
                this.txt_path.Text = of.FileName;
            }
        }
        /// <summary>
        /// /导入
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnImport_Click(object sender, EventArgs e)
        {
            // Only an empty path is rejected here. A path that does not exist or cannot be read
            // reaches NPOIHelper.Import and the catch below.
            if (txt_path.Text == "")
            {
                MessageBox.Show(Localization.GetShonMsg("1033"));
            }
            else
            {
                int type = Utiltity.ConvertInt(cmb_CoolHeat.SelectedValue);
                DataTable SystemWithCompanies = new DataTable();
                DataTable dtWithSystem = new DataTable();

                string filePath = txt_path.Text;
                try
                {
                    // A null result skips the import without any message. Any exception is
                    // rethrown unchanged by the catch below.
                    SystemWithCompanies = NPOIHelper.Import(filePath, "");
                    if (SystemWithCompanies != null)
                    {
                        // ImportToDB returns the number of rows that failed to insert, so 0 means
                        // every row went in.
                        if (ImportToDB(SystemWithCompanies, type) == 0)
                        {
                            MessageBox.Show(Localization.GetShonMsg("1037"));
                            IntaData(type);//绑定数据
                        }
                        else
                        {
                            MessageBox.Show(Localization.GetShonMsg("1034"));
                            IntaData(type);
                        }
                    }
                }
                catch (Exception)
                {

                    throw;
                }
            }

        }
        /// <summary>
        /// 导入数据Db
        /// </summary>
        /// <param name="dt">datable数据</param>
        /// <param name="type">当前</param>
        /// <returns></returns>
        private int ImportToDB(DataTable dt, int type)
        {
            // Counts failed inserts rather than successes, which is the reverse of SaveData's
            // counter.
            int num = 0;
            try
            {
                // The imported sheet must have the same column names as the grid's table. A
                // missing column throws on its row, and the catch then ends the whole loop.
                if (type == 0)
                {                    
                    foreach (DataRow row in dt.Rows)
                    {                        
                        double Idb, Wdb, id19, id20, id21, id22, id23, id24, id25, id26, id27, id28, id29, id30, id31, id32, id33;
                        Idb = Utiltity.ConvertDouble(row["I_RelHumid"]);
                        Wdb = Utiltity.ConvertDouble(row["Odoor_DBT"]);
                        id19 = Utiltity.ConvertDouble(row["InDBT_20"]);
                        id20 = Utiltity.ConvertDouble(row["InDBT_21"]);
                        id21 = Utiltity.ConvertDouble(row["InDBT_22"]);
                        id22 = Utiltity.ConvertDouble(row["InDBT_23"]);
                        id23 = Utiltity.ConvertDouble(row["InDBT_24"]);
                        id24 = Utiltity.ConvertDouble(row["InDBT_25"]);
                        id25 = Utiltity.ConvertDouble(row["InDBT_26"]);
                        id26 = Utiltity.ConvertDouble(row["InDBT_27"]);
                        id27 = Utiltity.ConvertDouble(row["InDBT_28"]);
                        id28 = Utiltity.ConvertDouble(row["InDBT_29"]);
                        id29 = Utiltity.ConvertDouble(row["InDBT_30"]);
                        id30 = Utiltity.ConvertDouble(row["InDBT_31"]);
                        id31 = Utiltity.ConvertDouble(row["InDBT_32"]);
                        id32 = Utiltity.ConvertDouble(row["InDBT_33"]);
                        id33 = Utiltity.ConvertDouble(row["InDBT_34"]);
                        // Each row becomes a new record. Rows are not checked against existing
                        // data, so importing the same file twice inserts its rows twice.
                        bool flage = CoolingCoefficientHelper.AddData(Idb, Wdb, id19, id20, id21, id22, id23, id24, id25, id26, id27, id28, id29, id30, id31, id32, id33);
                        if (!flage)
                        {
                            num++;
                        }
                    }
                }
                else
                {
                    foreach (DataRow row in dt.Rows)
                    {                        
                        double Idb, Wdb, id15, id16, id17, id18, id19, id20, id21, id22, id23;
                        Idb = Utiltity.ConvertDouble(row["I_RelHumid"]);
                        Wdb = Utiltity.ConvertDouble(row["Odoor_DBT"]);
                        id15 = Utiltity.ConvertDouble(row["InDBT_16"]);
                        id16 = Utiltity.ConvertDouble(row["InDBT_17"]);
                        id17 = Utiltity.ConvertDouble(row["InDBT_18"]);
                        id18 = Utiltity.ConvertDouble(row["InDBT_19"]);
                        id19 = Utiltity.ConvertDouble(row["InDBT_20"]);
                        id20 = Utiltity.ConvertDouble(row["InDBT_21"]);
                        id21 = Utiltity.ConvertDouble(row["InDBT_22"]);
                        id22 = Utiltity.ConvertDouble(row["InDBT_23"]);
                        id23 = Utiltity.ConvertDouble(row["InDBT_24"]);

                        bool flage = HeatingCoefficientHelper.addData(Idb, Wdb, id15, id16, id17, id18, id19, id20, id21, id22, id23);                       
                        if (!flage) num++;
                    }
                }                
            }
            catch (Exception)
            {
                // After an exception, rows already inserted stay in place. The method shows this
                // message and returns the failures counted so far, which may be 0.
                MessageBox.Show(Localization.GetShonMsg("1095"));
            }
            return num;
        }
        /// <summary>
        /// 全选
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CheckAll_CheckedChanged(object sender, EventArgs e)
        {
            if (CheckAll.Checked)
            {
                // The last grid row is skipped because it is the empty new-row placeholder. Only
                // column 0, the check box column, is set.
                for (int j = 0; j < this.dvgCoolheat.Rows.Count - 1; j++)
                {
                    dvgCoolheat.Rows[j].Cells[0].Value = true;
                }
            }
            else
            {
                for (int j = 0; j < this.dvgCoolheat.Rows.Count - 1; j++)
                {
                    dvgCoolheat.Rows[j].Cells[0].Value = false;
                }
            }
        }
        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btndelete_Click(object sender, EventArgs e)
        {
            int confirm = 0;
            // First pass only counts the checked rows, so the warning can be shown before anything
            // is removed. The last row is the new-row placeholder and is skipped.
            for (int i = 0; i < dvgCoolheat.Rows.Count - 1; i++)
            {
                if (Utiltity.ConvertBool(dvgCoolheat.Rows[i].Cells[0].Value))
                {
                    confirm++;
                }
            }
            if (confirm == 0)
            {
                MessageBox.Show(Localization.GetShonMsg("1099"));
            }
            else
            {
                // This uses SelectedIndex rather than SelectedValue, so the type here is the
                // entry's position in the filtered combo list.
                int type = cmb_CoolHeat.SelectedIndex;//当前所选类型
                int boolrV = 0;
                for (int i = 0; i < dvgCoolheat.Rows.Count - 1; i++)
                {
                    if (Utiltity.ConvertBool(dvgCoolheat.Rows[i].Cells[0].Value))
                    {
                        // Cells[1] is the first bound column after the check box column. Its value
                        // is read as the record id passed to Remove or ReMove.
                        int id = Utiltity.ConvertInt(dvgCoolheat.Rows[i].Cells[1].Value);
                        if (type == 0)
                        {
                            if (!CoolingCoefficientHelper.Remove(id))
                            {
                                // Failed removals are counted in boolrV, but no message reports
                                // them and the grid is simply rebound.
                                boolrV++;
                            }
                        }
                        else
                        {
                            if (!HeatingCoefficientHelper.ReMove(id))
                            {
                                boolrV++;
                            }
                        }
                    }
                }
                // Rebinding reloads the data from the helper, which also clears all the check box
                // ticks.
                IntaData(type);
            }
        }

        private void dvgCoolheat_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // The grid reuses its editing control between edits, so the handler is detached before
            // it is attached. This keeps exactly one subscription no matter how many cells are
            // edited.
            e.Control.KeyPress -= new KeyPressEventHandler(TextBoxDec_KeyPress);
            e.Control.KeyPress += new KeyPressEventHandler(TextBoxDec_KeyPress);
        }

        // limit data into textcell input  
        private void TextBoxDec_KeyPress(object sender, KeyPressEventArgs e)
        {
            int num = this.dvgCoolheat.Columns.Count;
            // The loop starts at 1, so only bound columns are filtered and the check box column at
            // index 0 is never restricted.
            for (int i = 1; i < num; i++)
            {
                if (this.dvgCoolheat.CurrentCell.ColumnIndex == i)
                {
                    // Allows backspace (character 8), digits, '.' and ','. Any other key is marked
                    // handled and never reaches the cell, so typing 'a' in column 3 is blocked
                    // while '5' goes through.
                    if (e.KeyChar != 8 && !Char.IsDigit(e.KeyChar) && e.KeyChar!='.' && e.KeyChar != ',')
                        e.Handled = true;
                }  
            }               
        }
    }
}
