/*
 * Lets the user edit design conditions in a grid and save them through
 * AlteVan.DesignConditionHelper. On load the grid is filled from Get, and the two combo-box
 * columns get their option lists from enums. OK collects the table's pending changes and sends
 * each added, modified or deleted row to Add, Update or Delete, then reloads. The Delete button
 * removes checked rows straight from the database after a confirmation and then reloads, which
 * also drops any unsaved edits in the grid.
 */
using VALVAFEN.UIUtil;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace GarsaLin.Forms
{
    public partial class FrmDesignCondition : BaseForm
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public FrmDesignCondition()
        {
            this.InitializeComponent();

            // Only the designer-defined columns are shown, matched to table fields by
            // DataPropertyName; without this every DataTable column would add a further grid
            // column.
            this.dgvDesignCon.AutoGenerateColumns = false;
            // The empty handler suppresses the grid's default error dialog, for example when a
            // cell value has no match in a combo column's list.
            this.dgvDesignCon.DataError += new DataGridViewDataErrorEventHandler((object sender, DataGridViewDataErrorEventArgs e) =>
            {

            });
        }

        /// <summary>
        /// 页面加载时触发
        /// </summary>
        private void FrmDesignCondition_Load(object sender, EventArgs e)
        {
            BindData();//绑定方法
            BindCool();//绑定制冷采暖菜单
            BindFuncTpye();//绑定负荷菜单
        }

        /// <summary>
        /// 绑定数据源
        /// </summary>
        private void BindData()
        {
            try
            {
                // If Get returns null, or anything throws, the grid keeps whatever source it
                // already had.
                DataTable dt = AlteVan.DesignConditionHelper.Get();

                if (dt != null)
                {
                    this.dgvDesignCon.DataSource = dt;
                }
            }
            catch (Exception)
            {

            }
        }
        /// <summary>
        /// 绑定制冷采暖菜单
        /// </summary>
        private void BindCool()
        {
            DataTable dt = VALVAFEN.Common.Utiltity.EnumToDataTable(typeof(VALVAFEN.Common.HeatingCool), "Key", "Val");
            // A cell shows its "Description" text only when its stored value matches an entry in
            // the "Val" column; unmatched values raise DataError, which is ignored.
            IsCooling.DataSource = dt;
            IsCooling.ValueMember = "Val";
            IsCooling.DisplayMember = "Description";
        }
        /// <summary>
        /// 绑定负荷类别菜单
        /// </summary>
        private void BindFuncTpye()
        {
            DataTable dt = VALVAFEN.Common.Utiltity.EnumToDataTable(typeof(VALVAFEN.Common.FunType), "Key", "Val");
            // Same binding as BindCool, so FuncType cell values must match "Val" entries of the
            // FunType table.
            FuncType.DataSource = dt;
            FuncType.ValueMember = "Val";
            FuncType.DisplayMember = "Description";
        }

        /// <summary>
        /// 确定
        /// </summary>
        private void kbOK_Click(object sender, EventArgs e)
        {
            try
            {
                // If no DataTable was ever bound, sourcedt is null, GetChanges throws, and the
                // catch shows message 1032.
                DataTable sourcedt = this.dgvDesignCon.DataSource as DataTable;

                // GetChanges returns only added, modified and deleted rows, or null when nothing
                // changed.
                DataTable dt = sourcedt.GetChanges();

                if (dt != null)
                {
                    bool flag = true;
                    foreach (DataRow drow in dt.Rows)
                    {
                        // Deleted rows no longer have a Current version, so their values are read
                        // from Original.
                        DataRowVersion version = drow.RowState == DataRowState.Deleted ? DataRowVersion.Original : DataRowVersion.Current;
                        int IsCooling =VALVAFEN.Common.Utiltity.ConvertInt(drow["IsCooling", version].ToString());
                        string OutDBT = drow["OutDBT", version].ToString();
                        string OutWBT = drow["OutWBT", version].ToString();
                        string InDBT = drow["InDBT", version].ToString();
                        string InWBT = drow["InWBT", version].ToString();
                        string InRelativeHumidity = drow["InRelativeHumidity", version].ToString();
                        // This is a direct unboxing cast, so a row whose FuncType is empty or not
                        // an int throws here; the loop stops, and rows handled earlier stay saved.
                        int functype = (int)drow["FuncType", version];
                        string OutRelativeHumidity = drow["OutRelativeHumidity", version].ToString();

                        //Add
                        if (drow.RowState == DataRowState.Added)
                        {
                            flag &= AlteVan.DesignConditionHelper.Add(IsCooling, OutDBT, OutWBT, InDBT, InWBT, InRelativeHumidity,functype, OutRelativeHumidity);
                        }
                        //修改
                        else if (drow.RowState == DataRowState.Modified)
                        {
                            // Update gets the whole row and reads its fields itself, unlike Add,
                            // which gets the extracted values.
                            flag &= AlteVan.DesignConditionHelper.Update(drow);
                        }
                        //删除
                        else if (drow.RowState == DataRowState.Deleted)
                        {
                            int ID = VALVAFEN.Common.Utiltity.ConvertInt(drow["ID", version].ToString());
                            flag &= AlteVan.DesignConditionHelper.Delete(ID);
                        }

                    }

                    // The success message is shown only when every changed row was saved.
                    if (flag)
                    {
                        MessageBox.Show(VALVAFEN.Comm.Localization.GetShonMsg("5003"));
                    }
                    else
                    {
                        MessageBox.Show(VALVAFEN.Comm.Localization.GetShonMsg("5004"));
                    }
                }
                else
                {
                    // With no pending changes OK just closes the form, without setting a
                    // DialogResult.
                    this.Close();
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(VALVAFEN.Comm.Localization.GetShonMsg("1032"));
                VALVAFEN.Common.Logger.WriteSystemlog("FrmDesignCondition-OK 方法有异常：" + ex.Message + Environment.NewLine + ex.StackTrace);
                // Returning skips the reload, so the grid keeps its edits and the user can retry.
                return;
            }
            // Reloads from the database after every save attempt that did not throw, which
            // discards the grid's pending edits.
            BindData();
        }

        /// <summary>
        /// 取消
        /// </summary>
        private void kbCancel_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a modal form closes it.
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// 删除选定行
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                // With KeyFieldName set to "ID" and check boxes shown, the list is expected to
                // hold the ID strings of the checked rows.
                List<string> list = this.dgvDesignCon.SelectedVales;//获取选中的键值列表

                if (list.Count == 0)
                {
                    MessageBox.Show(VALVAFEN.Comm.Localization.GetShonMsg("1099"));
                    return;
                }

                DialogResult res = MessageBox.Show(VALVAFEN.Comm.Localization.GetShonMsg("1098"), VALVAFEN.Comm.Localization.GetShonMsg("2000"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question);

                bool flag = false;
                if (res == DialogResult.OK)
                {
                    foreach (string str in list)
                    {
                        // Each key string is converted back to an int before it is passed to
                        // Delete.
                        int id = VALVAFEN.Common.Utiltity.ConvertInt(str);
                        if (AlteVan.DesignConditionHelper.Delete(id))
                        {
                            flag = true;
                        }
                        else
                        {
                            // Only the last delete decides which message is shown.
                            flag = false;
                        }
                    }

                    if (flag)
                    {
                        MessageBox.Show(VALVAFEN.Comm.Localization.GetShonMsg("1030"));
                    }
                    else
                    {
                        MessageBox.Show(VALVAFEN.Comm.Localization.GetShonMsg("1031"));
                    }
                    // The reload replaces the DataSource, so any unsaved grid edits are lost after
                    // a delete.
                    BindData();
                }
            }
            catch (Exception)
            {
                // Any exception ends the delete silently, with no message.
                return;
            }

        }




    }
}
