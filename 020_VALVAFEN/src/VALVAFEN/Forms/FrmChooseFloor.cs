/*
 * Shows the project's floors in a checkbox grid and returns the ones the user ticks. The
 * constructor stores the project, and the grid is filled from AllFloor when the form is shown. On
 * OK, the grid's selected key strings are matched back to Floor objects and stored in ChooseFloor,
 * and the dialog closes with OK. Cancel closes it with Cancel.
 */
using VALVAFEN.ControlEx;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace VALVAFEN.Forms
{
    public class FrmChooseFloor : VALVAFEN.UIUtil.BaseForm
    {
        private List<VALVAFEN.Room.Floor> floorlist = new List<Room.Floor>();
       
        private VALVAFEN.Project.ProjectInfo curproject = null;
        /// <summary>
        /// Set only when OK finds at least one matching floor, so a caller must check DialogResult
        /// before reading it.
        /// </summary>
        public List<VALVAFEN.Room.Floor> ChooseFloor;//确定选择的楼层

        private Label lbltitle;
        private DataGridViewEx dvgFloor;
        public Button kbOK;
        public Button kbCancel;
        private DataGridViewTextBoxColumn Floorid;
        private DataGridViewTextBoxColumn ColName;
        private IContainer components = null;

        public FrmChooseFloor(VALVAFEN.Project.ProjectInfo project)
        {
            InitializeComponent();
            this.curproject = project;
        }

        private void InitDvgFloor()
        {
            List<VALVAFEN.Room.Floor> listfloor = this.curproject.AllFloor;
            DataTable dt = new DataTable();
            dt.Columns.Add(new DataColumn("Floorid"));
            dt.Columns.Add(new DataColumn("FloorName"));
            DataRow dr;
            foreach (VALVAFEN.Room.Floor fl in listfloor)
            {
                dr = dt.NewRow();
                // Ids are stored as text because the OK handler matches the grid's selected keys
                // against FloorId.ToString().
                dr["Floorid"] = fl.FloorId.ToString();
                dr["FloorName"] = fl.FloorName;
                dt.Rows.Add(dr);
            }
            this.dvgFloor.DataSource = dt;
        }

        private void FrmChooseFloor_Shown(object sender, EventArgs e)
        {
           
            InitDvgFloor();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                List<string> floorunidlist = new List<string>();
                // The grid's KeyFieldName is "Floorid", so each entry here is a floor id as text.
                floorunidlist = this.dvgFloor.SelectedVales;
                List<VALVAFEN.Room.Floor> chooseFloor = new List<Room.Floor>();
                if (floorunidlist.Count == 0)
                {
                    MessageBox.Show(Comm.Localization.GetShonMsg("29000"));
                    return;
                }
                // Every floor whose id text equals a selected key is added. If AllFloor holds two
                // floors with id 3, a selected "3" adds both.
                foreach (string sf in floorunidlist)
                {
                    foreach (VALVAFEN.Room.Floor f in this.curproject.AllFloor)
                    {
                        if (f.FloorId.ToString() == sf)
                        {
                            chooseFloor.Add(f);
                        }
                    }
                }
                // When no key matches any floor, the dialog stays open and shows no message.
                if (chooseFloor.Count != 0)
                {
                    this.ChooseFloor = chooseFloor; DialogResult = DialogResult.OK;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        private void bntCancel_Click(object sender, EventArgs e)
        {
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

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmChooseFloor));
            this.lbltitle = new Label();
            this.dvgFloor = new DataGridViewEx();
            this.kbOK = new Button();
            this.kbCancel = new Button();
            this.Floorid = new DataGridViewTextBoxColumn();
            this.ColName = new DataGridViewTextBoxColumn();
            ((ISupportInitialize)(this.dvgFloor)).BeginInit();
            this.SuspendLayout();
            // 
            // lbltitle
            // 
            this.lbltitle.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lbltitle.Location = new Point(11, 39);
            this.lbltitle.Margin = new Padding(2, 0, 2, 0);
            this.lbltitle.Name = "lbltitle";
            this.lbltitle.Size = new Size(269, 15);
            this.lbltitle.TabIndex = 9;
            this.lbltitle.Text = "系统列表：";
            // 
            // dvgFloor
            // 
            this.dvgFloor.AllowUserToAddRows = false;
            this.dvgFloor.AllowUserToDeleteRows = false;
            this.dvgFloor.AllowUserToOrderColumns = true;
            this.dvgFloor.BackgroundColor = Color.White;
            this.dvgFloor.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dvgFloor.Columns.AddRange(new DataGridViewColumn[] {
            this.Floorid,
            this.ColName});
            this.dvgFloor.FileName = null;
            this.dvgFloor.KeyFieldName = "Floorid";
            this.dvgFloor.Language = "lang-zh";
            this.dvgFloor.Location = new Point(11, 66);
            this.dvgFloor.Margin = new Padding(2);
            this.dvgFloor.Name = "dvgFloor";
            this.dvgFloor.PagerSize = 0;
            this.dvgFloor.RowTemplate.Height = 30;
            this.dvgFloor.ShowCheckBox = true;
            this.dvgFloor.ShowRowPost = true;
            this.dvgFloor.Size = new Size(273, 132);
            this.dvgFloor.TabIndex = 0;
            // 
            // kbOK
            // 
            this.kbOK.BackColor = Color.Transparent;
            this.kbOK.BackgroundImage = ((Image)(resources.GetObject("kbOK.BackgroundImage")));
            this.kbOK.BackgroundImageLayout = ImageLayout.Zoom;
            this.kbOK.FlatAppearance.BorderSize = 0;
            this.kbOK.FlatStyle = FlatStyle.Flat;
            this.kbOK.ForeColor = Color.White;
            this.kbOK.Location = new Point(82, 212);
            this.kbOK.Name = "kbOK";
            this.kbOK.Size = new Size(99, 39);
            this.kbOK.TabIndex = 1;
            this.kbOK.Text = "确定";
            this.kbOK.UseVisualStyleBackColor = false;
            this.kbOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // kbCancel
            // 
            this.kbCancel.BackColor = Color.Transparent;
            this.kbCancel.BackgroundImage = ((Image)(resources.GetObject("kbCancel.BackgroundImage")));
            this.kbCancel.BackgroundImageLayout = ImageLayout.Zoom;
            this.kbCancel.FlatAppearance.BorderSize = 0;
            this.kbCancel.FlatStyle = FlatStyle.Flat;
            this.kbCancel.ForeColor = Color.White;
            this.kbCancel.Location = new Point(181, 212);
            this.kbCancel.Name = "kbCancel";
            this.kbCancel.Size = new Size(99, 39);
            this.kbCancel.TabIndex = 2;
            this.kbCancel.Text = "取消";
            this.kbCancel.UseVisualStyleBackColor = false;
            this.kbCancel.Click += new EventHandler(this.bntCancel_Click);
            // 
            // Floorid
            // 
            this.Floorid.DataPropertyName = "Floorid";
            this.Floorid.HeaderText = "系统id";
            this.Floorid.Name = "Floorid";
            this.Floorid.Visible = false;
            // 
            // ColName
            // 
            this.ColName.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.ColName.DataPropertyName = "FloorName";
            this.ColName.HeaderText = "SystemName";
            this.ColName.Name = "ColName";
            this.ColName.ReadOnly = true;
            // 
            // FrmChooseFloor
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(295, 261);
            this.Controls.Add(this.kbCancel);
            this.Controls.Add(this.kbOK);
            this.Controls.Add(this.dvgFloor);
            this.Controls.Add(this.lbltitle);
            this.Margin = new Padding(2);
            this.Name = "FrmChooseFloor";
            this.Text = "FrmChooseFloor";
            this.Shown += new EventHandler(this.FrmChooseFloor_Shown);
            this.Controls.SetChildIndex(this.lbltitle, 0);
            this.Controls.SetChildIndex(this.dvgFloor, 0);
            this.Controls.SetChildIndex(this.kbOK, 0);
            this.Controls.SetChildIndex(this.kbCancel, 0);
            ((ISupportInitialize)(this.dvgFloor)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
