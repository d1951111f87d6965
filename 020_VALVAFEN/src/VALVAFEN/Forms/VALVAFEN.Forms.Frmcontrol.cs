/*
 * Lets the user pick controllers for a unit and returns the choice to the caller through public
 * properties. For Type 1 to 3, Load first labels the form and fills all four name combos from the
 * accessory row that matches IdusName. It then parses OldStringName into up to four name/count
 * rows. For Type 4, Load fills one combo with central-controller names, and picking a name loads
 * that name's models into cobcontralModel. OK writes either ControlName/Num or
 * control/controlModel and sets DialogResult. Type, OldStringName and IdusName are fixed in the
 * constructor and read by Load, the selection handler and OK.
 */
using VALVAFEN.ControlEx;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using AlteVan;
using VALVAFEN.Comm;
using VALVAFEN.Common;

namespace VALVAFEN.Forms
{
    /// <summary>
    /// UI控制类
    /// </summary>
    public class Frmcontrol : VALVAFEN.UIUtil.MyForm
    {
        #region 字段

        /// <summary>
        /// 1遥控器 2线控器 3接口盒
        /// </summary>
        private int Type;

        /// <summary>
        /// 老字符串
        /// </summary>
        private string OldStringName;

        /// <summary>
        /// 机组名
        /// </summary>
        private string IdusName;

        /// <summary>
        /// Reset to true for each parsed entry in Load. Whichever slot takes the entry sets it to
        /// false, so each entry fills at most one of the four rows.
        /// </summary>
        private bool isNull = true;

        private System.ComponentModel.IContainer components = null;

        #endregion 字段

        #region 属性

        /// <summary>
        /// Count of controllers already used elsewhere. CheckCtrlCount adds it to the first two
        /// count boxes and rejects a total above 2.
        /// </summary>
        public int CtrlCount { get; set; } = 0;

        /// <summary>
        /// ControlName and Num are written by OK for Type 1 to 3. Each holds the four rows' values
        /// joined with ';'.
        /// </summary>
        public string ControlName { get; set; }
        public string Num { get; set; }
        /// <summary>
        /// control and controlModel are written by OK only for Type 4: the chosen
        /// central-controller name and the model combo's text.
        /// </summary>
        public string control { get; set; }
        public string controlModel { get; set; }

        #endregion 属性

        #region 构造

        /// <summary>
        /// InitializeComponent runs first so the controls exist. The arguments are only stored
        /// here; no data is loaded until the Load event. Type 4 selects the central-controller
        /// mode.
        /// </summary>
        public Frmcontrol(string OldStr, string idusName, int type, int ctrlCount = 0)
        {
            InitializeComponent();
            Type = type;
            OldStringName = OldStr;
            IdusName = idusName;
            CtrlCount = ctrlCount;
        }

        #endregion 构造

        #region 方法

