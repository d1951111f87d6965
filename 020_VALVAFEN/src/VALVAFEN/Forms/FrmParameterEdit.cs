/*
 * Shows a dialog where the user picks a unit kind (indoor or outdoor), an area class and a series
 * from the database, then hands the picks back through public properties and saves them to
 * Xml\ImportConfig.xml. The constructor builds the controls, then InitConfig reads the saved
 * settings into the radio buttons, binds the series combo through InitCmb and restores the series
 * and remark. Switching the unit radio buttons rebinds the combo, and each new combo selection
 * rewrites the remark box. OK first writes the settings back to the XML file, then fills the
 * properties and sets DialogResult to OK. Two other buttons open separate configuration dialogs
 * modally.
 */
using System;
using System.Collections.Generic;
using AlteVan.db5DataSetTableAdapters;
using AlteVan;
using System.Xml;
using System.Xml.Linq;
using System.Windows.Forms;
using VALVAFEN.UIUtil;
using VALVAFEN.Common;
using System.Runtime.CompilerServices;
using System.ComponentModel;
using VALVAFEN.ControlEx;

namespace VALVAFEN.Forms
{
    /// <summary>
    /// Callers read untiType, seriName, AreaClass, ReMark, excelContent and IsOK after the dialog
    /// returns; kbOk_Click is the only method here that sets them.
    /// </summary>
    public class FrmParameterEdit : BaseForm
    {
        private System.Windows.Forms.Label lbsell;
        private System.Windows.Forms.Label lblmodel;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.RadioButton rad_insell;
        private System.Windows.Forms.RadioButton rad_outsell;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.RadioButton rad_idus;
        private System.Windows.Forms.RadioButton rad_odus;
        private System.Windows.Forms.Label lbseriName;
        private GarsaLin.UIUtil.ComboBoxExp cmb_seriName;
        private System.Windows.Forms.Label lbReMark;
        private TextBoxEx txt_ReMark;
        private System.Windows.Forms.Button kbCancel;
        private System.Windows.Forms.Button kbOk;
        private System.Windows.Forms.Label lbArea;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.RadioButton radOther;
        private System.Windows.Forms.RadioButton radNorth;
        private Button bntOdusConfig;
        private Button button1;
        private RadioButton radTaiWan;
        private IContainer components = null;

        /// <summary>
        /// Set by kbOk_Click to 0 when the indoor radio is checked and 1 otherwise.
        /// </summary>
        private int m_untiType;
        public int untiType
        {
            get { return m_untiType; }
            set { m_untiType = value; }
        }
        private string m_seriName;
        public string seriName
        {
            get { return m_seriName; }
            set { m_seriName = value; }

        }
        /// <summary>
        /// Holds "U", "T" or "R"; "T" can only come out when the indoor unit kind is chosen.
        /// </summary>
        private string m_AreaClass;
        public string AreaClass
        {
            get { return m_AreaClass; }
            set { m_AreaClass = value; }
        }

        private string m_ReMark;
        public string ReMark
        {
            get { return m_ReMark; }
            set { m_ReMark = value; }
        }

        /// <summary>
        /// Stays false unless OK was clicked, so a cancelled or closed dialog leaves it false.
        /// </summary>
        private bool m_IsOK;
        public bool IsOK
        {
            get { return m_IsOK; }
            set { m_IsOK = value; }
        }
        /// <summary>
        /// Gets the same combo SelectedValue as seriName.
        /// </summary>
        private string m_excelContent;
        public string excelContent
        {
            get { return m_excelContent; }
            set { m_excelContent = value; }
        }

