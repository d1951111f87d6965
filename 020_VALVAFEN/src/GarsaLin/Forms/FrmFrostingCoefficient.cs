/*
 * Edits a table of outdoor dry-bulb temperatures and correction coefficients through a grid bound
 * to a typed DataTable loaded by FrostingCoefficientHelper. Edits are held in the table and saved
 * together by OK, which sends each added, modified or deleted row to the helper. Delete removes
 * the selected rows from the store at once. Both paths then reload through BindData, and key
 * filtering limits the two value columns to numeric characters.
 */
using System;
using System.Data;
using System.Windows.Forms;
using AlteVan;
using VALVAFEN;
using VALVAFEN.Comm;
using VALVAFEN.UIUtil;
using VALVAFEN.Common;
using DataGridViewEx = VALVAFEN.ControlEx.DataGridViewEx;

namespace GarsaLin.Forms
{
    public partial class FrmFrostingCoefficient : MyForm
    {
        #region Fields and Constructor  
        /// <summary>
        /// This is also the grid's DataSource, so user edits mark its rows as Added, Modified or
        /// Deleted for kbOK_Click to read.
        /// </summary>
        AlteVan.db5DataSet.FrostingCoefficientDataTable dt_idusC;
        DataTable dt_tmp = new DataTable();
        public FrmFrostingCoefficient()
        {
            InitializeComponent();
            // Only the designer columns are shown, matched to table columns by DataPropertyName.
            this.dgvFrostingCoefficient.AutoGenerateColumns = false;
            // Attaching any DataError handler stops the grid from showing its default error dialog
            // when a cell value cannot be converted, and this handler does nothing else.
            dgvFrostingCoefficient.DataError += new DataGridViewDataErrorEventHandler((sender, e) => { 
                
            });
        }

        private void FrmFrostingCoefficient_Load(object sender, EventArgs e)
        {
            BindData();
        }

        #endregion
        #region Method
        private void BindData()
        {
            try
            {
                // On an exception or a null table, the grid keeps whatever source it had before.
                dt_idusC = FrostingCoefficientHelper.GetFrostingCoefficient();
                if (dt_idusC!=null)
                {
                    this.dgvFrostingCoefficient.DataSource = dt_idusC;
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion
        #region Events
        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                System.Collections.Generic.List<string> selKeyVales = this.dgvFrostingCoefficient.SelectedVales;
                if (selKeyVales.Count == 0)
                {
                    MessageBox.Show(Localization.GetShonMsg("1099"));
                    return;
                }
                //提示
                DialogResult result = MessageBox.Show(Localization.GetShonMsg("1098"), Localization.GetShonMsg("2000"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                bool isOK = false;
                // On Cancel nothing is deleted, but the grid is still reloaded below.
                if (result == DialogResult.OK)
                {
                    int id;

                    foreach (string item in selKeyVales)
                    {
                        id = Utiltity.ConvertInt(item);
                        if (FrostingCoefficientHelper.DeleteFrostingCoefficient(id))
                        {
                            // isOK is overwritten on each pass, so the message reflects only the
                            // result for the last id.
                            isOK = true;
                        }
                        else
                            isOK = false;
                    }
                    //成功
                    if (isOK)
                    {
                        MessageBox.Show(Localization.GetShonMsg("1030"));
                    }
                    else
                    { //失败
                        MessageBox.Show(Localization.GetShonMsg("1031"));
                    }
                }
                BindData();
            }
            catch (Exception)
            {
            }
        }

        private void kbOK_Click(object sender, EventArgs e)
        {
            // DataSource is set only when BindData got a table. Otherwise this cast yields null.
            DataTable dtAll = (this.dgvFrostingCoefficient.DataSource as DataTable);
            // GetChanges returns null when no row was added, modified or deleted, and that case
            // simply closes the form.
            DataTable dtAdd = dtAll == null ? null : dtAll.GetChanges();
            int jDataBase = 0;
            try
            {
                if (dtAdd != null)
                {
                    int id;
                    double odoordbt, coefficient;
                    bool isOk = true;
                    foreach (DataRow dr in dtAdd.Rows)
                    {
                        // A deleted row's current values cannot be read, so its fields come from
                        // the Original version. Other rows use Default, their current values.
                        DataRowVersion version = dr.RowState == DataRowState.Deleted ? DataRowVersion.Original : DataRowVersion.Default;
                        odoordbt = Utiltity.ConvertDouble(dr["Odoor_DBT", version].ToString());
                        coefficient = Utiltity.ConvertDouble(dr["Coefficient", version].ToString());
                        if (dr.RowState == DataRowState.Added)
                        {
                            // isOk is ANDed over all rows, so one failed add, update or delete
                            // yields message 5004 while the remaining rows are still sent.
                            isOk &= FrostingCoefficientHelper.AddFrostingCoefficient(odoordbt, coefficient);
                        }
                        else if (dr.RowState == DataRowState.Modified)
                        {
                            isOk &= FrostingCoefficientHelper.UpdateFrostingCoefficient(dr);
                        }
                        else if (dr.RowState == DataRowState.Deleted)
                        {
                            id = Utiltity.ConvertInt(dr["ID", version].ToString());
                            isOk &= FrostingCoefficientHelper.DeleteFrostingCoefficient(id);
                        }
                    }
                    // Reached only when there were changes and the loop did not throw. An
                    // exception skips the reload and leaves the unsaved edits in the grid.
                    jDataBase++;
                    if (isOk)
                    {
                        MessageBox.Show(Localization.GetShonMsg("5003"));

                    }
                    else
                    {
                        MessageBox.Show(Localization.GetShonMsg("5004"));
                    }
                }
                else
                {
                    this.Close();
                }
            }
            catch
            {
                MessageBox.Show(Localization.GetShonMsg("1032"));
            }
            if (jDataBase > 0)
            {
                BindData();
            }
        }

        private void kbCancel_Click(object sender, EventArgs e)
        {
            // When the form is shown with ShowDialog, setting DialogResult closes it without
            // saving.
            this.DialogResult = DialogResult.Cancel;
        }

        private void dgvFrostingCoefficient_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // The grid can reuse one editing control, so the handler is removed before being
            // added, which keeps it attached only once.
            e.Control.KeyPress -= new KeyPressEventHandler(TextBoxDec_KeyPress);
            e.Control.KeyPress += new KeyPressEventHandler(TextBoxDec_KeyPress);
        }

        /// <summary>
        /// 只能输入小数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TextBoxDec_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Indexes 1 and 2 are the temperature and coefficient columns, and index 0 is the
            // hidden ID.
            if (this.dgvFrostingCoefficient.CurrentCell.ColumnIndex == 1 || this.dgvFrostingCoefficient.CurrentCell.ColumnIndex == 2)
            {
                // Backspace (8), digits, the point and the minus sign pass, and any other key is
                // dropped by setting Handled.
                if (e.KeyChar != 8 && !Char.IsDigit(e.KeyChar) && e.KeyChar != '.' && e.KeyChar != '-')
                {
                    e.Handled = true;
                }
            }
        }
        #endregion
    }
}