        private void Frmcontrol_Load(object sender, EventArgs e)
        {
            // Any Type other than 4 is handled as a counted controller list, so the combos are
            // filled by InitData before the old string is parsed into them.
            if (Type != 4)
            {
                InitData(Type);

                // Both ';' and ',' separate entries, and empty pieces are dropped. For example,
                // "Wired x 1;;Remote x 2" yields the two entries "Wired x 1" and "Remote x 2".
                string[] str = OldStringName.Split(new char[] { ';', ',' }, StringSplitOptions.RemoveEmptyEntries);
                string colorRemark;
                string colorNum;
                string colorRemark1;
                string colorNum1;
                string colorRemark2;
                string colorNum2;
                string colorRemark3;
                string colorNum3;

                foreach (var item in str)
                {
                    // Each entry goes into the first of the four slots whose name is still empty.
                    // Once all four slots hold a name, further entries are ignored.
                    isNull = true;
                    // Only an entry holding 'x' is treated as "name x count". An entry without 'x'
                    // is skipped. If nothing follows the last 'x', the count is left empty.
                    if (cmb_Telecontroller.Text == "" && item.Contains('x') && isNull) //Contains('x')是否是带数量的控制器
                    {
                        // The entry is cut at its last 'x', so a name that itself contains an 'x'
                        // is kept whole.
                        colorRemark = item.Substring(0, item.LastIndexOf('x')).Trim();
                        // Worked example: "Wired x 1" is cut at its last 'x', giving the name
                        // "Wired" and the count "1". Only a lowercase 'x' is recognised.
                        colorNum = item.Substring(item.LastIndexOf('x') + 1).Trim();

                        //绑定第一个控制器
                        cmb_Telecontroller.Text = colorRemark;
                        // If the name matches a listed item, selecting it fires
                        // SelectedIndexChanged, which writes "0" or "1" into the count box.
                        // Assigning the parsed count afterwards keeps the stored number.
                        txt_Telecontroller.Text = colorNum;
                        cobcontralModel.Visible = false;
                        txt_Telecontroller.Visible = true;
                        laNum.Visible = true;
                        lbcontrolModel.Visible = false;
                        isNull = false;
                    }

                    if (cmb_Telecontroller1.Text == "" && item.Contains('x') && isNull)//Contains('x')是否是带数量的控制器
                    {
                        colorRemark1 = item.Substring(0, item.LastIndexOf('x')).Trim();
                        colorNum1 = item.Substring(item.LastIndexOf('x') + 1).Trim();

                        //绑定第二个控制器
                        cmb_Telecontroller1.Text = colorRemark1;
                        // The second combo also has a SelectedIndexChanged handler, so the parsed
                        // count must again be assigned after the name.
                        txt_Telecontroller1.Text = colorNum1;
                        cobcontralModel.Visible = false;
                        txt_Telecontroller.Visible = true;
                        laNum.Visible = true;
                        lbcontrolModel.Visible = false;
                        isNull = false;
                    }

                    if (cmb_Telecontroller2.Text == "" && item.Contains('x') && isNull)//Contains('x')是否是带数量的控制器
                    {
                        colorRemark2 = item.Substring(0, item.LastIndexOf('x')).Trim();
                        colorNum2 = item.Substring(item.LastIndexOf('x') + 1).Trim();

                        //绑定第三个控制器
                        cmb_Telecontroller2.Text = colorRemark2;
                        txt_Telecontroller2.Text = colorNum2;
                        cobcontralModel.Visible = false;
                        txt_Telecontroller.Visible = true;
                        laNum.Visible = true;
                        lbcontrolModel.Visible = false;
                        isNull = false;
                    }

                    // The third and fourth combos have no change handler, so their counts come
                    // only from the parsed text.
                    if (cmb_Telecontroller3.Text == "" && item.Contains('x') && isNull)//Contains('x')是否是带数量的控制器
                    {
                        colorRemark3 = item.Substring(0, item.LastIndexOf('x')).Trim();
                        colorNum3 = item.Substring(item.LastIndexOf('x') + 1).Trim();

                        //绑定第四个控制器
                        cmb_Telecontroller3.Text = colorRemark3;
                        txt_Telecontroller3.Text = colorNum3;
                        cobcontralModel.Visible = false;
                        txt_Telecontroller.Visible = true;
                        laNum.Visible = true;
                        lbcontrolModel.Visible = false;
                        isNull = false;
                    }
                }
            }
            else
            {
                // Type 4 mode: the model picker is shown, and the count box and its label are
                // hidden.
                cobcontralModel.Visible = true;
                txt_Telecontroller.Visible = false;
                laNum.Visible = false;
                lbControl.Text = Localization.GetShonMsg("25004");
                // The names must be in the list before Text is set, so that the stored name can be
                // selected. Selecting it fires the change handler, which loads that name's models.
                Bindcmb_Telecontroller();
                cmb_Telecontroller.Text = OldStringName.Trim();
                lbcontrolModel.Visible = true;

                // Only one central controller is chosen, so the three extra name rows are hidden.
                cmb_Telecontroller1.Visible = false;
                cmb_Telecontroller2.Visible = false;
                cmb_Telecontroller3.Visible = false;
            }
        }

