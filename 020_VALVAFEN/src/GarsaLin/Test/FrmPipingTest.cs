/*
 * Runs a test form with two tabs, both working on the first floor of View_Common.CurProjectInfo.
 * That project must be loaded before the form opens. The configuration tab lists the TestFunction
 * values for the floor's type and computes a value for each checked one. It saves these as
 * Root/Item elements, each holding Func (the integer enum value) and Value. The check tab reads a
 * file of that same shape through LoadConfig and shows each stored value next to a fresh
 * computation. The DataTable column names built here must match the DataPropertyName of the
 * designed grid columns, or the bound cells stay empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.IO;
using System.Xml.Linq;
using System.Xml;
using GarsaLin.Common;
using System.ComponentModel;
using System.Reflection;
using VALVAFEN.ModelView;
using VALVAFEN.Room;
using VALVAFEN.Project;

namespace GarsaLin.Test
{
    public class FrmPipingTest : Form
    {
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.Button btnCheck;
        private System.Windows.Forms.Button btnSelectProject;
        private System.Windows.Forms.TextBox txtProjectConfigPath;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Button btnOutput;
        private System.Windows.Forms.CheckedListBox FuncCheckListBox;
        private System.Windows.Forms.DataGridView dvgPipingTest;
        private System.Windows.Forms.DataGridView dvgSetting;
        private System.Windows.Forms.CheckBox cSelectAll;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColFuncDec;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColTrueValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColCalcValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColFunc;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColID;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColDec;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.ComponentModel.IContainer components = null;

        public FrmPipingTest()
        {
            InitializeComponent();
        }



        /// <summary>
        /// Both guards run before PipingCheck, which reads AllFloor[0] from the project without
        /// checking it.
        /// </summary>
        private void btnCheck_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtProjectConfigPath.Text))
            {
                MessageBox.Show("请先选择配置文件");
                return;
            }

            if (View_Common.CurProjectInfo == null)
            {
                MessageBox.Show("请先加载工程文件");
                return;
            }

            // The result columns carry the Chinese names set as DataPropertyName on ColFuncDec,
            // ColTrueValue, ColCalcValue and ColFunc, so binding puts each value in its designed
            // column.
            dvgPipingTest.DataSource = PipingTestHelper.PipingCheck(View_Common.CurProjectInfo,txtProjectConfigPath.Text);
        }

        private void btnSelectProject_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();

            dialog.Filter = "XML文件|*.xml";

            if (DialogResult.OK == dialog.ShowDialog())
            {
                txtProjectConfigPath.Text = dialog.FileName;
            }
        }

        /// <summary>
        /// Heat-pump water floors get the enum values of 50 and above, and all other floors get
        /// those below 50. With no project, the list holds a single message string, and ItemCheck
        /// ignores it because it is not a DataRowView.
        /// </summary>
        private void FrmPipingTest_Load(object sender, EventArgs e)
        {
            FuncCheckListBox.Items.Clear();
            if (View_Common.CurProjectInfo == null)
            {
                this.FuncCheckListBox.Items.Add("请先加载工程文件");
            }
            else
            {
                // Kept in the field so that ItemCheck can compute values without reading the
                // project again.
                floor = View_Common.CurProjectInfo.AllFloor[0];
                if (floor.IsHeatPump != (int)VALVAFEN.Common.FunType.HeatPumpWater)
                {
                    FuncCheckListBox.DataSource = PipingTestHelper.getFunc(false);
                    FuncCheckListBox.DisplayMember = "Dec";
                    FuncCheckListBox.ValueMember = "Value";
                }
                else {
                    FuncCheckListBox.DataSource = PipingTestHelper.getFunc(true);
                    FuncCheckListBox.DisplayMember = "Dec";
                    FuncCheckListBox.ValueMember = "Value";
                }
            }
        }

        private void FuncCheckListBox_SelectedValueChanged(object sender, EventArgs e)
        {

            var collecion = FuncCheckListBox.CheckedItems;


        }

        /// <summary>
        /// Stays null when no project was loaded; in that case no DataRowView item exists, so
        /// FuncCalc is never reached with it.
        /// </summary>
        private Floor floor = null;


        /// <summary>
        /// ItemCheck fires before the state changes, so CurrentValue is the old state. Checked
        /// means the user is unchecking, and the matching row is removed; any other state adds a
        /// row with its computed value. The settings table is created on the first check and then
        /// reused through dvgSetting.DataSource.
        /// </summary>
        private void FuncCheckListBox_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            var v = FuncCheckListBox.Items[e.Index] as DataRowView;
            if (v == null)
                return;

            var rowCurrent = v.Row;


            DataTable dt = dvgSetting.DataSource as DataTable;
            if (dt == null)
            {
                dt = new DataTable();
                dt.Columns.Add("ID");
                dt.Columns.Add("Dec");
                dt.Columns.Add("Func");
                dt.Columns.Add("CalcValue");
                // The key on ID lets Rows.Find locate a row by the enum value when its item is
                // unchecked.
                dt.PrimaryKey = new System.Data.DataColumn[] { dt.Columns["ID"] };
            }
            if (e.CurrentValue == CheckState.Checked)
            {
                var rowRemove = dt.Rows.Find(rowCurrent["Value"]);
                dt.Rows.Remove(rowRemove);
                dvgSetting.DataSource = dt;
            }
            else
            {
      
                var rowAdd = dt.NewRow();

                // Columns added without a type hold strings, so Value arrives as text such as "52"
                // and is parsed back to the enum here.
                TestFunction func = (TestFunction)Convert.ToInt32(rowCurrent["Value"]);

                rowAdd["ID"] = rowCurrent["Value"];
                rowAdd["Dec"] = rowCurrent["Dec"];
                rowAdd["Func"] = rowCurrent["Func"];
                // Computed once, when the item is checked; the later save writes this stored value
                // and does not recompute it.
                rowAdd["CalcValue"] = PipingTestHelper.FuncCalc(floor, func);
                dt.Rows.Add(rowAdd);
                dvgSetting.DataSource = dt;
            }
        }

        /// <summary>
        /// Each row becomes an Item whose Func is the ID (the enum integer) and whose Value is the
        /// computed value. An ID of "3" with a value of "7" is written as Item/Func=3, Value=7,
        /// which LoadConfig can read back as expected values.
        /// </summary>
        private void btnOutput_Click(object sender, EventArgs e)
        {
            DataTable dt = dvgSetting.DataSource as DataTable;

            // The table is null only until the first item is checked; once all items are unchecked
            // again, an empty Root is saved.
            if (dt == null)
            {
                MessageBox.Show("请先选择检查项！");
                return;
            }
 

            XElement xRoot = new XElement("Root");

            foreach (DataRow row in dt.Rows)
            {

                string func = row["ID"].ToString();
                string value = row["CalcValue"].ToString();

                XElement xItem = new XElement("Item");

                XElement xFunc = new XElement("Func", func);

                XElement xValue = new XElement("Value", value);
                
                xItem.Add(xFunc, xValue);

                xRoot.Add(xItem);
            }

            SaveFileDialog saveDialog = new SaveFileDialog();

            saveDialog.Filter = "XML文件|*.xml";
            string savePath = string.Empty;
            if (DialogResult.OK == saveDialog.ShowDialog())
            {
               savePath= saveDialog.FileName;
            }

            // Cancelling the dialog leaves the path empty, so no file is written.
            if (!string.IsNullOrEmpty(savePath))
                xRoot.Save(savePath);
        }

        /// <summary>
        /// SetItemChecked raises ItemCheck, so select-all and clear-all add or remove settings rows
        /// just as clicks do.
        /// </summary>
        private void cSelectAll_CheckedChanged(object sender, EventArgs e)
        {
            if (this.cSelectAll.Checked)
            {
                for (int n = 0; n < FuncCheckListBox.Items.Count; n++)
                {
                    FuncCheckListBox.SetItemChecked(n, true);
                }
            }
            else
            {
                for (int n = 0; n < FuncCheckListBox.Items.Count; n++)
                {
                    FuncCheckListBox.SetItemChecked(n, false);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: tab one holds the path box, buttons and result grid, and tab two holds
        /// the function list, settings grid and save button.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.dvgPipingTest = new System.Windows.Forms.DataGridView();
            this.btnCheck = new System.Windows.Forms.Button();
            this.btnSelectProject = new System.Windows.Forms.Button();
            this.txtProjectConfigPath = new System.Windows.Forms.TextBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.btnOutput = new System.Windows.Forms.Button();
            this.FuncCheckListBox = new System.Windows.Forms.CheckedListBox();
            this.dvgSetting = new System.Windows.Forms.DataGridView();
            this.cSelectAll = new System.Windows.Forms.CheckBox();
            this.ColFuncDec = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColTrueValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColCalcValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColFunc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColDec = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dvgPipingTest)).BeginInit();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dvgSetting)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(1114, 709);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.dvgPipingTest);
            this.tabPage1.Controls.Add(this.btnCheck);
            this.tabPage1.Controls.Add(this.btnSelectProject);
            this.tabPage1.Controls.Add(this.txtProjectConfigPath);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(1106, 683);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "管长验证";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // dvgPipingTest
            // 
            this.dvgPipingTest.AllowUserToAddRows = false;
            this.dvgPipingTest.BackgroundColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dvgPipingTest.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dvgPipingTest.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dvgPipingTest.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColFuncDec,
            this.ColTrueValue,
            this.ColCalcValue,
            this.ColFunc});
            this.dvgPipingTest.Location = new System.Drawing.Point(57, 57);
            this.dvgPipingTest.Name = "dvgPipingTest";
            this.dvgPipingTest.RowTemplate.Height = 23;
            this.dvgPipingTest.Size = new System.Drawing.Size(991, 602);
            this.dvgPipingTest.TabIndex = 5;
            // 
            // btnCheck
            // 
            this.btnCheck.Location = new System.Drawing.Point(973, 27);
            this.btnCheck.Name = "btnCheck";
            this.btnCheck.Size = new System.Drawing.Size(75, 23);
            this.btnCheck.TabIndex = 4;
            this.btnCheck.Text = "验证";
            this.btnCheck.UseVisualStyleBackColor = true;
            this.btnCheck.Click += new System.EventHandler(this.btnCheck_Click);
            // 
            // btnSelectProject
            // 
            this.btnSelectProject.Location = new System.Drawing.Point(57, 27);
            this.btnSelectProject.Name = "btnSelectProject";
            this.btnSelectProject.Size = new System.Drawing.Size(75, 23);
            this.btnSelectProject.TabIndex = 2;
            this.btnSelectProject.Text = "配置文件";
            this.btnSelectProject.UseVisualStyleBackColor = true;
            this.btnSelectProject.Click += new System.EventHandler(this.btnSelectProject_Click);
            // 
            // txtProjectConfigPath
            // 
            this.txtProjectConfigPath.Location = new System.Drawing.Point(138, 29);
            this.txtProjectConfigPath.Name = "txtProjectConfigPath";
            this.txtProjectConfigPath.Size = new System.Drawing.Size(829, 21);
            this.txtProjectConfigPath.TabIndex = 1;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.cSelectAll);
            this.tabPage2.Controls.Add(this.dvgSetting);
            this.tabPage2.Controls.Add(this.btnOutput);
            this.tabPage2.Controls.Add(this.FuncCheckListBox);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(1106, 683);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "配置";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // btnOutput
            // 
            this.btnOutput.Location = new System.Drawing.Point(962, 633);
            this.btnOutput.Name = "btnOutput";
            this.btnOutput.Size = new System.Drawing.Size(75, 23);
            this.btnOutput.TabIndex = 4;
            this.btnOutput.Text = "保存";
            this.btnOutput.UseVisualStyleBackColor = true;
            this.btnOutput.Click += new System.EventHandler(this.btnOutput_Click);
            // 
            // FuncCheckListBox
            // 
            this.FuncCheckListBox.CheckOnClick = true;
            this.FuncCheckListBox.FormattingEnabled = true;
            this.FuncCheckListBox.Location = new System.Drawing.Point(67, 35);
            this.FuncCheckListBox.Name = "FuncCheckListBox";
            this.FuncCheckListBox.Size = new System.Drawing.Size(970, 292);
            this.FuncCheckListBox.TabIndex = 0;
            this.FuncCheckListBox.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.FuncCheckListBox_ItemCheck);
            this.FuncCheckListBox.SelectedValueChanged += new System.EventHandler(this.FuncCheckListBox_SelectedValueChanged);
            // 
            // dvgSetting
            // 
            this.dvgSetting.AllowUserToAddRows = false;
            this.dvgSetting.BackgroundColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dvgSetting.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dvgSetting.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dvgSetting.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColID,
            this.ColDec,
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn2});
            this.dvgSetting.Location = new System.Drawing.Point(67, 334);
            this.dvgSetting.Name = "dvgSetting";
            this.dvgSetting.RowTemplate.Height = 23;
            this.dvgSetting.Size = new System.Drawing.Size(970, 293);
            this.dvgSetting.TabIndex = 5;
            // 
            // cSelectAll
            // 
            this.cSelectAll.AutoSize = true;
            this.cSelectAll.Location = new System.Drawing.Point(1044, 35);
            this.cSelectAll.Name = "cSelectAll";
            this.cSelectAll.Size = new System.Drawing.Size(48, 16);
            this.cSelectAll.TabIndex = 6;
            this.cSelectAll.Text = "全选";
            this.cSelectAll.UseVisualStyleBackColor = true;
            this.cSelectAll.CheckedChanged += new System.EventHandler(this.cSelectAll_CheckedChanged);
            // 
            // ColFuncDec
            // 
            this.ColFuncDec.DataPropertyName = "功能描述";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.ColFuncDec.DefaultCellStyle = dataGridViewCellStyle3;
            this.ColFuncDec.HeaderText = "功能描述";
            this.ColFuncDec.Name = "ColFuncDec";
            this.ColFuncDec.Width = 480;
            // 
            // ColTrueValue
            // 
            this.ColTrueValue.DataPropertyName = "正确值";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.ColTrueValue.DefaultCellStyle = dataGridViewCellStyle4;
            this.ColTrueValue.HeaderText = "正确值";
            this.ColTrueValue.Name = "ColTrueValue";
            // 
            // ColCalcValue
            // 
            this.ColCalcValue.DataPropertyName = "计算值";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.ColCalcValue.DefaultCellStyle = dataGridViewCellStyle5;
            this.ColCalcValue.HeaderText = "计算值";
            this.ColCalcValue.Name = "ColCalcValue";
            // 
            // ColFunc
            // 
            this.ColFunc.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ColFunc.DataPropertyName = "测试函数";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.ColFunc.DefaultCellStyle = dataGridViewCellStyle6;
            this.ColFunc.HeaderText = "测试函数";
            this.ColFunc.Name = "ColFunc";
            // 
            // ColID
            // 
            this.ColID.DataPropertyName = "ID";
            this.ColID.HeaderText = "ID";
            this.ColID.Name = "ColID";
            this.ColID.Visible = false;
            // 
            // ColDec
            // 
            this.ColDec.DataPropertyName = "Dec";
            this.ColDec.HeaderText = "功能描述";
            this.ColDec.Name = "ColDec";
            this.ColDec.Width = 480;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.DataPropertyName = "CalcValue";
            this.dataGridViewTextBoxColumn1.HeaderText = "计算值";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn2.DataPropertyName = "Func";
            this.dataGridViewTextBoxColumn2.HeaderText = "测试函数";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            // 
            // FrmPipingTest
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1114, 709);
            this.Controls.Add(this.tabControl1);
            this.Name = "FrmPipingTest";
            this.Text = "管长验证";
            this.Load += new System.EventHandler(this.FrmPipingTest_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dvgPipingTest)).EndInit();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dvgSetting)).EndInit();
            this.ResumeLayout(false);
        }
    }

    /// <summary>
    /// 管长验证帮助类
    /// </summary>
    public static class PipingTestHelper
    {

        /// <summary>
        /// 管长验证
        /// </summary>
        /// <param name="strCongfigPath">配置文件路径</param>
        public static DataTable PipingCheck(ProjectInfo proj,string strCongfigPath)
        {
            // The four column names are the DataPropertyName values of the result grid's columns.
            DataTable dtResult = new DataTable();
            dtResult.Columns.Add("功能描述");
            dtResult.Columns.Add("正确值");
            dtResult.Columns.Add("计算值");
            dtResult.Columns.Add("测试函数");

            // Null only when the file does not exist; the empty table with headers is then shown.
            List<TestConfig> listTestConfig = LoadConfig(strCongfigPath);

            if (null == listTestConfig)
                return dtResult;


            // Uses the same first floor as the configuration tab, so expected and computed values
            // refer to one floor.
            Floor floor = proj.AllFloor[0];

            foreach (TestConfig config in listTestConfig)
            {
                var rowAdd = dtResult.NewRow();

                rowAdd["功能描述"] = getRemark(config.Func);
                // The stored text is shown as it is; no comparison is made, and the two values sit
                // side by side in the grid.
                rowAdd["正确值"] = config.Value.ToString();
                rowAdd["测试函数"] = config.Func.ToString();
                rowAdd["计算值"] = FuncCalc(floor , config.Func);

                dtResult.Rows.Add(rowAdd);
            }

            return dtResult;
        }

        public static string FuncCalc(Floor floor,TestFunction Func)
        {
            // Both tabs compute through this one call, so a saved value and a later check use the
            // same calculation.
            return GarsaLin.Common.FloorCalculator.FuncCalc(floor, Func);
        }
          



        /// <summary>
        /// Splits the enum at 50: true keeps the values of 50 or more, false keeps those below. A
        /// member worth 52 appears only in the heat-pump water list. Value is stored as a string
        /// because the columns are untyped.
        /// </summary>
        public static DataTable getFunc(bool bHotWater)
        {
            DataTable dt = new DataTable();

            dt.Columns.Add("Dec");
            dt.Columns.Add("Value");
            dt.Columns.Add("Func");


            Type type = typeof(TestFunction);

            Array sss = Enum.GetValues(typeof(TestFunction));

            if (bHotWater)
            {
                foreach (var item in Enum.GetValues(typeof(TestFunction)))
                {
                    int iValue = (int)item;

                    if (iValue < 50)
                        continue;

                    var rowAdd = dt.NewRow();

                    rowAdd["Dec"] = getRemark((TestFunction)iValue);
                    rowAdd["Value"] = iValue;
                    rowAdd["Func"] = ((TestFunction)iValue).ToString();

                    dt.Rows.Add(rowAdd);
                }
            }
            else {
                foreach (var item in Enum.GetValues(typeof(TestFunction)))
                {
                    int iValue = (int)item;

                    if (iValue >= 50)
                        continue;

                    var rowAdd = dt.NewRow();

                    rowAdd["Dec"] = getRemark((TestFunction)iValue);
                    rowAdd["Value"] = iValue;
                    rowAdd["Func"] = ((TestFunction)iValue).ToString();

                    dt.Rows.Add(rowAdd);
                }
            }
            return dt;
        }

        /// <summary>
        /// Reads the DescriptionAttribute on the enum field of the same name and returns its text,
        /// or an empty string when the field has none.
        /// </summary>
        private static string getRemark(TestFunction func)
        {

            string remark = string.Empty;  

            Type type = typeof(TestFunction);

            FieldInfo field = type.GetField(func.ToString());

            Object[] objs = field.GetCustomAttributes(typeof(DescriptionAttribute), false);

            if(objs.Count()>0)
            {
                DescriptionAttribute dt = objs[0] as DescriptionAttribute;
                remark = dt.Description;
            }
            return remark;
        }

        /// <summary>
        /// Returns null when the file is missing; otherwise it returns one TestConfig per Item
        /// under Root, in document order.
        /// </summary>
        private static List<TestConfig> LoadConfig(string strCongfigPath)
        {
            List<TestConfig> listTestConfig = new List<TestConfig>();

            if (!File.Exists(strCongfigPath))
                return null;

            XDocument xdoc;
            XmlReaderSettings settings = new XmlReaderSettings();
            // With DTDs prohibited, a file containing a DOCTYPE makes Load throw an XmlException
            // instead of being read.
            settings.DtdProcessing = DtdProcessing.Prohibit;
            settings.XmlResolver = null;
            using (XmlReader reader = XmlReader.Create(strCongfigPath, settings))
            {
                xdoc = XDocument.Load(reader);
            }

            var root = xdoc.Element("Root");

            var xItems = root.Elements("Item");
            foreach (var item in xItems)
            {
               // Func must be the integer enum value written by btnOutput_Click; a non-numeric
               // value makes Convert.ToInt32 throw a FormatException.
               int iFunc = Convert.ToInt32(item.Element("Func").Value);

               string strValue = item.Element("Value").Value;

               TestConfig config = new TestConfig()
               {
                   Func = (TestFunction)iFunc,
                   Value = strValue
               };

               listTestConfig.Add(config);

            }

            return listTestConfig;
        }         



 
    }
}
