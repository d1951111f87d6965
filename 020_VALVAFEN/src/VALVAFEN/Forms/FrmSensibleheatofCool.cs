/*
 * A dialog for viewing, importing, editing and deleting sensible-heat coefficient rows, split into
 * four indoor-unit groups. Picking a group in cmbSeries sets GroupID, filters the indoor serials
 * that belong to it, and reloads the grid from CoefficientSHHelper for that group. Importing reads
 * an .xls workbook through NPOIHelper, and sheet j replaces the stored rows of the group at
 * listIsg[j], inside one transaction. Delete and OK act on the grid rows and then call
 * InitCoefficientSH with GroupID to redisplay the current group.
 */
using AlteVan.db5DataSetTableAdapters;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using GarsaLin.Common;
using AlteVan;
using VALVAFEN.Common;
using VALVAFEN.UIUtil;
using VALVAFEN.ControlEx;
using VALVAFEN.Comm;
using System.Drawing;
using System.Management;

namespace VALVAFEN.Forms
{
    public class FrmSensibleheatofCool : MyForm
    {
        private IContainer components = null;
        private Label lblpath;
        private TextBox txt_path;
        private Button btnCheck;
        private Button btnImport;
        private ProgressBar progressBar_Import;
        /// <summary>
        /// The four groups shown in cmbSeries; list order matters, because ImportToDB maps workbook
        /// sheet j to listIsg[j].GroupID.
        /// </summary>
        private List<FrmSensibleheatofCool.IndoorSerialGroup> listIsg = new List<FrmSensibleheatofCool.IndoorSerialGroup>();
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private ComboBox cmbSeries;
        private Label lbseries;
        private ListBox listIndoorSerial;
        /// <summary>
        /// Serial rows of the selected group, set by BindIndoorSerial; InitCoefficientSH reads it
        /// to fill the SerialNames column, so it must be set first.
        /// </summary>
        private List<AlteVan.db5DataSet.IndoorSerialRow> templistIndoorSerial = null;
        /// <summary>
        /// Selected group ID (1 to 4), kept so actions after import, delete or save reload the same
        /// group.
        /// </summary>
        private int GroupID = 0;
        private DataGridViewEx dgvDesignCon;
        public System.Windows.Forms.Button btnDelete;
        private DataGridViewTextBoxColumn ID;
        private DataGridViewTextBoxColumn Serial;
        private DataGridViewTextBoxColumn SerialNames;
        private DataGridViewTextBoxColumn Capacity;
        private DataGridViewTextBoxColumn I_RelHumid;
        private DataGridViewTextBoxColumn Odoor_DBT;
        private DataGridViewTextBoxColumn InDBT_20;
        private DataGridViewTextBoxColumn InDBT_21;
        private DataGridViewTextBoxColumn InDBT_22;
        private DataGridViewTextBoxColumn InDBT_23;
        private DataGridViewTextBoxColumn InDBT_24;
        private DataGridViewTextBoxColumn InDBT_25;
        private DataGridViewTextBoxColumn InDBT_26;
        private DataGridViewTextBoxColumn InDBT_27;
        private DataGridViewTextBoxColumn InDBT_28;
        private DataGridViewTextBoxColumn InDBT_29;
        private DataGridViewTextBoxColumn InDBT_30;
        private DataGridViewTextBoxColumn InDBT_31;
        private DataGridViewTextBoxColumn InDBT_32;
        private DataGridViewTextBoxColumn InDBT_33;
        private DataGridViewTextBoxColumn InDBT_34;

        /// <summary>
        /// Selecting the first group makes cmbSeries_SelectedIndexChanged load GroupID, the serial
        /// list and the grid for it.
        /// </summary>
        public FrmSensibleheatofCool()
        {
            this.InitializeComponent();
            this.BindIndoorSerialGroup();
            this.cmbSeries.SelectedIndex = 0;
            // Handling DataError replaces the grid's default error dialog with a localized
            // message, for example when a cell value cannot be converted to the column type.
            this.dgvDesignCon.DataError += delegate(object sender, DataGridViewDataErrorEventArgs e)
            {
                MessageBox.Show(Localization.GetShonMsg("1032"));
            };
        }