        /// <summary>
        /// 绑定控制器
        /// </summary>
        private void Bindcmb_Telecontroller()
        {
            // Fills the first combo with distinct central-controller names for the current region,
            // in the order the rows are returned. Nothing is cleared first, so it relies on being
            // called once, from Load.
            List<db5DataSet.CentralControlRow> controlsList = new List<db5DataSet.CentralControlRow>();

            // This query uses area 0 when the setting says China and 1 otherwise. The model lookup
            // in the selection handler uses a separate 1/2 area id.
            int area = Common.LocalSetting.SettingPar.IsChina ? 0 : 1;

            List<string> liName = new List<string>();
            try
            {
                //获取集中控制器
                controlsList = CentralControHelper.GetContral(area);
                // For the "lang-zh" language the Chinese name column is used, and the English
                // column otherwise. The Contains check lists a name only once even when several
                // model rows share it.
                if (Localization.Lang == "lang-zh")
                {
                    foreach (var item in controlsList)
                    {
                        if (!liName.Contains(item.ControlNameCN))
                        {
                            liName.Add(item.ControlNameCN);
                        }
                    }
                }
                else
                {
                    foreach (var item in controlsList)
                    {
                        if (!liName.Contains(item.ControlNameEN))
                        {
                            liName.Add(item.ControlNameEN);
                        }
                    }
                }

                foreach (var item in liName)
                {
                    cmb_Telecontroller.Items.Add(item);
                }
            }
            catch (Exception)
            {
                // Rethrowing keeps the original stack trace, so a failure in the lookup reaches
                // Load's caller.
                throw;
            }
        }

        /// <summary>
        /// 界面数据初始化
        /// </summary>
        /// <param name="type"></param>
        private void InitData(int type)
        {
            // The label depends on type: 1 shows message 25005, 2 shows 25006, and any other
            // value, including 3, shows 25007.
            lbControl.Text = "";
            if (type == 1)
            {
                lbControl.Text = Localization.GetShonMsg("25005");
            }
            else if (type == 2)
            {
                lbControl.Text = Localization.GetShonMsg("25006");
            }
            else
            {
                lbControl.Text = Localization.GetShonMsg("25007");
            }

            // When GetControl finds no matching accessory row, it returns false and the name
            // combos keep no items.
            if (!GetControl(type, IdusName))
            {
            }
        }

        /// <summary>
        /// 控制器遥控器数据初始化
        /// </summary>
        /// <param name="type"></param>
        /// <param name="idusname"></param>
        /// <returns></returns>
        private bool GetControl(int type, string idusName)
        {
            #region 初始化

            // Resets the first row's name, count and item list before refilling, so nothing is
            // left from an earlier fill.
            cmb_Telecontroller.Text = string.Empty;
            txt_Telecontroller.Text = string.Empty;
            cmb_Telecontroller.Items.Clear();
            #endregion 初始化

            #region 绑定控制器遥控器
            db5DataSet.AccessoryRow accessory = null;
            //1 中国 2韩国
            string area = Common.LocalSetting.SettingPar.AREA;
            // The AREA setting is converted to an int area id, and every accessory row for that
            // area is then checked against the unit name.
            var accessoriesAll = AccessoryHelper.GetConctrolByAreaId(Common.Utiltity.ConvertInt(area));
            if (accessoriesAll.Count > 0)
            {
                foreach (var item in accessoriesAll)
                {
                    // The loop does not stop at a match, so when several rows match, the last one
                    // wins.
                    if (Common.Utiltity.Matches(item.Model.Trim(), idusName.Trim()))
                    {
                        accessory = item;
                    }
                }
            }

            if (accessory != null)
            {
                // Non-empty lists get a " /" prefix, so Split('/') yields a leading blank item.
                // For example, "A/B" becomes " /A/B" and splits into " ", "A", "B". That blank
                // choice counts as 0 in the change handlers because it is whitespace.
                if (!string.IsNullOrWhiteSpace(accessory.YKCustomer))
                {
                    accessory.YKCustomer = " /" + accessory.YKCustomer;
                }
                if (!string.IsNullOrWhiteSpace(accessory.XKCustomer))
                {
                    accessory.XKCustomer = " /" + accessory.XKCustomer;
                }

                // Type 1 reads YKCustomer, 2 reads XKCustomer and 3 reads JS. The same list goes
                // into all four combos. JS gets no " /" prefix, so its list has no leading blank
                // item.
                switch (type)
                {
                    //YKCustomer   遥控器
                    case 1:
                        var vs = accessory.YKCustomer.Split('/'); //有线控制器 或无线控制器
                        foreach (var item in vs)
                        {
                            cmb_Telecontroller.Items.Add(item);
                        }
                        foreach (var item in vs)
                        {
                            cmb_Telecontroller1.Items.Add(item);
                        }
                        foreach (var item in vs)
                        {
                            cmb_Telecontroller2.Items.Add(item);
                        }
                        foreach (var item in vs)
                        {
                            cmb_Telecontroller3.Items.Add(item);
                        }
                        break;

                    //线控器
                    //XKCustomer
                    case 2:
                        var xs = accessory.XKCustomer.Split('/'); //有线控制器 或无线控制器
                        foreach (var item in xs)
                        {
                            cmb_Telecontroller.Items.Add(item);
                        }
                        foreach (var item in xs)
                        {
                            cmb_Telecontroller1.Items.Add(item);
                        }
                        foreach (var item in xs)
                        {
                            cmb_Telecontroller2.Items.Add(item);
                        }
                        foreach (var item in xs)
                        {
                            cmb_Telecontroller3.Items.Add(item);
                        }
                        break;

                    //接口盒
                    //JS
                    case 3:
                        var js = accessory.JS.Split('/');  //有线控制器 或无线控制器
                        foreach (var item in js)
                        {
                            cmb_Telecontroller.Items.Add(item);
                        }
                        foreach (var item in js)
                        {
                            cmb_Telecontroller1.Items.Add(item);
                        }
                        foreach (var item in js)
                        {
                            cmb_Telecontroller2.Items.Add(item);
                        }
                        foreach (var item in js)
                        {
                            cmb_Telecontroller3.Items.Add(item);
                        }
                        break;
                }
                // True whenever a matching accessory row was found, even if the type matched no
                // case and nothing was added.
                return true;
            }
            else
                return false;
            #endregion 绑定控制器遥控器
        }

