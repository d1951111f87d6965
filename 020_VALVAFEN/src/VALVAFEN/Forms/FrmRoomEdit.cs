/*
 * Edits room types in a grid: each room's cooling, heating and air-volume loads, maximum
 * indoor-unit capacity and sort order. The user can also delete selected rooms or replace every
 * room from a spreadsheet. BindData loads the rooms through RoomHelper, keeps an unedited copy in
 * dt_tmp and binds dt_Source to the grid. SaveData compares the changed rows in dt_Source with
 * that copy to decide whether each row is added or updated. An import reads the file through
 * NPOIHelper, and ImportToDB then deletes and reinserts all rooms inside one RoomHelper
 * transaction.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using VALVAFEN.Common;
using AlteVan;
using System.Data;


namespace VALVAFEN.Forms
{
    /// <summary>
    /// 房间信息编辑
    /// </summary>
    public class FrmRoomEdit : VALVAFEN.UIUtil.BaseForm
    {
        /// <summary>
        /// 临时表
        /// </summary>
        DataTable dt_tmp;

        /// <summary>
        /// 数据源表
        /// </summary>
        DataTable dt_Source;

        private System.Windows.Forms.Panel kryptonPanel;
        private VALVAFEN.ControlEx.DataGridViewEx dgvRooms;
        private System.Windows.Forms.Button btnimport;
        private System.Windows.Forms.Button bntFind;
        private System.Windows.Forms.TextBox txt_path;
        private System.Windows.Forms.Label lbpath;
        public System.Windows.Forms.Button btndelete;
        private System.Windows.Forms.Button kbCancel;
        private System.Windows.Forms.Button kbOK;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn dcColRoomTypeCN;
        private System.Windows.Forms.DataGridViewTextBoxColumn dcColRoomTypeEN;
        private System.Windows.Forms.DataGridViewTextBoxColumn dcColCool;
        private System.Windows.Forms.DataGridViewTextBoxColumn dcColheat;
        private System.Windows.Forms.DataGridViewTextBoxColumn dcColWind;
        private System.Windows.Forms.DataGridViewTextBoxColumn MaxLoad;
        private System.Windows.Forms.DataGridViewTextBoxColumn Sort;
        private System.Windows.Forms.DataGridViewTextBoxColumn dcColReMarkEN;
        private System.Windows.Forms.DataGridViewTextBoxColumn dcColReMarkCN;
        private System.ComponentModel.IContainer components = null;

        #region 构造方法

        public FrmRoomEdit()
        {
            InitializeComponent();
            // Loading waits for Shown, so the form is already on screen before BindData runs and
            // any load error appears over it.
            this.Shown += FrmRoomEdit_Shown;
            // Only the designer columns appear, each one filled through its DataPropertyName.
            this.dgvRooms.AutoGenerateColumns = false;
            // The empty handler swallows the grid's formatting and parsing errors, so the default
            // error dialog does not appear.
            dgvRooms.DataError += (sender, e) =>
                {
                };

        }

        /// <summary>
        /// 窗体显示事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmRoomEdit_Shown(object sender, EventArgs e)
        {
            BindData();
        }

        #endregion

        /// <summary>
        /// 绑定数据
        /// </summary>
        private void BindData()
        {
            try
            {
                dt_Source = RoomHelper.GetRoomDataTable();
                DataView dv = dt_Source.DefaultView;
                // Sorting the DefaultView leaves the table's row order as it is, and dv.Table is
                // the same table object. The rows still display ordered by SortNumber, because a
                // grid bound to a DataTable reads it through its DefaultView.
                dv.Sort = "SortNumber"; 
                dt_Source = dv.Table;
                // SELECT is added after loading, and the loop below ticks every row.
                dt_Source.Columns.Add("SELECT", typeof(bool));
                foreach (DataRow row in dt_Source.Rows)
                {
                    // default all selected.
                    row["SELECT"] = true;
                }

                // The copy is taken before any grid edit, so it lists exactly the IDs that came
                // from RoomHelper.
                dt_tmp = dt_Source.Copy();
                this.dgvRooms.DataSource = dt_Source;
                // This resets every row to Unchanged, so the SELECT writes are not counted.
                // GetChanges in SaveData then returns only rows the user edited after this point.
                dt_Source.AcceptChanges();                              
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

            // Both remark columns start hidden in the designer, and neither branch shows them.
            // English hides the Chinese type column, and any other language hides the English one.
            if (LocalSetting.SettingPar.Language == "lang-en".ToString())
            {
                this.dgvRooms.Columns["dcColRoomTypeCN"].Visible = false;
                this.dgvRooms.Columns["dcColReMarkCN"].Visible = false;
                this.dgvRooms.Columns["dcColReMarkEN"].Visible = false;
            }
            else
            {
                this.dgvRooms.Columns["dcColRoomTypeEN"].Visible = false;
                this.dgvRooms.Columns["dcColReMarkEN"].Visible = false;                
            }            
        }

        /// <summary>
        /// 保存数据
        /// </summary>
        /// <param name="tfDelete">是否删除数据</param>
        /// <returns>是否保存成功</returns>
        private bool SaveData(bool tfDelete)
        {
            try
            {
                bool result = true;
                // GetChanges returns null when nothing was edited. That case skips saving and sets
                // DialogResult to OK below.
                DataTable dt_changes = dt_Source.GetChanges();
                if (dt_changes != null)
                {
                    foreach (DataRow item in dt_changes.Rows)
                    {
                        // A changed row whose ID is missing from the dt_tmp snapshot counts as
                        // new. For example, ID 12 gives the filter ID = '12': no match sends the
                        // row to AddRoom, and a match sends it to UpdateRoom.
                        DataRow[] rs = dt_tmp.Select(string.Format("ID = '{0}'", item["ID"].ToString().Trim()));
                        if (rs.Length == 0)
                        {
                            int intRoomID = Utiltity.ConvertInt(item["RoomId"]);
                            // Wind load is passed before heat load, the same order ImportRoom
                            // receives them in.
                            result = RoomHelper.AddRoom(item["Type_Chinese"].ToString().Trim(),
                                item["CoolLoad"].ToString().Trim(),
                                item["WindLoad"].ToString().Trim(),
                                item["HeatLoad"].ToString().Trim(),
                                item["Comment_Chinese"].ToString().Trim(), intRoomID, Utiltity.ConvertInt(item["SortNumber"]),item["lang_id"].ToString().Trim(), 0);

                            if (result == false)
                                break;
                        }
                        else
                        {
                            // With tfDelete set, an existing row is updated only when its SELECT
                            // value reads "0". Otherwise every changed existing row is updated
                            // until one fails.
                            if (tfDelete)
                            {
                                if (item["SELECT"].ToString() == "0")
                                {
                                    result = RoomHelper.UpdateRoom(item);
                                    if (result == false)
                                    {
                                        break;
                                    }
                                }
                            }
                            else
                            {
                                result = RoomHelper.UpdateRoom(item);
                                if (result == false)
                                {
                                    break;
                                }
                            }
                        }
                    }

                    // AcceptChanges runs only when no call failed, so after a failure the edits
                    // stay pending and GetChanges returns them again on the next save.
                    if (result == false)
                    {
                        MessageBox.Show(Comm.Localization.GetShonMsg("18000"));
                    }
                    else
                    {
                        dt_Source.AcceptChanges();
                        MessageBox.Show(Comm.Localization.GetShonMsg("5003"));                        
                    }
                }
                else
                {
                    // With nothing to save, this ends a modal showing of the form and the method
                    // returns true.
                    DialogResult = DialogResult.OK;
                }

                return result;
            }
            catch (Exception)
            {
                MessageBox.Show(Comm.Localization.GetShonMsg("1032"));
                return false;
            }
        }

        /// <summary>
        /// 当单元格中的控件显示在单元格中时发生。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvRooms_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // Removing the handler before adding it keeps a single subscription. The grid can
            // reuse one editing control for later cells, and a bare += would attach the handler
            // again each time.
            e.Control.KeyPress -= new KeyPressEventHandler(TextBoxDec_KeyPress);
            e.Control.KeyPress += new KeyPressEventHandler(TextBoxDec_KeyPress);
        }

        /// <summary>
        ///  判断输入格式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TextBoxDec_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The indices follow the order in which InitializeComponent adds the columns: 3, 4, 5
            // and 7 are cooling, heating, air volume and sort. Dragging columns changes only
            // DisplayIndex, so these checks still match. Those columns accept only digits and
            // backspace (8).
            if (this.dgvRooms.CurrentCell.ColumnIndex == 3
                    || this.dgvRooms.CurrentCell.ColumnIndex == 4
                    || this.dgvRooms.CurrentCell.ColumnIndex == 5
                    || this.dgvRooms.CurrentCell.ColumnIndex == 7)
            {
                if (e.KeyChar != 8 && !Char.IsDigit(e.KeyChar))
                {
                    e.Handled = true;
                }
            }

            else if (this.dgvRooms.CurrentCell.ColumnIndex == 6)
            {
                // Column 6, maximum indoor-unit capacity, also accepts '.' and '-', so a value
                // like 12.5 can be typed.
                if (e.KeyChar != 8 && !Char.IsDigit(e.KeyChar) && e.KeyChar != '.'&&e.KeyChar!='-')
                    e.Handled = true;
            }
        }

        /// <summary>
        /// 浏览文件选择导入
        /// </summary>
        /// <param name="dt">数据表对应相应实体属性</param>
        /// <returns>成功或失败</returns>
        private bool ImportToDB(DataTable dt)
        {
            // Replaces all rooms with the spreadsheet rows, in one transaction that is rolled back
            // when an insert fails or throws. An empty table returns false before anything is deleted.
            try
            {             
                bool result = true;
                if (dt.Rows.Count == 0)
                {
                    return false;
                }
                RoomHelper.BeginTransaction();
                try
                {
                    // A sheet without a SortNumber column gets one, because the loop below writes
                    // each row's position into it.
                    if (!(dt.Columns.Contains("SortNumber")))
                    {
                        dt.Columns.Add("SortNumber", typeof(int));
                    }

                    // The loop covers every row, the last one included. Rows with an empty
                    // RoomId are skipped.
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        if (dt.Rows[i]["RoomId"].ToString() == string.Empty)
                        {
                            continue;
                        }

                        // Reading every named column before DeleteAll means a sheet that lacks one
                        // throws first. The inner catch rethrows, and the outer catch ends the
                        // transaction as failed.
                        int intRoomID = Utiltity.ConvertInt(dt.Rows[i]["RoomId"]);//房间ID
                        string cType = dt.Rows[i]["Type_Chinese"].ToString();//中文类型
                        string eType = dt.Rows[i]["Type_English"].ToString();//英文类型
                        string coolingLoad = dt.Rows[i]["CoolLoad"].ToString();//制冷负荷
                        string heatLoad = dt.Rows[i]["HeatLoad"].ToString();//制热负荷
                        string windLoad = dt.Rows[i]["WindLoad"].ToString();//风量负荷
                        string maxload = dt.Rows[i]["MaxLoad"].ToString();//最大内机容量

                        // The position counts skipped rows too. If the second of three rows has an
                        // empty RoomId, the other two get 1 and 3. Any SortNumber value already in
                        // the sheet is overwritten.
                        dt.Rows[i]["SortNumber"] = i + 1;      
                    }
                    
                        // Existing rooms are deleted only after every row has been read, and
                        // inside the transaction begun above.
                        RoomHelper.DeleteAll();
                }
                catch(Exception)
                {
                    throw;
                }
                for (int i = 0; i < dt.Rows.Count; i++)
                { 
                    if (dt.Rows[i]["RoomId"].ToString() == string.Empty)
                    {
                        continue;
                    }                   
                    int intRoomID = Utiltity.ConvertInt(dt.Rows[i]["RoomId"]);//房间ID
                    string cType = dt.Rows[i]["Type_Chinese"].ToString();//中文类型
                    string eType = dt.Rows[i]["Type_English"].ToString();//英文类型
                    string coolingLoad = dt.Rows[i]["CoolLoad"].ToString();//制冷负荷                   
                    string heatLoad = dt.Rows[i]["HeatLoad"].ToString();//制热负荷
                    string windLoad = dt.Rows[i]["WindLoad"].ToString();//风量负荷
                    // Every imported room gets "-" for the remark and for this argument, while the
                    // sheet's MaxLoad is passed separately.
                    string MaxLoadEmpty = "-";
                    string ReMarkEmpty = "-";
                    string maxload = dt.Rows[i]["MaxLoad"].ToString();//最大负荷
                    int intSortNumber = Utiltity.ConvertInt(dt.Rows[i]["SortNumber"]);

                    // A failed insert does not stop the loop, but the result becomes false and
                    // the whole import is rolled back.
                    if (!RoomHelper.ImportRoom(cType, eType, coolingLoad, windLoad, heatLoad, ReMarkEmpty, MaxLoadEmpty, maxload, intRoomID, intSortNumber, 0))
                    {
                        result = false;
                    }                        
                }
                RoomHelper.EndTransaction(result);
                return result;


            }
            catch
            {
                // Any exception ends the transaction as failed and then propagates to
                // btnimport_Click.
                RoomHelper.EndTransaction(false);
                throw;
            }
        }

        private void bntFind_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            // Several files can be picked, but FileName holds only the first one, so a single path
            // reaches the import.
            dlg.Multiselect = true;
            dlg.Title = Comm.Localization.GetShonMsg("18004");
            dlg.Filter = Comm.Localization.GetShonMsg("18005");

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                this.txt_path.Text = dlg.FileName;
            }
        }

        private void btnimport_Click(object sender, EventArgs e)
        {
            // txt_path is read-only, so it stays empty until a file has been picked with bntFind.
            if (this.txt_path.Text == "")
            {
                MessageBox.Show(Comm.Localization.GetShonMsg("18002"));
                return;
            }

            DataTable dt = new DataTable();
            DataTable dt2 = new DataTable();
            string filepath = this.txt_path.Text;

            try
            {              
                // The sheet's column names must match the fields ImportToDB reads. A null table
                // ends the import without a message.
                dt = GarsaLin.Common.NPOIHelper.Import(filepath);

                if (dt == null)
                {
                    return;
                }

                // A false result, from an empty sheet or a failed insert, shows nothing and leaves
                // the grid as loaded.
                if (ImportToDB(dt))
                {
                    BindData();
                    MessageBox.Show(Comm.Localization.GetShonMsg("18003"));
                }
            }
            catch (Exception)
            {
                // Any exception from reading or importing shows one generic message. ImportToDB has
                // rolled back its deletes and inserts, so the rooms stay as they were.
                MessageBox.Show(Comm.Localization.GetShonMsg("1095"));
                return;
            }
        }


        private void btndelete_Click(object sender, EventArgs e)
        {
            List<string> ltID = this.dgvRooms.SelectedVales;
            if (ltID.Count == 0)
            {
                System.Windows.Forms.MessageBox.Show(Comm.Localization.GetShonMsg("1099"));
                return;
            }
            DialogResult dr = System.Windows.Forms.MessageBox.Show(Comm.Localization.GetShonMsg("1098"),Comm.Localization.GetShonMsg("2000"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
            bool bResult = false;
            if (dr == DialogResult.OK)
            {
                try
                {
                    // Each ID is deleted by its own call. bResult keeps only the result of the
                    // last call, so the message reports how the last ID fared.
                    foreach (string i in ltID)
                    {
                        int id = Utiltity.ConvertInt(i);
                        bResult = RoomHelper.DeleteByID(id);
                    }
                    if (bResult)
                    {
                        System.Windows.Forms.MessageBox.Show(Comm.Localization.GetShonMsg("1030"));
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show(Comm.Localization.GetShonMsg("1031"));
                    }
                    // The grid reloads whether or not the deletions succeeded.
                    BindData();
                }
                catch (Exception ex)
                {
                    System.Windows.Forms.MessageBox.Show(ex.Message);
                }
            }
        }

        private void kbOK_Click(object sender, EventArgs e)
        {
            try
            {
                // SaveData(false) updates changed existing rows whatever their SELECT value. A
                // true result reloads the grid from the database, including the no-change case,
                // where DialogResult was already set to OK.
                if (SaveData(false))
                {
                    BindData();
                }
            }
            catch (Exception ex)
            {
                // Exceptions here are written to the system log only, not shown to the user.
                Logger.WriteSystemlog("frmRoomEdit-OK 方法有异常：" + ex.Message + Environment.NewLine + ex.StackTrace);
            }
        }

        private void kbCancel_Click(object sender, EventArgs e)
        {
            // Ends a modal showing of the form and leaves pending grid edits unsaved.
            DialogResult = DialogResult.Cancel;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// The order of Columns.AddRange fixes the ColumnIndex values checked in
        /// TextBoxDec_KeyPress. Both remark columns bind Comment_Chinese.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmRoomEdit));
            this.kbCancel = new System.Windows.Forms.Button();
            this.kbOK = new System.Windows.Forms.Button();
            this.kryptonPanel = new System.Windows.Forms.Panel();
            this.btndelete = new System.Windows.Forms.Button();
            this.bntFind = new System.Windows.Forms.Button();
            this.txt_path = new System.Windows.Forms.TextBox();
            this.lbpath = new System.Windows.Forms.Label();
            this.btnimport = new System.Windows.Forms.Button();
            this.dgvRooms = new VALVAFEN.ControlEx.DataGridViewEx();
            this.ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dcColRoomTypeCN = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dcColRoomTypeEN = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dcColCool = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dcColheat = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dcColWind = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MaxLoad = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Sort = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dcColReMarkEN = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dcColReMarkCN = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.kryptonPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRooms)).BeginInit();
            this.SuspendLayout();
            // 
            // kbCancel
            // 
            this.kbCancel.BackColor = System.Drawing.Color.Transparent;
            this.kbCancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("kbCancel.BackgroundImage")));
            this.kbCancel.FlatAppearance.BorderSize = 0;
            this.kbCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.kbCancel.ForeColor = System.Drawing.Color.White;
            this.kbCancel.Location = new System.Drawing.Point(642, 455);
            this.kbCancel.Name = "kbCancel";
            this.kbCancel.Size = new System.Drawing.Size(99, 39);
            this.kbCancel.TabIndex = 22;
            this.kbCancel.Text = "取消";
            this.kbCancel.UseVisualStyleBackColor = false;
            this.kbCancel.Click += new System.EventHandler(this.kbCancel_Click);
            // 
            // kbOK
            // 
            this.kbOK.BackColor = System.Drawing.Color.Transparent;
            this.kbOK.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("kbOK.BackgroundImage")));
            this.kbOK.FlatAppearance.BorderSize = 0;
            this.kbOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.kbOK.ForeColor = System.Drawing.Color.White;
            this.kbOK.Location = new System.Drawing.Point(537, 455);
            this.kbOK.Name = "kbOK";
            this.kbOK.Size = new System.Drawing.Size(99, 39);
            this.kbOK.TabIndex = 21;
            this.kbOK.Text = "确定";
            this.kbOK.UseVisualStyleBackColor = false;
            this.kbOK.Click += new System.EventHandler(this.kbOK_Click);
            // 
            // kryptonPanel
            // 
            this.kryptonPanel.Controls.Add(this.kbCancel);
            this.kryptonPanel.Controls.Add(this.kbOK);
            this.kryptonPanel.Controls.Add(this.btndelete);
            this.kryptonPanel.Controls.Add(this.bntFind);
            this.kryptonPanel.Controls.Add(this.txt_path);
            this.kryptonPanel.Controls.Add(this.lbpath);
            this.kryptonPanel.Controls.Add(this.btnimport);
            this.kryptonPanel.Controls.Add(this.dgvRooms);
            this.kryptonPanel.Location = new System.Drawing.Point(12, 32);
            this.kryptonPanel.Name = "kryptonPanel";
            this.kryptonPanel.Size = new System.Drawing.Size(778, 511);
            this.kryptonPanel.TabIndex = 0;
            // 
            // btndelete
            // 
            this.btndelete.BackColor = System.Drawing.Color.Transparent;
            this.btndelete.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btndelete.BackgroundImage")));
            this.btndelete.FlatAppearance.BorderSize = 0;
            this.btndelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btndelete.ForeColor = System.Drawing.Color.White;
            this.btndelete.Location = new System.Drawing.Point(432, 455);
            this.btndelete.Name = "btndelete";
            this.btndelete.Size = new System.Drawing.Size(99, 39);
            this.btndelete.TabIndex = 19;
            this.btndelete.Text = "删除";
            this.btndelete.UseVisualStyleBackColor = false;
            this.btndelete.Click += new System.EventHandler(this.btndelete_Click);
            // 
            // bntFind
            // 
            this.bntFind.Location = new System.Drawing.Point(539, 8);
            this.bntFind.Name = "bntFind";
            this.bntFind.Size = new System.Drawing.Size(64, 28);
            this.bntFind.TabIndex = 16;
            this.bntFind.Text = "浏览";
            this.bntFind.UseVisualStyleBackColor = true;
            this.bntFind.Click += new System.EventHandler(this.bntFind_Click);
            // 
            // txt_path
            // 
            this.txt_path.Location = new System.Drawing.Point(73, 13);
            this.txt_path.Name = "txt_path";
            this.txt_path.ReadOnly = true;
            this.txt_path.Size = new System.Drawing.Size(450, 21);
            this.txt_path.TabIndex = 15;
            // 
            // lbpath
            // 
            this.lbpath.AutoSize = true;
            this.lbpath.Location = new System.Drawing.Point(26, 16);
            this.lbpath.Name = "lbpath";
            this.lbpath.Size = new System.Drawing.Size(41, 12);
            this.lbpath.TabIndex = 14;
            this.lbpath.Text = "路径：";
            // 
            // btnimport
            // 
            this.btnimport.Location = new System.Drawing.Point(609, 8);
            this.btnimport.Name = "btnimport";
            this.btnimport.Size = new System.Drawing.Size(64, 28);
            this.btnimport.TabIndex = 13;
            this.btnimport.Text = "导入";
            this.btnimport.UseVisualStyleBackColor = true;
            this.btnimport.Click += new System.EventHandler(this.btnimport_Click);
            // 
            // dgvRooms
            // 
            this.dgvRooms.AllowUserToAddRows = false;
            this.dgvRooms.AllowUserToOrderColumns = true;
            this.dgvRooms.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.dgvRooms.BackgroundColor = System.Drawing.Color.LightGray;
            this.dgvRooms.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvRooms.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ID,
            this.dcColRoomTypeCN,
            this.dcColRoomTypeEN,
            this.dcColCool,
            this.dcColheat,
            this.dcColWind,
            this.MaxLoad,
            this.Sort,
            this.dcColReMarkEN,
            this.dcColReMarkCN});
            this.dgvRooms.FileName = null;
            this.dgvRooms.GridColor = System.Drawing.SystemColors.Control;
            this.dgvRooms.KeyFieldName = "ID";
            this.dgvRooms.Language = "lang-zh";
            this.dgvRooms.Location = new System.Drawing.Point(19, 42);
            this.dgvRooms.Name = "dgvRooms";
            this.dgvRooms.PagerSize = 0;
            this.dgvRooms.RowTemplate.Height = 23;
            this.dgvRooms.ShowCheckBox = true;
            this.dgvRooms.ShowRowPost = true;
            this.dgvRooms.Size = new System.Drawing.Size(734, 397);
            this.dgvRooms.TabIndex = 12;
            this.dgvRooms.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dgvRooms_EditingControlShowing);
            // 
            // ID
            // 
            this.ID.DataPropertyName = "ID";
            this.ID.HeaderText = "ID";
            this.ID.Name = "ID";
            this.ID.Visible = false;
            // 
            // dcColRoomTypeCN
            // 
            this.dcColRoomTypeCN.DataPropertyName = "Type_Chinese";
            this.dcColRoomTypeCN.HeaderText = "房间类型(中文)";
            this.dcColRoomTypeCN.Name = "dcColRoomTypeCN";
            this.dcColRoomTypeCN.Width = 113;
            // 
            // dcColRoomTypeEN
            // 
            this.dcColRoomTypeEN.DataPropertyName = "Type_English";
            this.dcColRoomTypeEN.HeaderText = "房间类型(英文)";
            this.dcColRoomTypeEN.Name = "dcColRoomTypeEN";
            // 
            // dcColCool
            // 
            this.dcColCool.DataPropertyName = "CoolLoad";
            this.dcColCool.HeaderText = "制冷(kW）";
            this.dcColCool.Name = "dcColCool";
            this.dcColCool.ToolTipText = "dcColCool";
            this.dcColCool.Width = 110;
            // 
            // dcColheat
            // 
            this.dcColheat.DataPropertyName = "HeatLoad";
            this.dcColheat.HeaderText = "制热(kW)";
            this.dcColheat.Name = "dcColheat";
            this.dcColheat.Width = 110;
            // 
            // dcColWind
            // 
            this.dcColWind.DataPropertyName = "WindLoad";
            this.dcColWind.HeaderText = "风量负荷";
            this.dcColWind.Name = "dcColWind";
            this.dcColWind.Width = 110;
            // 
            // MaxLoad
            // 
            this.MaxLoad.DataPropertyName = "MaxLoad";
            this.MaxLoad.HeaderText = "最大室内机容量";
            this.MaxLoad.Name = "MaxLoad";
            // 
            // Sort
            // 
            this.Sort.DataPropertyName = "SortNumber";
            this.Sort.HeaderText = "排序";
            this.Sort.Name = "Sort";
            // 
            // dcColReMarkEN
            // 
            this.dcColReMarkEN.DataPropertyName = "Comment_Chinese";
            this.dcColReMarkEN.HeaderText = "Remark";
            this.dcColReMarkEN.Name = "dcColReMarkEN";
            this.dcColReMarkEN.Visible = false;
            // 
            // dcColReMarkCN
            // 
            this.dcColReMarkCN.DataPropertyName = "Comment_Chinese";
            this.dcColReMarkCN.HeaderText = "Remark";
            this.dcColReMarkCN.Name = "dcColReMarkCN";
            this.dcColReMarkCN.Visible = false;
            // 
            // FrmRoomEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(795, 554);
            this.Controls.Add(this.kryptonPanel);
            this.Name = "FrmRoomEdit";
            this.Text = "FrmRoomEdit";
            this.Controls.SetChildIndex(this.kryptonPanel, 0);
            this.kryptonPanel.ResumeLayout(false);
            this.kryptonPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRooms)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
