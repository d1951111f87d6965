/*
 * Shows a table of models and picture names in an editable grid, and lets the user replace the
 * whole table from an .xls sheet, save grid edits, or delete checked rows. InitData reads the
 * table through OdusImportParameterHelper and binds it to the grid. Each action writes through the
 * same helper and reloads the grid afterwards. Import reads the sheet with NPOIHelper, then clears
 * the table and inserts the rows one by one inside a helper transaction, while AddToDb updates a
 * progress bar. Saving uses DataTable change tracking to send only the added and modified rows.
 */
using VALVAFEN.ControlEx;
using VALVAFEN.UIUtil;
using AlteVan;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace VALVAFEN.Forms
{
    /// <summary>
    /// 外机模块配置表
    /// </summary>
    public class FrmodusImparameter : BaseForm
    {
        /// <summary>
        /// Columns ColID, ColName and ColPicName bind to the table's ID, OdusName and PictureName
        /// columns, which are the names kbOK_Click reads back. ID is hidden and is the grid's key
        /// field.
        /// </summary>
        private DataGridViewEx dvgODUSParameter;
        private System.Windows.Forms.Label lbPath;
        private TextBox txt_path;
        private Button bntFind;
        private Button bntImport;
        public Button kbOK;
        protected Button kbCancel;
        public Button bntDelete;
        private ProgressBar progressBar_Import;
        private Label lbPercent;
        private DataGridViewTextBoxColumn ColID;
        private DataGridViewTextBoxColumn ColName;
        private DataGridViewTextBoxColumn ColPicName;

        private System.ComponentModel.IContainer components = null;
        public FrmodusImparameter()
        {
            // InitializeComponent must run first, because InitData binds data to the grid that it
            // creates.
            InitializeComponent();
            InitData();
        }

        private void bntFind_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            // Multiselect is on, but only FileName, the first chosen file, goes into the path box,
            // and the filter shows only .xls files.
            openFileDialog.Multiselect = true;
            openFileDialog.Title = "请选择文件";
            openFileDialog.Filter = "所有文件(*xls)|*.xls";
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                this.txt_path.Text = openFileDialog.FileName;
            }
        }

        private void kbCancel_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes the form when it is shown modally. The designer also
            // gives this button DialogResult.Cancel.
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// 给table添加数据
        /// </summary>
        private void InitData()
        {
            // Assigning a freshly read table drops any pending edits and change tracking, so
            // kbOK_Click starts from a clean baseline after each reload.
            DataTable modules = OdusImportParameterHelper.GetData();
            this.dvgODUSParameter.DataSource = modules;
        }
       

        /// <summary>
        /// Excel导入到数据库中
        /// </summary>
        private bool AddToDb(DataTable dt)
        {
            // flag counts failed inserts and fflag counts successful ones. Neither is a column or
            // row index.
            int flag = 0;     //标识列
            int fflag = 0;    //标识行
            if (dt == null || dt.Rows.Count == 0)
            {
                MessageBox.Show("Excel中找不到合适的数据！");
                return false;
            }
            else
            {
                progressBar_Import.Visible = true;
                lbPercent.Visible = true;
                progressBar_Import.Maximum = dt.Rows.Count;

                foreach (DataRow row in dt.Rows)
                {
                    // The sheet must have columns named Model and PicName. If one is missing, the
                    // DataRow indexer throws, and bntImport_Click shows this as a format error.
                    string OdusName = row["Model"].ToString();
                    string PictureName = row["PicName"].ToString();
                    
                    bool res = OdusImportParameterHelper.AddToDB(OdusName, PictureName);
                    if (!res)
                    {
                        flag++;
                    }
                    else
                    {
                        fflag++;
                    }
                    // Only successes advance the bar, so it stops short when rows fail. The label
                    // shows successes divided by total, times 100, with no decimals: 2 of 3 rows
                    // gives 66.67, shown as 67%.
                    progressBar_Import.Value = fflag;
                    lbPercent.Text = (Common.Utiltity.ConvertDouble(fflag.ToString()) / Common.Utiltity.ConvertDouble(dt.Rows.Count.ToString()) * 100).ToString("F0") + "%";
                    // DoEvents handles pending window messages, so the bar and label repaint while
                    // this loop runs on the UI thread.
                    Application.DoEvents();
                }
                // A single failed row makes the whole import report false, and bntImport_Click then
                // rolls back the rows already written.
                if (flag > 0)
                {
                    return false;
                }
                return true;
            }

        }

        /// <summary>
        /// 导入Excel
        /// </summary>
        private void bntImport_Click(object sender, EventArgs e)
        {
            string filepath = this.txt_path.Text;
            try
            {
                // The database table is cleared before any row is added, because the &&
                // short-circuits in that order. A sheet with no rows leaves the table as it was;
                // the clear and the inserts run in one transaction, so if a row fails to insert or
                // throws, the table is left as it was too.
                DataTable dt = GarsaLin.Common.NPOIHelper.Import(filepath);
                // This check returns before BeginTransaction, so an empty sheet never opens a
                // transaction.
                if (dt == null || dt.Rows.Count == 0)
                {
                    MessageBox.Show("Excel中找不到合适的数据！");
                    return;
                }

                //先清空数据库，再导入
                OdusImportParameterHelper.BeginTransaction();
                // imported starts as false, so if Dataclear or AddToDb throws, the finally block
                // passes false to EndTransaction before the outer catch runs.
                bool imported = false;
                try
                {
                    imported = OdusImportParameterHelper.Dataclear() && AddToDb(dt);
                }
                finally
                {
                    OdusImportParameterHelper.EndTransaction(imported);
                }
                // Both branches hide the progress bar and reload the grid, so after a failed
                // import the grid shows what the database now holds. Only success shows a message.
                if (imported)
                {
                    progressBar_Import.Visible = false;
                    lbPercent.Visible = false;
                    MessageBox.Show("导入成功！");
                    InitData();
                }
                else
                {
                    progressBar_Import.Visible = false;
                    lbPercent.Visible = false;
                    InitData();
                }

            }
            catch (Exception)
            {
                // Every exception from reading, clearing or inserting ends up here and shows the
                // same format message.
                MessageBox.Show("Excel格式不正确！");
            }
        }


        /// <summary>
        /// 外机型号保存
        /// </summary>
        private void kbOK_Click(object sender, EventArgs e)
        {
            DataTable dt = this.dvgODUSParameter.DataSource as DataTable;
            // GetChanges returns null when nothing was added, edited or deleted since the last
            // load, and that leads to the plain success message below.
            DataTable newDt = dt.GetChanges();//获得增、改、删的数据集合
            int istatus = 0;
            try
            {

                if (newDt != null)
                {
                    foreach (DataRow newDr in newDt.Rows)
                    {
                        // Deleted rows are skipped before their fields are read, because reading a
                        // deleted row's current values throws. Deletions reach the database only
                        // through bntDelete_Click.
                        if (newDr.RowState == DataRowState.Deleted) continue;
                        string OdusName = newDr["OdusName"].ToString();
                        string PictureName = newDr["PictureName"].ToString();
                        int ID = Common.Utiltity.ConvertInt(newDr["ID"].ToString());


                        // Only Added and Modified rows reach the database here. Any other row
                        // state leaves res false and is counted as a failure.
                        bool res = false;
                        //判断是更改还是添加
                        if (newDr.RowState == DataRowState.Added)//增加
                        {
                            res = OdusImportParameterHelper.AddToDB(OdusName, PictureName);
                        }
                        else if (newDr.RowState == DataRowState.Modified)//修改
                        {
                            res = OdusImportParameterHelper.Updata(newDr); //数据库更新
                        }

                        if (!res) istatus++;
                    }
                    // Only a full success reloads the grid. After any failure the grid keeps its
                    // unsaved edits and shows the localized message with code 1032.
                    if (istatus == 0)
                    {
                        MessageBox.Show("保存成功！");
                        InitData();
                    }
                    else
                    {
                        MessageBox.Show(Comm.Localization.GetShonMsg("1032"));
                    }
                }
                else
                {
                    MessageBox.Show("保存成功！");
                }
            }

            catch
            { MessageBox.Show(Comm.Localization.GetShonMsg("1032")); }
        }


        /// <summary>
        /// 删除外机模块参数
        /// </summary>
        private void bntDelete_Click(object sender, EventArgs e)
        {
            try
            {
                // SelectedVales comes from DataGridViewEx, which is set up with check boxes and
                // KeyFieldName ColID. Each entry is converted to an int ID below.
                List<string> keyValues = dvgODUSParameter.SelectedVales;
                if (keyValues == null || keyValues.Count == 0)
                {
                    MessageBox.Show("请至少选择一行进行删除！");
                    return;
                }
                else
                {
                    int istatus = 0;
                    // Each ID is deleted in its own call, with no transaction around the loop. IDs
                    // deleted before a failure stay deleted, even though the failure message is
                    // shown and the grid is not reloaded.
                    foreach (string str in keyValues)
                    {
                        int ID = Common.Utiltity.ConvertInt(str);//获取要删除的对象的ID集合
                        if (!OdusImportParameterHelper.deleteByID(ID))  //根据ID进行删除的操作
                        {
                            istatus++;
                        }

                    }
                    if (istatus == 0)
                    {
                        MessageBox.Show("删除成功！");
                        InitData();
                    }
                    else
                    {
                        MessageBox.Show("删除失败！");
                    }
                }

            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Disposes the designer container if one exists, then calls the base form's Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 控件的初始化
        /// </summary>
        private void InitializeComponent()
        {
            this.dvgODUSParameter = new DataGridViewEx();
            this.lbPath = new System.Windows.Forms.Label();
            this.txt_path = new System.Windows.Forms.TextBox();
            this.bntFind = new System.Windows.Forms.Button();
            this.bntImport = new System.Windows.Forms.Button();
            this.kbOK = new System.Windows.Forms.Button();
            this.kbCancel = new System.Windows.Forms.Button();
            this.bntDelete = new System.Windows.Forms.Button();
            this.progressBar_Import = new System.Windows.Forms.ProgressBar();
            this.lbPercent = new System.Windows.Forms.Label();
            this.ColID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColPicName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dvgODUSParameter)).BeginInit();
            this.SuspendLayout();
            // 
            // lblFormText
            // 
            this.lblFormText.Size = new System.Drawing.Size(106, 17);
            this.lblFormText.Text = "外机子模块配置";
            // 
            // dvgODUSParameter
            // 
            this.dvgODUSParameter.AllowUserToOrderColumns = true;
            this.dvgODUSParameter.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.dvgODUSParameter.BackgroundColor = System.Drawing.Color.White;
            this.dvgODUSParameter.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dvgODUSParameter.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColID,
            this.ColName,
            this.ColPicName});
            this.dvgODUSParameter.FileName = "";
            this.dvgODUSParameter.KeyFieldName = "ColID";
            this.dvgODUSParameter.Language = "lang-zh";
            this.dvgODUSParameter.Location = new System.Drawing.Point(7, 85);
            this.dvgODUSParameter.Name = "dvgODUSParameter";
            this.dvgODUSParameter.PagerSize = 0;
            this.dvgODUSParameter.RowTemplate.Height = 23;
            this.dvgODUSParameter.ShowCheckBox = true;
            this.dvgODUSParameter.ShowRowPost = true;
            this.dvgODUSParameter.Size = new System.Drawing.Size(542, 303);
            this.dvgODUSParameter.TabIndex = 9;
            // 
            // lbPath
            // 
            this.lbPath.AutoSize = true;
            this.lbPath.Location = new System.Drawing.Point(5, 36);
            this.lbPath.Name = "lbPath";
            this.lbPath.Size = new System.Drawing.Size(41, 12);
            this.lbPath.TabIndex = 10;
            this.lbPath.Text = "路径：";
            // 
            // txt_path
            // 
            this.txt_path.Location = new System.Drawing.Point(43, 32);
            this.txt_path.Name = "txt_path";
            this.txt_path.Size = new System.Drawing.Size(330, 21);
            this.txt_path.TabIndex = 11;
            // 
            // bntFind
            // 
            this.bntFind.Location = new System.Drawing.Point(395, 32);
            this.bntFind.Name = "bntFind";
            this.bntFind.Size = new System.Drawing.Size(75, 23);
            this.bntFind.TabIndex = 12;
            this.bntFind.Text = "浏览";
            this.bntFind.UseVisualStyleBackColor = true;
            this.bntFind.Click += new System.EventHandler(this.bntFind_Click);
            // 
            // bntImport
            // 
            this.bntImport.Location = new System.Drawing.Point(476, 32);
            this.bntImport.Name = "bntImport";
            this.bntImport.Size = new System.Drawing.Size(75, 23);
            this.bntImport.TabIndex = 13;
            this.bntImport.Text = "导入";
            this.bntImport.UseVisualStyleBackColor = true;
            this.bntImport.Click += new System.EventHandler(this.bntImport_Click);
            // 
            // kbOK
            // 
            this.kbOK.BackColor = System.Drawing.Color.Transparent;
            this.kbOK.BackgroundImage = global::GarsaLin.Properties.Resources.button;
            this.kbOK.FlatAppearance.BorderSize = 0;
            this.kbOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.kbOK.ForeColor = System.Drawing.Color.White;
            this.kbOK.Location = new System.Drawing.Point(338, 428);
            this.kbOK.Name = "kbOK";
            this.kbOK.Size = new System.Drawing.Size(99, 39);
            this.kbOK.TabIndex = 14;
            this.kbOK.Text = "保存";
            this.kbOK.UseVisualStyleBackColor = false;
            this.kbOK.Click += new System.EventHandler(this.kbOK_Click);
            // 
            // kbCancel
            // 
            this.kbCancel.BackColor = System.Drawing.Color.Transparent;
            this.kbCancel.BackgroundImage = global::GarsaLin.Properties.Resources.button;
            this.kbCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.kbCancel.FlatAppearance.BorderSize = 0;
            this.kbCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.kbCancel.ForeColor = System.Drawing.Color.White;
            this.kbCancel.Location = new System.Drawing.Point(457, 428);
            this.kbCancel.Name = "kbCancel";
            this.kbCancel.Size = new System.Drawing.Size(94, 39);
            this.kbCancel.TabIndex = 15;
            this.kbCancel.Text = "取消";
            this.kbCancel.UseVisualStyleBackColor = false;
            this.kbCancel.Click += new System.EventHandler(this.kbCancel_Click);
            // 
            // bntDelete
            // 
            this.bntDelete.BackColor = System.Drawing.Color.Transparent;
            this.bntDelete.BackgroundImage = global::GarsaLin.Properties.Resources.button;
            this.bntDelete.FlatAppearance.BorderSize = 0;
            this.bntDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bntDelete.ForeColor = System.Drawing.Color.White;
            this.bntDelete.Location = new System.Drawing.Point(208, 428);
            this.bntDelete.Name = "bntDelete";
            this.bntDelete.Size = new System.Drawing.Size(99, 39);
            this.bntDelete.TabIndex = 16;
            this.bntDelete.Text = "删除";
            this.bntDelete.UseVisualStyleBackColor = false;
            this.bntDelete.Click += new System.EventHandler(this.bntDelete_Click);
            // 
            // progressBar_Import
            // 
            this.progressBar_Import.Location = new System.Drawing.Point(7, 59);
            this.progressBar_Import.Name = "progressBar_Import";
            this.progressBar_Import.Size = new System.Drawing.Size(477, 23);
            this.progressBar_Import.TabIndex = 17;
            this.progressBar_Import.Visible = false;
            // 
            // lbPercent
            // 
            this.lbPercent.AutoSize = true;
            this.lbPercent.Location = new System.Drawing.Point(490, 65);
            this.lbPercent.Name = "lbPercent";
            this.lbPercent.Size = new System.Drawing.Size(0, 12);
            this.lbPercent.TabIndex = 18;
            // 
            // ColID
            // 
            this.ColID.DataPropertyName = "ID";
            this.ColID.HeaderText = "ID";
            this.ColID.Name = "ColID";
            this.ColID.Visible = false;
            // 
            // ColName
            // 
            this.ColName.DataPropertyName = "OdusName";
            this.ColName.HeaderText = "外机型号";
            this.ColName.Name = "ColName";
            // 
            // ColPicName
            // 
            this.ColPicName.DataPropertyName = "PictureName";
            this.ColPicName.HeaderText = "图片名称";
            this.ColPicName.Name = "ColPicName";
            this.ColPicName.Width = 150;
            // 
            // FrmodusImparameter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(571, 479);
            this.Controls.Add(this.lbPercent);
            this.Controls.Add(this.progressBar_Import);
            this.Controls.Add(this.bntDelete);
            this.Controls.Add(this.kbCancel);
            this.Controls.Add(this.kbOK);
            this.Controls.Add(this.bntImport);
            this.Controls.Add(this.bntFind);
            this.Controls.Add(this.txt_path);
            this.Controls.Add(this.lbPath);
            this.Controls.Add(this.dvgODUSParameter);
            this.Name = "FrmodusImparameter";
            this.Text = "FrmodusImparameter";
            this.Controls.SetChildIndex(this.dvgODUSParameter, 0);
            this.Controls.SetChildIndex(this.lbPath, 0);
            this.Controls.SetChildIndex(this.txt_path, 0);
            this.Controls.SetChildIndex(this.bntFind, 0);
            this.Controls.SetChildIndex(this.bntImport, 0);
            this.Controls.SetChildIndex(this.kbOK, 0);
            this.Controls.SetChildIndex(this.kbCancel, 0);
            this.Controls.SetChildIndex(this.bntDelete, 0);
            this.Controls.SetChildIndex(this.progressBar_Import, 0);
            this.Controls.SetChildIndex(this.lbPercent, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dvgODUSParameter)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