        /// <summary>
        /// InitConfig must run after InitializeComponent because it sets the controls that call
        /// creates.
        /// </summary>
        public FrmParameterEdit()
        {
            InitializeComponent();
            InitConfig();
        }
        /// <summary>
        /// Rebinds cmb_seriName to the list for the checked unit kind. For outdoor, each row's
        /// Name_Chinese gets its voltage appended before binding: a row named "A" with voltage
        /// "220V" shows as "A  (220V)". For indoor, the display column depends on the language
        /// setting; for a language other than "lang-zh" or "lang-en", DisplayMember keeps whatever
        /// value it had.
        /// </summary>
        private void InitCmb()
        {
            if (rad_odus.Checked)
            {
                List<db5DataSet.OutdoorRow> _list = OutdoorHelper.GetOutdoorRowList();
                _list.ForEach((e) => { e.Name_Chinese += "  (" + e.Voltage + ")"; });
                cmb_seriName.DataSource = _list;
                cmb_seriName.DisplayMember = "Name_Chinese";
                cmb_seriName.ValueMember = "SeriesName";
            }
            else if (rad_idus.Checked)
            {
                cmb_seriName.DataSource = IndoorSerialManager.Getdata();
                if (LocalSetting.SettingPar.Language == "lang-zh")
                {
                    cmb_seriName.DisplayMember = "SubSerial";
                }
                else if (LocalSetting.SettingPar.Language == "lang-en")
                {
                    cmb_seriName.DisplayMember = "SubSerialEN";
                }
                cmb_seriName.ValueMember = "Serial";
            }
        }
        /// <summary>
        /// One Item entry from a series XML file, holding the texts of its keySerie, excelContent
        /// and notation child elements.
        /// </summary>
        private class SeriesName
        {
            private string _keySerie;

            public string keySerie
            {
                get { return _keySerie; }
                set { _keySerie = value; }
            }
            private string _excelContent;

            public string excelContent
            {
                get { return _excelContent; }
                set { _excelContent = value; }
            }
            private string _notation;

            public string notation
            {
                get { return _notation; }
                set { _notation = value; }
            }
        }
        /// <summary>
        /// Reads IDUSseriesName.xml when type is 0 and ODUSseriesName.xml for any other value,
        /// turning each Item element into a SeriesName.
        /// </summary>
        private List<SeriesName> lstData(int type)
        {
            List<SeriesName> list = new List<SeriesName>();
            try
            {
                string fileDir = "";
                if (type == 0)//IDUS
                {
                    fileDir = Application.StartupPath + "\\Xml\\IDUSseriesName.xml";
                }
                else
                {
                    fileDir = Application.StartupPath + "\\Xml\\ODUSseriesName.xml";
                }
                XmlDocument xmlDoc = new XmlDocument();
                // With no resolver, Load does not fetch external resources such as a DTD that the
                // file references.
                xmlDoc.XmlResolver = null;
                xmlDoc.Load(fileDir);
                XmlElement xmlEle = xmlDoc.DocumentElement;
                XmlNodeList itemList = xmlEle.GetElementsByTagName("Item");
                foreach (XmlNode xn in itemList)
                {
                    SeriesName _serie = new SeriesName();
                    XmlElement xe = (XmlElement)xn;
                    // An Item missing one of the three child elements gives a null here, and the
                    // next member access throws. The catch then shows the message and the method
                    // returns the items read so far.
                    _serie.keySerie = xe.GetElementsByTagName("keySerie")[0].InnerText;
                    _serie.excelContent = xe.GetElementsByTagName("excelContent")[0].InnerText;
                    _serie.notation = xe.GetElementsByTagName("notation")[0].InnerText;
                    list.Add(_serie);
                }
            }
            catch (Exception)
            {
                MessageBox.Show("xml文件出错");
            }
            return list;
        }