        /// <summary>
        /// Builds the groups only while the list is empty, so calling this again rebinds the same
        /// four items instead of adding duplicates; IDs 1 to 4 follow list order.
        /// </summary>
        public void BindIndoorSerialGroup()
        {
            if (this.listIsg == null || this.listIsg.Count<FrmSensibleheatofCool.IndoorSerialGroup>() == 0)
            {
                FrmSensibleheatofCool.IndoorSerialGroup item = new FrmSensibleheatofCool.IndoorSerialGroup();
                item.GroupName = "系列一";
                item.GroupID = 1;
                this.listIsg.Add(item);
                item = new FrmSensibleheatofCool.IndoorSerialGroup();
                item.GroupName = "系列二";
                item.GroupID = 2;
                this.listIsg.Add(item);
                item = new FrmSensibleheatofCool.IndoorSerialGroup();
                item.GroupName = "系列三";
                item.GroupID = 3;
                this.listIsg.Add(item);
                item = new FrmSensibleheatofCool.IndoorSerialGroup();
                item.GroupName = "系列四";
                item.GroupID = 4;
                this.listIsg.Add(item);
            }
            this.cmbSeries.DataSource = this.listIsg;
            this.cmbSeries.DisplayMember = "GroupName";
        }

        /// <summary>
        /// Multiselect is on, but only FileName, the first selected file, is put in the read-only
        /// path box.
        /// </summary>
        private void btnCheck_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Multiselect = true;
            openFileDialog.Title = "请选择文件";
            openFileDialog.Filter = "所有文件(*xls)|*.xls";
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                this.txt_path.Text = openFileDialog.FileName;
            }
        }

        /// <summary>
        /// An empty path shows a message and stops before any reading; an exception thrown here is
        /// rethrown to the caller unchanged.
        /// </summary>
        private void btnImport_Click(object sender, EventArgs e)
        {
            if (this.txt_path.Text == "")
            {
                MessageBox.Show(Localization.GetShonMsg("1033"));
                return;
            }
            DataSet dataSet = new DataSet();
            string fullPath = this.txt_path.Text;
            try
            {
                // A null DataSet is reported with the same message as a failed import.
                dataSet = NPOIHelper.ExcelToImport(fullPath);
                if (dataSet != null)
                {
                    if (this.ImportToDB(dataSet))
                    {
                        // The progress bar is hidden only on success; after a failure it stays
                        // visible with its last value.
                        this.progressBar_Import.Visible = false;
                        MessageBox.Show(Localization.GetShonMsg("1034"));
                        this.InitCoefficientSH(Utiltity.ConvertInt(this.GroupID));
                    }
                    else
                    {
                        MessageBox.Show(Localization.GetShonMsg("1037"));
                    }
                }
                else
                {
                    MessageBox.Show(Localization.GetShonMsg("1037"));
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Returns false when a single insert reports failure or the import throws. The deletes and
        /// inserts run in one transaction, so either way the stored rows stay as they were.
        /// </summary>
        private bool ImportToDB(DataSet ds)
        {
            this.progressBar_Import.Visible = true;

            // Count of inserted rows, which drives the progress bar.
            int num = 0;

            CoefficientSHHelper.BeginTransaction();
            try
            {
                // Maximum counts every row of every sheet, including each sheet's first row
                // removed below, so it ends short by one per sheet: two sheets of 11 rows give
                // Maximum 22 and a final Value of 20.
                int num2 = 0;
                for (int i = 0; i < ds.Tables.Count; i++)
                {
                    num2 += ds.Tables[i].Rows.Count;
                }
                this.progressBar_Import.Maximum = num2;
                for (int j = 0; j < ds.Tables.Count; j++)
                {
                    // Each group's stored rows are deleted before its sheet is inserted, so a
                    // successful import replaces the group rather than adding to it; a workbook
                    // with more sheets than listIsg has groups throws here and rolls back.
                    CoefficientSHHelper.DeleteBySerial(this.listIsg[j].GroupID.ToString());
                    DataTable dataTable = ds.Tables[j];
                    // The first row of every sheet is dropped before conversion; an empty sheet
                    // makes RemoveAt throw, which rolls back through the catch.
                    dataTable.Rows.RemoveAt(0);
                    AlteVan.db5DataSet.CoefficientSHDataTable coefficientSHDataTable = new AlteVan.db5DataSet.CoefficientSHDataTable();
                    foreach (DataRow dataRow in dataTable.Rows)
                    {
                        AlteVan.db5DataSet.CoefficientSHRow coefficientSHRow = coefficientSHDataTable.NewCoefficientSHRow();
                        // The group is stored as its ID text, for example "2" for the second
                        // sheet, which is the same key DeleteBySerial and GetDataBySerial use.
                        coefficientSHRow.Serial = this.listIsg[j].GroupID.ToString();
                        // Columns are positional: 0 to 2 are Capacity, I_RelHumid and Odoor_DBT,
                        // and 3 to 17 are InDBT_20 to InDBT_34, so a sheet needs at least 18
                        // columns.
                        coefficientSHRow.Capacity = Utiltity.ConvertDouble(dataRow[0]);
                        coefficientSHRow.I_RelHumid = Utiltity.ConvertDouble(dataRow[1]);
                        coefficientSHRow.Odoor_DBT = Utiltity.ConvertDouble(dataRow[2]);
                        coefficientSHRow.InDBT_20 = Utiltity.ConvertDouble(dataRow[3]);
                        coefficientSHRow.InDBT_21 = Utiltity.ConvertDouble(dataRow[4]);
                        coefficientSHRow.InDBT_22 = Utiltity.ConvertDouble(dataRow[5]);
                        coefficientSHRow.InDBT_23 = Utiltity.ConvertDouble(dataRow[6]);
                        coefficientSHRow.InDBT_24 = Utiltity.ConvertDouble(dataRow[7]);
                        coefficientSHRow.InDBT_25 = Utiltity.ConvertDouble(dataRow[8]);
                        coefficientSHRow.InDBT_26 = Utiltity.ConvertDouble(dataRow[9]);
                        coefficientSHRow.InDBT_27 = Utiltity.ConvertDouble(dataRow[10]);
                        coefficientSHRow.InDBT_28 = Utiltity.ConvertDouble(dataRow[11]);
                        coefficientSHRow.InDBT_29 = Utiltity.ConvertDouble(dataRow[12]);
                        coefficientSHRow.InDBT_30 = Utiltity.ConvertDouble(dataRow[13]);
                        coefficientSHRow.InDBT_31 = Utiltity.ConvertDouble(dataRow[14]);
                        coefficientSHRow.InDBT_32 = Utiltity.ConvertDouble(dataRow[15]);
                        coefficientSHRow.InDBT_33 = Utiltity.ConvertDouble(dataRow[16]);
                        coefficientSHRow.InDBT_34 = Utiltity.ConvertDouble(dataRow[17]);
                        bool flag = CoefficientSHHelper.Insert(coefficientSHRow);
                        if (!flag)
                        {
                            CoefficientSHHelper.EndTransaction(false);
                            return false;
                        }
                        num++;
                        this.progressBar_Import.Value = num;
                    }
                }
                CoefficientSHHelper.EndTransaction(true);
                // Lets the form repaint the progress bar after the commit, before btnImport_Click
                // hides it.
                Application.DoEvents();
            }
            catch (Exception)
            {
                CoefficientSHHelper.EndTransaction(false);
                MessageBox.Show(Localization.GetShonMsg("1095"));
                return false;
            }
            return true;
        }


        /// <summary>
        /// BindIndoorSerial must run before InitCoefficientSH, because the grid's SerialNames
        /// column is built from templistIndoorSerial.
        /// </summary>
        private void cmbSeries_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.GroupID = (this.cmbSeries.SelectedItem as FrmSensibleheatofCool.IndoorSerialGroup).GroupID;
            this.BindIndoorSerial(this.GroupID);
            this.InitCoefficientSH(this.GroupID);
        }

        /// <summary>
        /// Picks the serial rows whose trimmed Serial matches the fixed names of each group; any
        /// other GroupID leaves templistIndoorSerial as it was. The list box is hidden and only
        /// holds the bound rows.
        /// </summary>
        private void BindIndoorSerial(int GroupID)
        {
            List<AlteVan.db5DataSet.IndoorSerialRow> list = IndoorSerialManager.Getdata();
            switch (GroupID)
            {
                case 1:
                    this.templistIndoorSerial = (from e in list
                                                 where e.Serial.Trim() == "UpperHighPresDuct" || e.Serial.Trim() == "UpperLowPresDuct"
                                                 select e).ToList<AlteVan.db5DataSet.IndoorSerialRow>();
                    break;
                case 2:
                    this.templistIndoorSerial = (from e in list
                                                 where e.Serial.Trim() == "UpperFourWayCassette" || e.Serial.Trim() == "UpperTwoWayCassette" || e.Serial.Trim() == "UpperWallMounted"
                                                 select e).ToList<AlteVan.db5DataSet.IndoorSerialRow>();
                    break;
                case 3:
                    this.templistIndoorSerial = (from e in list
                                                 where e.Serial.Trim() == "UpperCeilingStanding" || e.Serial.Trim() == "UpperConsole"
                                                 select e).ToList<AlteVan.db5DataSet.IndoorSerialRow>();
                    break;
                case 4:
                    this.templistIndoorSerial = (from e in list
                                                 where e.Serial.Trim() == "NewWind" || e.Serial.Trim() == "AHUKIT"
                                                 select e).ToList<AlteVan.db5DataSet.IndoorSerialRow>();
                    break;
            }
            this.listIndoorSerial.DataSource = this.templistIndoorSerial;
            this.listIndoorSerial.DisplayMember = "SubSerialEN";
        }

        /// <summary>
        /// Loads the stored rows for the group, adds a SerialNames column that the stored table
        /// does not provide, and writes the same comma-joined SubSerialEN list into every row; a
        /// group with serial rows A and B shows "A,B" on each line.
        /// </summary>
        public void InitCoefficientSH(int Serial)
        {
            DataTable dataBySerial = CoefficientSHHelper.GetDataBySerial(Serial.ToString());
            dataBySerial.Columns.Add("SerialNames", typeof(string));
            if (dataBySerial != null)
            {
                foreach (DataRow dataRow in dataBySerial.Rows)
                {
                    dataRow["SerialNames"] = string.Join(",", from r in this.templistIndoorSerial
                                                             select r.SubSerialEN);
                }
                // Clearing DataSource first makes the grid rebind even when the new table has the
                // same shape.
                this.dgvDesignCon.DataSource = null;
                this.dgvDesignCon.DataSource = dataBySerial;
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                // IDs of the rows the user ticked in the grid, as text; none selected shows a
                // message and deletes nothing.
                List<string> selectedVales = this.dgvDesignCon.SelectedVales;

                if (selectedVales.Count == 0)
                {
                    MessageBox.Show(Localization.GetShonMsg("1099"));
                    return;
                }
                DialogResult dialogResult = MessageBox.Show(Localization.GetShonMsg("1098"), Localization.GetShonMsg("2000"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                bool flag = false;
                if (dialogResult == DialogResult.OK)
                {
                    // Each ID is deleted on its own, with no transaction, so earlier deletes stay
                    // if a later one fails; the success message depends only on the last ID's
                    // result.
                    foreach (string current in selectedVales)
                    {
                        int id = Utiltity.ConvertInt(current);
                        if (CoefficientSHHelper.DeleteByID(id))
                        {
                            flag = true;
                        }
                        else
                        {
                            flag = false;
                        }
                    }
                    if (flag)
                    {
                        MessageBox.Show(Localization.GetShonMsg("1030"));
                        this.InitCoefficientSH(Utiltity.ConvertInt(this.GroupID));
                    }
                    else
                    {
                        MessageBox.Show(Localization.GetShonMsg("1031"));
                    }
                }
            }
            catch (Exception)
            {
                // Any exception during the delete is swallowed without a message.
                return;
            }
        }

        /// <summary>
        /// Saves edited grid rows, or closes the form when nothing changed, since GetChanges
        /// returns null when the table has no changes.
        /// </summary>
        private void kbOK_Click(object sender, EventArgs e)
        {
            try
            {
                DataTable dataTable = this.dgvDesignCon.DataSource  as DataTable;
                DataTable changes = dataTable.GetChanges();
                if (changes != null)
                {
                    bool flag = false;
                    foreach (DataRow dataRow in changes.Rows)
                    {
                        // Only modified rows are sent to Update; flag holds the result of the last
                        // one, and a change set with no modified rows reports failure.
                        if (dataRow.RowState == DataRowState.Modified)
                        {
                            flag = CoefficientSHHelper.Update(dataRow);
                        }
                    }
                    if (flag)
                    {
                        MessageBox.Show(Localization.GetShonMsg("5003"));
                        this.InitCoefficientSH(Utiltity.ConvertInt(this.GroupID));
                    }
                    else
                    {
                        MessageBox.Show(Localization.GetShonMsg("5004"));
                    }
                }
                else
                {
                    base.Close();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(Localization.GetShonMsg("1032"));
                // The exception text and stack trace go to the system log, while the user only
                // sees the localized message.
                Logger.WriteSystemlog("FrmSensibleheatofCool-OK 方法有异常：" + ex.Message + Environment.NewLine + ex.StackTrace);
            }
        }

        /// <summary>
        /// The grid reuses its editing control, so the handler is removed before it is added to
        /// keep it attached only once.
        /// </summary>
        private void dgvDesignCon_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            e.Control.KeyPress -= new KeyPressEventHandler(this.TextBoxDec_KeyPress);
            e.Control.KeyPress += new KeyPressEventHandler(this.TextBoxDec_KeyPress);
        }
        /// <summary>
        /// For the current cell at column index 3 or above, excluding the last column, it rejects
        /// every key except backspace, digits, '.' and ','; setting Handled stops the character
        /// reaching the cell.
        /// </summary>
        private void TextBoxDec_KeyPress(object sender, KeyPressEventArgs e)
        {
            int count = this.dgvDesignCon.Columns.Count - 1;
            for (int i = 3; i < count; i++)
            {
                if (this.dgvDesignCon.CurrentCell.ColumnIndex == i && e.KeyChar != '\b' && !char.IsDigit(e.KeyChar) && e.KeyChar != '.' && e.KeyChar != ',')
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Disposes the designer components container before the base form cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: creates the controls, binds each grid column to a CoefficientSH field
        /// by DataPropertyName, hides the ID and Serial columns, and hooks the click, selection and
        /// editing events used above.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblpath = new System.Windows.Forms.Label();
            this.txt_path = new System.Windows.Forms.TextBox();
            this.btnCheck = new System.Windows.Forms.Button();
            this.btnImport = new System.Windows.Forms.Button();
            this.progressBar_Import = new System.Windows.Forms.ProgressBar();
            this.cmbSeries = new System.Windows.Forms.ComboBox();
            this.lbseries = new System.Windows.Forms.Label();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.listIndoorSerial = new System.Windows.Forms.ListBox();
            this.dgvDesignCon = new VALVAFEN.ControlEx.DataGridViewEx();
            this.ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Serial = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SerialNames = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Capacity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.I_RelHumid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Odoor_DBT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.InDBT_20 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.InDBT_21 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.InDBT_22 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.InDBT_23 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.InDBT_24 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.InDBT_25 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.InDBT_26 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.InDBT_27 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.InDBT_28 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.InDBT_29 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.InDBT_30 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.InDBT_31 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.InDBT_32 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.InDBT_33 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.InDBT_34 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnDelete = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDesignCon)).BeginInit();
            this.SuspendLayout();
            // 
            // kbCancel
            // 
            this.kbCancel.FlatAppearance.BorderSize = 0;
            this.kbCancel.Location = new System.Drawing.Point(706, 420);
            this.kbCancel.Margin = new System.Windows.Forms.Padding(4);
            // 
            // kbOK
            // 
            this.kbOK.FlatAppearance.BorderSize = 0;
            this.kbOK.Location = new System.Drawing.Point(590, 420);
            this.kbOK.Margin = new System.Windows.Forms.Padding(4);
            this.kbOK.Click += new System.EventHandler(this.kbOK_Click);
            // 
            // lblFormText
            // 
            this.lblFormText.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblFormText.Size = new System.Drawing.Size(92, 17);
            this.lblFormText.Text = "显热修正系数";
            // 
            // lblpath
            // 
            this.lblpath.Location = new System.Drawing.Point(31, 38);
            this.lblpath.Name = "lblpath";
            this.lblpath.Size = new System.Drawing.Size(63, 20);
            this.lblpath.TabIndex = 11;
            this.lblpath.Text = "路径";
            this.lblpath.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txt_path
            // 
            this.txt_path.Location = new System.Drawing.Point(99, 37);
            this.txt_path.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txt_path.Name = "txt_path";
            this.txt_path.ReadOnly = true;
            this.txt_path.Size = new System.Drawing.Size(523, 21);
            this.txt_path.TabIndex = 12;
            // 
            // btnCheck
            // 
            this.btnCheck.Location = new System.Drawing.Point(628, 36);
            this.btnCheck.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnCheck.Name = "btnCheck";
            this.btnCheck.Size = new System.Drawing.Size(75, 23);
            this.btnCheck.TabIndex = 13;
            this.btnCheck.Text = "浏览";
            this.btnCheck.UseVisualStyleBackColor = true;
            this.btnCheck.Click += new System.EventHandler(this.btnCheck_Click);
            // 
            // btnImport
            // 
            this.btnImport.Location = new System.Drawing.Point(723, 37);
            this.btnImport.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(77, 23);
            this.btnImport.TabIndex = 14;
            this.btnImport.Text = "导入";
            this.btnImport.UseVisualStyleBackColor = true;
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // progressBar_Import
            // 
            this.progressBar_Import.Location = new System.Drawing.Point(260, 65);
            this.progressBar_Import.Name = "progressBar_Import";
            this.progressBar_Import.Size = new System.Drawing.Size(540, 23);
            this.progressBar_Import.TabIndex = 19;
            this.progressBar_Import.Visible = false;
            // 
            // cmbSeries
            // 
            this.cmbSeries.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSeries.FormattingEnabled = true;
            this.cmbSeries.Location = new System.Drawing.Point(99, 68);
            this.cmbSeries.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cmbSeries.Name = "cmbSeries";
            this.cmbSeries.Size = new System.Drawing.Size(143, 20);
            this.cmbSeries.TabIndex = 21;
            this.cmbSeries.SelectedIndexChanged += new System.EventHandler(this.cmbSeries_SelectedIndexChanged);
            // 
            // lbseries
            // 
            this.lbseries.AutoSize = true;
            this.lbseries.Location = new System.Drawing.Point(29, 71);
            this.lbseries.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbseries.Name = "lbseries";
            this.lbseries.Size = new System.Drawing.Size(65, 12);
            this.lbseries.TabIndex = 22;
            this.lbseries.Text = "室内机系列";
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.DataPropertyName = "Capacity";
            this.dataGridViewTextBoxColumn1.HeaderText = "能力";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.Width = 200;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.DataPropertyName = "FallHeight";
            this.dataGridViewTextBoxColumn2.HeaderText = "落差";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.Width = 200;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.DataPropertyName = "PipeLength";
            this.dataGridViewTextBoxColumn3.HeaderText = "配管长度";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.Width = 200;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.DataPropertyName = "Coefficien";
            this.dataGridViewTextBoxColumn4.HeaderText = "系数";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.Width = 200;
            // 
            // listIndoorSerial
            // 
            this.listIndoorSerial.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listIndoorSerial.FormattingEnabled = true;
            this.listIndoorSerial.ItemHeight = 12;
            this.listIndoorSerial.Location = new System.Drawing.Point(513, 172);
            this.listIndoorSerial.Name = "listIndoorSerial";
            // The hidden list keeps the default selection mode: Mono's ListBox selects the first
            // bound item and throws under SelectionMode.None (the .NET ListBox skips that).
            this.listIndoorSerial.Size = new System.Drawing.Size(250, 36);
            this.listIndoorSerial.TabIndex = 24;
            this.listIndoorSerial.Visible = false;
            // 
            // dgvDesignCon
            // 
            this.dgvDesignCon.AllowUserToAddRows = false;
            this.dgvDesignCon.AllowUserToOrderColumns = true;
            this.dgvDesignCon.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.dgvDesignCon.BackgroundColor = System.Drawing.Color.White;
            this.dgvDesignCon.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDesignCon.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ID,
            this.Serial,
            this.SerialNames,
            this.Capacity,
            this.I_RelHumid,
            this.Odoor_DBT,
            this.InDBT_20,
            this.InDBT_21,
            this.InDBT_22,
            this.InDBT_23,
            this.InDBT_24,
            this.InDBT_25,
            this.InDBT_26,
            this.InDBT_27,
            this.InDBT_28,
            this.InDBT_29,
            this.InDBT_30,
            this.InDBT_31,
            this.InDBT_32,
            this.InDBT_33,
            this.InDBT_34});
            this.dgvDesignCon.FileName = null;
            this.dgvDesignCon.KeyFieldName = "ID";
            this.dgvDesignCon.Language = "lang-zh";
            this.dgvDesignCon.Location = new System.Drawing.Point(22, 94);
            this.dgvDesignCon.Name = "dgvDesignCon";
            this.dgvDesignCon.PagerSize = 0;
            this.dgvDesignCon.ShowCheckBox = true;
            this.dgvDesignCon.ShowRowPost = true;
            this.dgvDesignCon.Size = new System.Drawing.Size(778, 319);
            this.dgvDesignCon.TabIndex = 25;
            this.dgvDesignCon.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dgvDesignCon_EditingControlShowing);
            // 
            // ID
            // 
            this.ID.DataPropertyName = "ID";
            this.ID.HeaderText = "ID";
            this.ID.Name = "ID";
            this.ID.Visible = false;
            // 
            // Serial
            // 
            this.Serial.DataPropertyName = "Serial";
            this.Serial.HeaderText = "Serial";
            this.Serial.Name = "Serial";
            this.Serial.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Serial.Visible = false;
            // 
            // SerialNames
            // 
            this.SerialNames.DataPropertyName = "SerialNames";
            this.SerialNames.HeaderText = "SerialNames";
            this.SerialNames.Name = "SerialNames";
            // 
            // Capacity
            // 
            this.Capacity.DataPropertyName = "Capacity";
            this.Capacity.HeaderText = "Capacity";
            this.Capacity.Name = "Capacity";
            // 
            // I_RelHumid
            // 
            this.I_RelHumid.DataPropertyName = "I_RelHumid";
            this.I_RelHumid.HeaderText = "I_RelHumid";
            this.I_RelHumid.Name = "I_RelHumid";
            // 
            // Odoor_DBT
            // 
            this.Odoor_DBT.DataPropertyName = "Odoor_DBT";
            this.Odoor_DBT.HeaderText = "Odoor_DBT";
            this.Odoor_DBT.Name = "Odoor_DBT";
            // 
            // InDBT_20
            // 
            this.InDBT_20.DataPropertyName = "InDBT_20";
            this.InDBT_20.HeaderText = "InDBT_20";
            this.InDBT_20.Name = "InDBT_20";
            // 
            // InDBT_21
            // 
            this.InDBT_21.DataPropertyName = "InDBT_21";
            this.InDBT_21.HeaderText = "InDBT_21";
            this.InDBT_21.Name = "InDBT_21";
            // 
            // InDBT_22
            // 
            this.InDBT_22.DataPropertyName = "InDBT_22";
            this.InDBT_22.HeaderText = "InDBT_22";
            this.InDBT_22.Name = "InDBT_22";
            // 
            // InDBT_23
            // 
            this.InDBT_23.DataPropertyName = "InDBT_23";
            this.InDBT_23.HeaderText = "InDBT_23";
            this.InDBT_23.Name = "InDBT_23";
            // 
            // InDBT_24
            // 
            this.InDBT_24.DataPropertyName = "InDBT_24";
            this.InDBT_24.HeaderText = "InDBT_24";
            this.InDBT_24.Name = "InDBT_24";
            // 
            // InDBT_25
            // 
            this.InDBT_25.DataPropertyName = "InDBT_25";
            this.InDBT_25.HeaderText = "InDBT_25";
            this.InDBT_25.Name = "InDBT_25";
            // 
            // InDBT_26
            // 
            this.InDBT_26.DataPropertyName = "InDBT_26";
            this.InDBT_26.HeaderText = "InDBT_26";
            this.InDBT_26.Name = "InDBT_26";
            // 
            // InDBT_27
            // 
            this.InDBT_27.DataPropertyName = "InDBT_27";
            this.InDBT_27.HeaderText = "InDBT_27";
            this.InDBT_27.Name = "InDBT_27";
            // 
            // InDBT_28
            // 
            this.InDBT_28.DataPropertyName = "InDBT_28";
            this.InDBT_28.HeaderText = "InDBT_28";
            this.InDBT_28.Name = "InDBT_28";
            // 
            // InDBT_29
            // 
            this.InDBT_29.DataPropertyName = "InDBT_29";
            this.InDBT_29.HeaderText = "InDBT_29";
            this.InDBT_29.Name = "InDBT_29";
            // 
            // InDBT_30
            // 
            this.InDBT_30.DataPropertyName = "InDBT_30";
            this.InDBT_30.HeaderText = "InDBT_30";
            this.InDBT_30.Name = "InDBT_30";
            // 
            // InDBT_31
            // 
            this.InDBT_31.DataPropertyName = "InDBT_31";
            this.InDBT_31.HeaderText = "InDBT_31";
            this.InDBT_31.Name = "InDBT_31";
            // 
            // InDBT_32
            // 
            this.InDBT_32.DataPropertyName = "InDBT_32";
            this.InDBT_32.HeaderText = "InDBT_32";
            this.InDBT_32.Name = "InDBT_32";
            // 
            // InDBT_33
            // 
            this.InDBT_33.DataPropertyName = "InDBT_33";
            this.InDBT_33.HeaderText = "InDBT_33";
            this.InDBT_33.Name = "InDBT_33";
            // 
            // InDBT_34
            // 
            this.InDBT_34.DataPropertyName = "InDBT_34";
            this.InDBT_34.HeaderText = "InDBT_34";
            this.InDBT_34.Name = "InDBT_34";
            // 
            // btnDelete
            // 
            this.btnDelete.BackColor = System.Drawing.Color.Transparent;
            this.btnDelete.BackgroundImage = GarsaLin.Properties.Resources.button;
            this.btnDelete.FlatAppearance.BorderSize = 0;
            this.btnDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDelete.ForeColor = System.Drawing.Color.White;
            this.btnDelete.Location = new System.Drawing.Point(464, 419);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(99, 39);
            this.btnDelete.TabIndex = 26;
            this.btnDelete.Text = "删除";
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // FrmSensibleheatofCool
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(824, 471);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.dgvDesignCon);
            this.Controls.Add(this.listIndoorSerial);
            this.Controls.Add(this.lbseries);
            this.Controls.Add(this.cmbSeries);
            this.Controls.Add(this.progressBar_Import);
            this.Controls.Add(this.btnImport);
            this.Controls.Add(this.btnCheck);
            this.Controls.Add(this.txt_path);
            this.Controls.Add(this.lblpath);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "FrmSensibleheatofCool";
            this.Text = "FrmEcelxImport";
            this.Controls.SetChildIndex(this.kbOK, 0);
            this.Controls.SetChildIndex(this.kbCancel, 0);
            this.Controls.SetChildIndex(this.lblpath, 0);
            this.Controls.SetChildIndex(this.txt_path, 0);
            this.Controls.SetChildIndex(this.btnCheck, 0);
            this.Controls.SetChildIndex(this.btnImport, 0);
            this.Controls.SetChildIndex(this.progressBar_Import, 0);
            this.Controls.SetChildIndex(this.cmbSeries, 0);
            this.Controls.SetChildIndex(this.lbseries, 0);
            this.Controls.SetChildIndex(this.listIndoorSerial, 0);
            this.Controls.SetChildIndex(this.dgvDesignCon, 0);
            this.Controls.SetChildIndex(this.btnDelete, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dgvDesignCon)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Item bound to cmbSeries: GroupName is the shown text, and GroupID keys the stored
        /// coefficient rows and picks the serial filter.
        /// </summary>
        public class IndoorSerialGroup
        {
            public string GroupName { get; set; }

            public int GroupID { get; set; }
        }
    }
}