        /// <summary>
        /// OK validates, stores the result properties and sets DialogResult to OK. When the form is
        /// shown modally, setting DialogResult closes it.
        /// </summary>
        private void kbOK_Click(object sender, EventArgs e)
        {
            if (Type == 4)
            {
                try
                {
                    // In Type 4 a name is required (message 25000). The model is taken as whatever
                    // text the model combo shows.
                    if (cmb_Telecontroller.Text == "")
                    {
                        MessageBox.Show(Localization.GetShonMsg("25000"));
                        return;
                    }
                    control = cmb_Telecontroller.Text;
                    controlModel = cobcontralModel.Text;
                    DialogResult = DialogResult.OK;
                }
                catch (Exception)
                {
                    throw;
                }
            }
            else
            {
                // Names and counts are joined in slot order, so empty slots leave empty fields.
                // For example, the name "A" with three empty rows gives "A;;;", and the counts
                // "1","0","0","0" give "1;0;0;0".
                if (!CheckCtrlCount()) return;
                ControlName = cmb_Telecontroller.Text + ";" + cmb_Telecontroller1.Text + ";" + cmb_Telecontroller2.Text + ";" + cmb_Telecontroller3.Text;
                Num = txt_Telecontroller.Text + ";" + txt_Telecontroller1.Text + ";" + txt_Telecontroller2.Text + ";" + txt_Telecontroller3.Text;
                DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// Only the first two count boxes are summed; a blank box counts as 0. With CtrlCount 1 and
        /// counts 1 and 1 the total is 3, which shows message 21064 and returns false. With counts
        /// 1 and 0 the total is 2, which passes.
        /// </summary>
        public bool CheckCtrlCount()
        {
            int count = 0;
            int chcount = 0;

            if (!string.IsNullOrWhiteSpace(txt_Telecontroller.Text))
            {
                count = Common.Utiltity.ConvertInt(txt_Telecontroller.Text.Trim());
            }
            if (!string.IsNullOrWhiteSpace(txt_Telecontroller1.Text))
            {
                chcount = Common.Utiltity.ConvertInt(txt_Telecontroller1.Text.Trim());
            }

            if (count + chcount + CtrlCount > 2)
            {
                System.Windows.Forms.MessageBox.Show(Localization.GetShonMsg("21064"));
                return false;
            }
            return true;
        }

        /// <summary>
        /// Requires a first name (25001) and a first count (25002), then checks each of the four
        /// counts with IsNumber (25003). It stops at the first failure and clears the failing box.
        /// </summary>
        private bool CheckNumberOrController()
        {
            if (string.IsNullOrWhiteSpace(cmb_Telecontroller.Text))
            {
                MessageBox.Show(Localization.GetShonMsg("25001"));
                return false;
            }

            if (string.IsNullOrWhiteSpace(txt_Telecontroller.Text))
            {
                MessageBox.Show(Localization.GetShonMsg("25002"));
                return false;
            }

            if (!txt_Telecontroller.Text.IsNumber())
            {
                MessageBox.Show(Localization.GetShonMsg("25003"));
                txt_Telecontroller.Text = "";
                return false;
            }

            if (!txt_Telecontroller1.Text.IsNumber())
            {
                MessageBox.Show(Localization.GetShonMsg("25003"));
                txt_Telecontroller1.Text = "";

                return false;
            }
            if (!txt_Telecontroller2.Text.IsNumber())
            {
                MessageBox.Show(Localization.GetShonMsg("25003"));
                txt_Telecontroller2.Text = "";

                return false;
            }
            if (!txt_Telecontroller3.Text.IsNumber())
            {
                MessageBox.Show(Localization.GetShonMsg("25003"));
                txt_Telecontroller3.Text = "";

                return false;
            }

            return true;
        }

        /// <summary>
        /// Type 4: area 2 is kept and any other value becomes 1. The models for the chosen name are
        /// then bound, with ValueMember and DisplayMember set before DataSource so the list shows
        /// ControlModel.
        /// </summary>
        private void cmb_Telecontroller_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (Type == 4)
            {
                cobcontralModel.Visible = true;
                int areaId = Utiltity.ConvertInt(LocalSetting.SettingPar.AREA);
                if (areaId != 2) areaId = 1;
                string controlerName = cmb_Telecontroller.Text;
                List<db5DataSet.CentralControlRow> controlerModel = new List<db5DataSet.CentralControlRow>();

                controlerModel = CentralControHelper.GetContralModel(controlerName, areaId);
                cobcontralModel.ValueMember = "ID";
                cobcontralModel.DisplayMember = "ControlModel";
                cobcontralModel.DataSource = controlerModel;
            }
            else
            {
                // Other types: a blank or whitespace-only selection, such as the leading " " item,
                // sets the count to 0, and any real controller sets it to 1.
                if (string.IsNullOrWhiteSpace(cmb_Telecontroller.Text))
                {
                    txt_Telecontroller.Text = "0";
                }
                else
                {
                    txt_Telecontroller.Text = "1";
                }
            }
        }
        /// <summary>
        /// Same 0/1 default for the second row. The third and fourth rows have no such handler.
        /// </summary>
        private void cmb_Telecontroller1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(cmb_Telecontroller1.Text))
            {
                txt_Telecontroller1.Text = "0";
            }
            else
            {
                txt_Telecontroller1.Text = "1";
            }
        }