        /// <summary>
        /// Fills the read-only remark box from the selected row. Outdoor shows the row's Remark,
        /// and indoor shows the sub-serial name in the current language. A null selection, or a row
        /// of the other kind, clears the box; for indoor under any other language the box is left
        /// as it was.
        /// </summary>
        private void cmb_seriName_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.rad_odus.Checked)
            {
                db5DataSet.OutdoorRow row = cmb_seriName.SelectedItem as db5DataSet.OutdoorRow;
                if (row != null)
                {
                    this.txt_ReMark.Text = row.Remark;
                }
                else
                {
                    this.txt_ReMark.Text = string.Empty;
                }
            }
            else if (rad_idus.Checked)
            {
                db5DataSet.IndoorSerialRow row = cmb_seriName.SelectedItem as db5DataSet.IndoorSerialRow;
                if (row == null)
                {
                    this.txt_ReMark.Text = string.Empty;
                }
                else if (LocalSetting.SettingPar.Language == "lang-zh")
                {
                    this.txt_ReMark.Text = row.SubSerial;
                }
                else if (LocalSetting.SettingPar.Language == "lang-en")
                {
                    this.txt_ReMark.Text = row.SubSerialEN;
                }
            }
        }

        /// <summary>
        /// CheckedChanged fires on both the button being checked and the one being unchecked. The
        /// Checked test makes InitCmb run once per switch.
        /// </summary>
        private void rad_odus_CheckedChanged(object sender, EventArgs e)
        {
            if (rad_odus.Checked)
            {
                InitCmb();
            }
        }

        private void rad_idus_CheckedChanged(object sender, EventArgs e)
        {
            if (rad_idus.Checked)
            {
                InitCmb();
            }
        }

        private void kbCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// WriteConfig runs first, and any error there only shows a message, so the properties are
        /// still filled and the dialog still returns OK. Outdoor has no "T": with outdoor and the
        /// Taiwan radio checked, AreaClass becomes "R".
        /// </summary>
        private void kbOk_Click(object sender, EventArgs e)
        {
            WriteConfig();
            if (rad_idus.Checked)
            {
                untiType = 0;
                if (radNorth.Checked)
                {
                    AreaClass = "U";
                }
                else if (radTaiWan.Checked)
                {
                    AreaClass = "T";
                }
                else
                {
                    AreaClass = "R";
                }
            }
            else
            {
                untiType = 1;
                if (radNorth.Checked)
                {
                    AreaClass = "U";
                }
                else
                {
                    AreaClass = "R";
                }
            }
            // Convert.ToString turns a null SelectedValue into an empty string rather than
            // throwing.
            seriName = Convert.ToString(cmb_seriName.SelectedValue);
            ReMark = this.txt_ReMark.Text;
            excelContent = Convert.ToString(cmb_seriName.SelectedValue);
            IsOK = true;
            this.DialogResult = DialogResult.OK;
        }
        /// <summary>
        /// Expects a root element "item" with Sales, UnitType, Area, SeriesName and ReMarks
        /// children. If any of them is missing, the exception skips every later step and shows the
        /// message. If the file says "odus", rad_odus is usually already checked, so no
        /// CheckedChanged fires, and the explicit InitCmb call below is what binds the combo.
        /// </summary>
        private void InitConfig()
        {
            try
            {
                string fileDir = Application.StartupPath + "\\Xml\\ImportConfig.xml";
                XDocument xml = XDocument.Load(fileDir);
                XElement rows = xml.Element("item");

                if (rows.Element("Sales").Value == "out")
                {
                    rad_outsell.Checked = true;
                    rad_insell.Checked = false;
                }
                else
                {
                    rad_outsell.Checked = false;
                    rad_insell.Checked = true;
                }
                if (rows.Element("UnitType").Value == "odus")
                {
                    rad_odus.Checked = true;
                    rad_idus.Checked = false;
                }
                else
                {
                    rad_odus.Checked = false;
                    rad_idus.Checked = true;
                }
                if (rows.Element("Area").Value == "U")
                {
                    radNorth.Checked = true;
                    radTaiWan.Checked = false;
                    radOther.Checked = false;
                }
                else if (rows.Element("Area").Value == "T")
                {
                    radNorth.Checked = false;
                    radTaiWan.Checked = true;
                    radOther.Checked = false;
                }
                else
                {
                    radNorth.Checked = false;
                    radTaiWan.Checked = false;
                    radOther.Checked = true;
                }
                // Binding has to come after the unit radio is set, so that the saved series value
                // is looked up in the matching list.
                InitCmb();
                if (rows.Element("SeriesName").Value != string.Empty)
                {
                    cmb_seriName.SelectedValue = rows.Element("SeriesName").Value;
                }
                // Restoring the remark must come after setting SelectedValue, because the
                // selection handler overwrites txt_ReMark.
                if (rows.Element("ReMarks").Value != string.Empty)
                {
                    txt_ReMark.Text = rows.Element("ReMarks").Value;
                }
            }
            catch (Exception)
            {
                MessageBox.Show("读取配置文件出错！");
            }
        }

        /// <summary>
        /// Loads the existing file and overwrites only its five setting elements, keeping the rest
        /// of the document when saving. Area for outdoor is only "U" or "R". For indoor it follows
        /// the checked area radio and stays "R" if none is checked.
        /// </summary>
        private void WriteConfig()
        {
            try
            {
                string fileDir = Application.StartupPath + "\\Xml\\ImportConfig.xml";
                XDocument doc = XDocument.Load(fileDir);
                XElement rows = doc.Element("item");
                string Sales = rad_outsell.Checked ? "out" : "in";
                string UnitType = rad_odus.Checked ? "odus" : "idus";
                string Area = "R";
                if (rad_odus.Checked)
                {
                    Area = radNorth.Checked ? "U" : "R";
                }
                else
                {
                    if (radNorth.Checked)
                    {
                        Area = "U";
                    }
                    else if (radOther.Checked)
                    {
                        Area = "R";
                    }
                    else if (radTaiWan.Checked)
                    {
                        Area = "T";
                    }
                }

                // With nothing selected, SelectedValue is null and this call throws. The catch
                // then shows the message, and the file is not saved.
                string SeriesName = cmb_seriName.SelectedValue.ToString();
                string ReMark = this.txt_ReMark.Text;
                rows.Element("Sales").SetValue(Sales);
                rows.Element("UnitType").SetValue(UnitType);
                rows.Element("Area").SetValue(Area);
                rows.Element("SeriesName").SetValue(SeriesName);
                rows.Element("ReMarks").SetValue(ReMark);
                doc.Save(fileDir);
            }
            catch (Exception _e)
            {
                MessageBox.Show("保存常用设置出错！" + _e.Message);
            }
        }

        /// <summary>
        /// Opens the indoor or the outdoor parameter dialog modally, depending on the unit radio.
        /// </summary>
        private void bntOdusConfig_Click(object sender, EventArgs e)
        {
            if (rad_idus.Checked)
            {
                FrmidusImparameter idusForm = new FrmidusImparameter();
                idusForm.ShowDialog();
            }
            else
            {
                FrmodusImparameter odusForm = new FrmodusImparameter();
                odusForm.ShowDialog();
            }
        }

        /// <summary>
        /// Opens FrmXmlConfig modally; the button's caption is "Excel行号配置".
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            FrmXmlConfig xmlConfig = new FrmXmlConfig();
            xmlConfig.ShowDialog();

        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.lbsell = new System.Windows.Forms.Label();
            this.lblmodel = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.rad_insell = new System.Windows.Forms.RadioButton();
            this.rad_outsell = new System.Windows.Forms.RadioButton();
            this.panel3 = new System.Windows.Forms.Panel();
            this.rad_idus = new System.Windows.Forms.RadioButton();
            this.rad_odus = new System.Windows.Forms.RadioButton();
            this.lbseriName = new System.Windows.Forms.Label();
            this.cmb_seriName = new GarsaLin.UIUtil.ComboBoxExp();
            this.lbReMark = new System.Windows.Forms.Label();
            this.txt_ReMark = new VALVAFEN.ControlEx.TextBoxEx();
            this.kbCancel = new System.Windows.Forms.Button();
            this.kbOk = new System.Windows.Forms.Button();
            this.lbArea = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.radTaiWan = new System.Windows.Forms.RadioButton();
            this.radOther = new System.Windows.Forms.RadioButton();
            this.radNorth = new System.Windows.Forms.RadioButton();
            this.bntOdusConfig = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbsell
            // 
            this.lbsell.AutoSize = true;
            this.lbsell.Location = new System.Drawing.Point(14, 8);
            this.lbsell.Name = "lbsell";
            this.lbsell.Size = new System.Drawing.Size(29, 12);
            this.lbsell.TabIndex = 10;
            this.lbsell.Text = "销售";
            // 
            // lblmodel
            // 
            this.lblmodel.AutoSize = true;
            this.lblmodel.Location = new System.Drawing.Point(29, 30);
            this.lblmodel.Name = "lblmodel";
            this.lblmodel.Size = new System.Drawing.Size(29, 12);
            this.lblmodel.TabIndex = 11;
            this.lblmodel.Text = "机型";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.rad_insell);
            this.panel2.Controls.Add(this.rad_outsell);
            this.panel2.Controls.Add(this.lbsell);
            this.panel2.Location = new System.Drawing.Point(370, 269);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(81, 89);
            this.panel2.TabIndex = 13;
            this.panel2.Visible = false;
            // 
            // rad_insell
            // 
            this.rad_insell.AutoSize = true;
            this.rad_insell.Location = new System.Drawing.Point(5, 49);
            this.rad_insell.Name = "rad_insell";
            this.rad_insell.Size = new System.Drawing.Size(71, 16);
            this.rad_insell.TabIndex = 2;
            this.rad_insell.Text = "商用内销";
            this.rad_insell.UseVisualStyleBackColor = true;
            this.rad_insell.Visible = false;
            // 
            // rad_outsell
            // 
            this.rad_outsell.AutoSize = true;
            this.rad_outsell.Checked = true;
            this.rad_outsell.Location = new System.Drawing.Point(5, 27);
            this.rad_outsell.Name = "rad_outsell";
            this.rad_outsell.Size = new System.Drawing.Size(71, 16);
            this.rad_outsell.TabIndex = 1;
            this.rad_outsell.TabStop = true;
            this.rad_outsell.Text = "商用外销";
            this.rad_outsell.UseVisualStyleBackColor = true;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.rad_idus);
            this.panel3.Controls.Add(this.rad_odus);
            this.panel3.Location = new System.Drawing.Point(31, 45);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(124, 79);
            this.panel3.TabIndex = 14;
            // 
            // rad_idus
            // 
            this.rad_idus.AutoSize = true;
            this.rad_idus.Location = new System.Drawing.Point(22, 49);
            this.rad_idus.Name = "rad_idus";
            this.rad_idus.Size = new System.Drawing.Size(59, 16);
            this.rad_idus.TabIndex = 3;
            this.rad_idus.Text = "室内机";
            this.rad_idus.UseVisualStyleBackColor = true;
            this.rad_idus.CheckedChanged += new System.EventHandler(this.rad_idus_CheckedChanged);
            // 
            // rad_odus
            // 
            this.rad_odus.AutoSize = true;
            this.rad_odus.Checked = true;
            this.rad_odus.Location = new System.Drawing.Point(22, 12);
            this.rad_odus.Name = "rad_odus";
            this.rad_odus.Size = new System.Drawing.Size(59, 16);
            this.rad_odus.TabIndex = 2;
            this.rad_odus.TabStop = true;
            this.rad_odus.Text = "室外机";
            this.rad_odus.UseVisualStyleBackColor = true;
            this.rad_odus.CheckedChanged += new System.EventHandler(this.rad_odus_CheckedChanged);
            // 
            // lbseriName
            // 
            this.lbseriName.AutoSize = true;
            this.lbseriName.Location = new System.Drawing.Point(30, 189);
            this.lbseriName.Name = "lbseriName";
            this.lbseriName.Size = new System.Drawing.Size(101, 12);
            this.lbseriName.TabIndex = 15;
            this.lbseriName.Text = "数据库中系列名：";
            // 
            // cmb_seriName
            // 
            this.cmb_seriName.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmb_seriName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_seriName.FormattingEnabled = true;
            this.cmb_seriName.Items.AddRange(new object[] {
            "",
            "",
            "",
            "",
            "",
            ""});
            this.cmb_seriName.Location = new System.Drawing.Point(31, 222);
            this.cmb_seriName.Name = "cmb_seriName";
            this.cmb_seriName.Size = new System.Drawing.Size(333, 20);
            this.cmb_seriName.TabIndex = 16;
            this.cmb_seriName.SelectedIndexChanged += new System.EventHandler(this.cmb_seriName_SelectedIndexChanged);
            // 
            // lbReMark
            // 
            this.lbReMark.AutoSize = true;
            this.lbReMark.Location = new System.Drawing.Point(30, 245);
            this.lbReMark.Name = "lbReMark";
            this.lbReMark.Size = new System.Drawing.Size(41, 12);
            this.lbReMark.TabIndex = 17;
            this.lbReMark.Text = "说明：";
            // 
            // txt_ReMark
            // 
            this.txt_ReMark.IntPlace = 4;
            this.txt_ReMark.Location = new System.Drawing.Point(31, 269);
            this.txt_ReMark.MaxLength = 8;
            this.txt_ReMark.Multiline = true;
            this.txt_ReMark.Name = "txt_ReMark";
            this.txt_ReMark.Place = VALVAFEN.ControlEx.Places.Middle;
            this.txt_ReMark.ReadOnly = true;
            this.txt_ReMark.Size = new System.Drawing.Size(333, 89);
            this.txt_ReMark.TabIndex = 18;
            this.txt_ReMark.Type = VALVAFEN.ControlEx.AllowType.All;
            // 
            // kbCancel
            // 
            this.kbCancel.Location = new System.Drawing.Point(303, 393);
            this.kbCancel.Name = "kbCancel";
            this.kbCancel.Size = new System.Drawing.Size(75, 23);
            this.kbCancel.TabIndex = 22;
            this.kbCancel.Text = "取消";
            this.kbCancel.UseVisualStyleBackColor = true;
            this.kbCancel.Click += new System.EventHandler(this.kbCancel_Click);
            // 
            // kbOk
            // 
            this.kbOk.Location = new System.Drawing.Point(208, 393);
            this.kbOk.Name = "kbOk";
            this.kbOk.Size = new System.Drawing.Size(75, 23);
            this.kbOk.TabIndex = 23;
            this.kbOk.Text = "确定";
            this.kbOk.UseVisualStyleBackColor = true;
            this.kbOk.Click += new System.EventHandler(this.kbOk_Click);
            // 
            // lbArea
            // 
            this.lbArea.AutoSize = true;
            this.lbArea.Location = new System.Drawing.Point(236, 30);
            this.lbArea.Name = "lbArea";
            this.lbArea.Size = new System.Drawing.Size(29, 12);
            this.lbArea.TabIndex = 24;
            this.lbArea.Text = "类型";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.radTaiWan);
            this.panel1.Controls.Add(this.radOther);
            this.panel1.Controls.Add(this.radNorth);
            this.panel1.Location = new System.Drawing.Point(238, 45);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(114, 79);
            this.panel1.TabIndex = 25;
            // 
            // radTaiWan
            // 
            this.radTaiWan.AutoSize = true;
            this.radTaiWan.Location = new System.Drawing.Point(22, 34);
            this.radTaiWan.Name = "radTaiWan";
            this.radTaiWan.Size = new System.Drawing.Size(65, 16);
            this.radTaiWan.TabIndex = 4;
            this.radTaiWan.Text = "台湾(T)";
            this.radTaiWan.UseVisualStyleBackColor = true;
            // 
            // radOther
            // 
            this.radOther.AutoSize = true;
            this.radOther.Location = new System.Drawing.Point(22, 59);
            this.radOther.Name = "radOther";
            this.radOther.Size = new System.Drawing.Size(89, 16);
            this.radOther.TabIndex = 3;
            this.radOther.Text = "其他地区(R)";
            this.radOther.UseVisualStyleBackColor = true;
            // 
            // radNorth
            // 
            this.radNorth.AutoSize = true;
            this.radNorth.Checked = true;
            this.radNorth.Location = new System.Drawing.Point(22, 9);
            this.radNorth.Name = "radNorth";
            this.radNorth.Size = new System.Drawing.Size(65, 16);
            this.radNorth.TabIndex = 2;
            this.radNorth.TabStop = true;
            this.radNorth.Text = "北美(U)";
            this.radNorth.UseVisualStyleBackColor = true;
            // 
            // bntOdusConfig
            // 
            this.bntOdusConfig.Location = new System.Drawing.Point(117, 393);
            this.bntOdusConfig.Name = "bntOdusConfig";
            this.bntOdusConfig.Size = new System.Drawing.Size(75, 23);
            this.bntOdusConfig.TabIndex = 26;
            this.bntOdusConfig.Text = "配置图片";
            this.bntOdusConfig.UseVisualStyleBackColor = true;
            this.bntOdusConfig.Click += new System.EventHandler(this.bntOdusConfig_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(25, 393);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 27;
            this.button1.Text = "Excel行号配置";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // FrmParameterEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(456, 443);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.bntOdusConfig);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.lbArea);
            this.Controls.Add(this.kbOk);
            this.Controls.Add(this.kbCancel);
            this.Controls.Add(this.txt_ReMark);
            this.Controls.Add(this.lbReMark);
            this.Controls.Add(this.cmb_seriName);
            this.Controls.Add(this.lbseriName);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.lblmodel);
            this.Name = "FrmParameterEdit";
            this.Text = "FrmParameterEdit";
            this.Controls.SetChildIndex(this.lblmodel, 0);
            this.Controls.SetChildIndex(this.panel2, 0);
            this.Controls.SetChildIndex(this.panel3, 0);
            this.Controls.SetChildIndex(this.lbseriName, 0);
            this.Controls.SetChildIndex(this.cmb_seriName, 0);
            this.Controls.SetChildIndex(this.lbReMark, 0);
            this.Controls.SetChildIndex(this.txt_ReMark, 0);
            this.Controls.SetChildIndex(this.kbCancel, 0);
            this.Controls.SetChildIndex(this.kbOk, 0);
            this.Controls.SetChildIndex(this.lbArea, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.Controls.SetChildIndex(this.bntOdusConfig, 0);
            this.Controls.SetChildIndex(this.button1, 0);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