        #endregion

        #region 组件初始化

        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit Dispose, not from a finalizer. The base
            // form then releases its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The third and fourth name/count rows start hidden, so only two rows show until code
        /// makes the others visible. Every count box starts at "0".
        /// </summary>
        private void InitializeComponent()
        {
            this.lbControl = new System.Windows.Forms.Label();
            this.laNum = new System.Windows.Forms.Label();
            this.cmb_Telecontroller = new System.Windows.Forms.ComboBox();
            this.lbcontrolModel = new System.Windows.Forms.Label();
            this.cobcontralModel = new System.Windows.Forms.ComboBox();
            this.cmb_Telecontroller1 = new System.Windows.Forms.ComboBox();
            this.txt_Telecontroller2 = new System.Windows.Forms.TextBox();
            this.cmb_Telecontroller2 = new System.Windows.Forms.ComboBox();
            this.txt_Telecontroller3 = new System.Windows.Forms.TextBox();
            this.cmb_Telecontroller3 = new System.Windows.Forms.ComboBox();
            this.txt_Telecontroller = new VALVAFEN.ControlEx.TextBoxEx();
            this.txt_Telecontroller1 = new VALVAFEN.ControlEx.TextBoxEx();
            this.SuspendLayout();
            // 
            // kbCancel
            // 
            this.kbCancel.FlatAppearance.BorderSize = 0;
            this.kbCancel.Location = new System.Drawing.Point(172, 232);
            this.kbCancel.Size = new System.Drawing.Size(100, 39);
            // 
            // kbOK
            // 
            this.kbOK.FlatAppearance.BorderSize = 0;
            this.kbOK.Location = new System.Drawing.Point(55, 232);
            this.kbOK.Click += new System.EventHandler(this.kbOK_Click);
            // 
            // lbControl
            // 
            this.lbControl.Location = new System.Drawing.Point(43, 37);
            this.lbControl.Name = "lbControl";
            this.lbControl.Size = new System.Drawing.Size(114, 19);
            this.lbControl.TabIndex = 11;
            this.lbControl.Text = "控制器";
            this.lbControl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // laNum
            // 
            this.laNum.Location = new System.Drawing.Point(187, 36);
            this.laNum.Name = "laNum";
            this.laNum.Size = new System.Drawing.Size(113, 18);
            this.laNum.TabIndex = 12;
            this.laNum.Text = "数量";
            this.laNum.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cmb_Telecontroller
            // 
            this.cmb_Telecontroller.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_Telecontroller.DropDownWidth = 92;
            this.cmb_Telecontroller.Location = new System.Drawing.Point(46, 59);
            this.cmb_Telecontroller.Name = "cmb_Telecontroller";
            this.cmb_Telecontroller.Size = new System.Drawing.Size(141, 20);
            this.cmb_Telecontroller.TabIndex = 13;
            this.cmb_Telecontroller.SelectedIndexChanged += new System.EventHandler(this.cmb_Telecontroller_SelectedIndexChanged);
            // 
            // lbcontrolModel
            // 
            this.lbcontrolModel.Location = new System.Drawing.Point(5, 197);
            this.lbcontrolModel.Name = "lbcontrolModel";
            this.lbcontrolModel.Size = new System.Drawing.Size(116, 19);
            this.lbcontrolModel.TabIndex = 16;
            this.lbcontrolModel.Text = "集中控制器:";
            this.lbcontrolModel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbcontrolModel.Visible = false;
            // 
            // cobcontralModel
            // 
            this.cobcontralModel.FormattingEnabled = true;
            this.cobcontralModel.Location = new System.Drawing.Point(131, 197);
            this.cobcontralModel.Name = "cobcontralModel";
            this.cobcontralModel.Size = new System.Drawing.Size(141, 20);
            this.cobcontralModel.TabIndex = 17;
            this.cobcontralModel.Visible = false;
            // 
            // cmb_Telecontroller1
            // 
            this.cmb_Telecontroller1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_Telecontroller1.DropDownWidth = 92;
            this.cmb_Telecontroller1.Location = new System.Drawing.Point(46, 95);
            this.cmb_Telecontroller1.Name = "cmb_Telecontroller1";
            this.cmb_Telecontroller1.Size = new System.Drawing.Size(141, 20);
            this.cmb_Telecontroller1.TabIndex = 19;
            this.cmb_Telecontroller1.SelectedIndexChanged += new System.EventHandler(this.cmb_Telecontroller1_SelectedIndexChanged);
            // 
            // txt_Telecontroller2
            // 
            this.txt_Telecontroller2.Location = new System.Drawing.Point(218, 129);
            this.txt_Telecontroller2.Name = "txt_Telecontroller2";
            this.txt_Telecontroller2.Size = new System.Drawing.Size(54, 21);
            this.txt_Telecontroller2.TabIndex = 23;
            this.txt_Telecontroller2.Text = "0";
            this.txt_Telecontroller2.Visible = false;
            // 
            // cmb_Telecontroller2
            // 
            this.cmb_Telecontroller2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_Telecontroller2.DropDownWidth = 92;
            this.cmb_Telecontroller2.Location = new System.Drawing.Point(46, 128);
            this.cmb_Telecontroller2.Name = "cmb_Telecontroller2";
            this.cmb_Telecontroller2.Size = new System.Drawing.Size(141, 20);
            this.cmb_Telecontroller2.TabIndex = 22;
            this.cmb_Telecontroller2.Visible = false;
            // 
            // txt_Telecontroller3
            // 
            this.txt_Telecontroller3.Location = new System.Drawing.Point(218, 162);
            this.txt_Telecontroller3.Name = "txt_Telecontroller3";
            this.txt_Telecontroller3.Size = new System.Drawing.Size(54, 21);
            this.txt_Telecontroller3.TabIndex = 26;
            this.txt_Telecontroller3.Text = "0";
            this.txt_Telecontroller3.Visible = false;
            // 
            // cmb_Telecontroller3
            // 
            this.cmb_Telecontroller3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_Telecontroller3.DropDownWidth = 92;
            this.cmb_Telecontroller3.Location = new System.Drawing.Point(46, 162);
            this.cmb_Telecontroller3.Name = "cmb_Telecontroller3";
            this.cmb_Telecontroller3.Size = new System.Drawing.Size(141, 20);
            this.cmb_Telecontroller3.TabIndex = 25;
            this.cmb_Telecontroller3.Visible = false;
            // 
            // txt_Telecontroller
            // 
            this.txt_Telecontroller.Location = new System.Drawing.Point(218, 60);
            this.txt_Telecontroller.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txt_Telecontroller.MaxLength = 0;
            this.txt_Telecontroller.Name = "txt_Telecontroller";
            this.txt_Telecontroller.Place = VALVAFEN.ControlEx.Places.IfAuto;
            this.txt_Telecontroller.Size = new System.Drawing.Size(54, 21);
            this.txt_Telecontroller.TabIndex = 27;
            this.txt_Telecontroller.Text = "0";
            this.txt_Telecontroller.Type = VALVAFEN.ControlEx.AllowType.IfNumber;
            // 
            // txt_Telecontroller1
            // 
            this.txt_Telecontroller1.Location = new System.Drawing.Point(218, 96);
            this.txt_Telecontroller1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txt_Telecontroller1.MaxLength = 0;
            this.txt_Telecontroller1.Name = "txt_Telecontroller1";
            this.txt_Telecontroller1.Place = VALVAFEN.ControlEx.Places.IfAuto;
            this.txt_Telecontroller1.Size = new System.Drawing.Size(54, 21);
            this.txt_Telecontroller1.TabIndex = 28;
            this.txt_Telecontroller1.Text = "0";
            this.txt_Telecontroller1.Type = VALVAFEN.ControlEx.AllowType.IfNumber;
            // 
            // Frmcontrol
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(325, 288);
            this.Controls.Add(this.txt_Telecontroller1);
            this.Controls.Add(this.txt_Telecontroller);
            this.Controls.Add(this.txt_Telecontroller3);
            this.Controls.Add(this.cmb_Telecontroller3);
            this.Controls.Add(this.txt_Telecontroller2);
            this.Controls.Add(this.cmb_Telecontroller2);
            this.Controls.Add(this.cmb_Telecontroller1);
            this.Controls.Add(this.cobcontralModel);
            this.Controls.Add(this.lbcontrolModel);
            this.Controls.Add(this.cmb_Telecontroller);
            this.Controls.Add(this.laNum);
            this.Controls.Add(this.lbControl);
            this.Name = "Frmcontrol";
            this.Text = "Frmcontrol";
            this.Load += new System.EventHandler(this.Frmcontrol_Load);
            this.Controls.SetChildIndex(this.lbControl, 0);
            this.Controls.SetChildIndex(this.laNum, 0);
            this.Controls.SetChildIndex(this.cmb_Telecontroller, 0);
            this.Controls.SetChildIndex(this.lbcontrolModel, 0);
            this.Controls.SetChildIndex(this.cobcontralModel, 0);
            this.Controls.SetChildIndex(this.cmb_Telecontroller1, 0);
            this.Controls.SetChildIndex(this.cmb_Telecontroller2, 0);
            this.Controls.SetChildIndex(this.txt_Telecontroller2, 0);
            this.Controls.SetChildIndex(this.cmb_Telecontroller3, 0);
            this.Controls.SetChildIndex(this.txt_Telecontroller3, 0);
            this.Controls.SetChildIndex(this.txt_Telecontroller, 0);
            this.Controls.SetChildIndex(this.kbOK, 0);
            this.Controls.SetChildIndex(this.kbCancel, 0);
            this.Controls.SetChildIndex(this.txt_Telecontroller1, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion 组件初始化

        private System.Windows.Forms.Label lbControl;
        private System.Windows.Forms.Label laNum;
        private System.Windows.Forms.ComboBox cmb_Telecontroller;
        private System.Windows.Forms.Label lbcontrolModel;
        private System.Windows.Forms.ComboBox cobcontralModel;
        private System.Windows.Forms.ComboBox cmb_Telecontroller1;
        private System.Windows.Forms.TextBox txt_Telecontroller2;
        private System.Windows.Forms.ComboBox cmb_Telecontroller2;
        private System.Windows.Forms.TextBox txt_Telecontroller3;
        private System.Windows.Forms.ComboBox cmb_Telecontroller3;
        /// <summary>
        /// The first two count boxes are TextBoxEx controls set to AllowType.IfNumber. These are
        /// the boxes CheckCtrlCount reads.
        /// </summary>
        private TextBoxEx txt_Telecontroller;
        private TextBoxEx txt_Telecontroller1;
    }
}
