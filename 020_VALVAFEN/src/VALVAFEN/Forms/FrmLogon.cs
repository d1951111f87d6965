/*
 * Runs the logon dialog: it picks a language and an area, which set shared settings and the
 * unit-conversion flags, and it checks the user's credentials. The constructor restores saved
 * credentials and checks them locally. If they pass, the account panel is hidden and the user is
 * already marked successful. Language setup then calls the language handler, which loads the area
 * list. OK first saves the chosen language and area. It then closes at once for a user already
 * marked successful, or checks the typed name and password online and closes with OK only when the
 * server reports status "0".
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Collections.Generic;
using ReserveInfo;
using VALVAFEN.Common;
using VALVAFEN.Comm;
using VALVAFEN.Facade;
using DranoRen.ServiceEntity;
using DranoRen.ServiceFacade;
using AlteVan;
using Config = VALVAFEN.Common.Utiltity.Config;
using static VALVAFEN.Common.LocalSetting;
using VALVAFEN.UIUtil;
using GarsaLin.Common;
using VALVAFENServer;
using System.Data;
using System.Threading;
using System.Globalization;
using System.Drawing;
namespace VALVAFEN.Forms
{
    public partial class FrmLogon : BaseForm
    {
        /// <summary>
        /// Taken from UserBase.User in the constructor. Its States value decides whether OK closes
        /// the dialog at once; the offline and online checks set it to Success.
        /// </summary>
        private MyUser myUser;

        private bool bIsFirstLogin = true;

        /// <summary>
        /// InitializeComponent must run first so the controls exist. myUser must be set before
        /// InitUserInfo, which writes to it. Any exception is only logged, so the form still opens,
        /// possibly with an empty language or area list.
        /// </summary>
        public FrmLogon()
        {
            try
            {
                InitializeComponent();
                myUser = UserBase.User;
                InitUserInfo();
                Initlanguage();
            }
            catch (Exception ex)
            {
                Logger.Write("FrmLogon登录界面初始化有误,FrmLogon()." + ex.ToString());
            }
        }
      
        /// <summary>
        /// Runs only at run time. A missing Logon.png or LOGO.ico file makes FileStream or Icon
        /// throw here.
        /// </summary>
        private void FrmLogon_Shown(object sender, EventArgs e)
        {
            if (!this.DesignMode) 
            { 
               //设置背景图片
                FileStream fs = new FileStream(AppDomain.CurrentDomain.BaseDirectory + "Logon.png", FileMode.Open, FileAccess.Read);

                Icon icon = new Icon(AppDomain.CurrentDomain.BaseDirectory + "LOGO.ico");
                this.Icon = icon;

                // The whole file is copied into a byte array and the stream is closed before the
                // image is built. The Image then depends on a MemoryStream and not on the file
                // handle.
                int length = (int)fs.Length;//把FileStream对象fs的流数据读取到System.Byte[]类型的数组里面
                Byte[] btImg = new Byte[length];
                fs.Read(btImg, 0, length);
                fs.Close();

                //把btImg放进MemoryStream对象的构造函数并 返回一个Image类型的对像Img
                Image Img = Image.FromStream(new MemoryStream(btImg));
                pictureBox2.Image = Img;
                pictureBox2.SizeMode = PictureBoxSizeMode.StretchImage;
                this.BringToFront();
            }
        }
       
        /// <summary>
        /// 1.1	确定登陆
        /// </summary>
        private void kbOK_Click(object sender, EventArgs e)
        {
            //记录用户更改的语言
            string current_Language = Convert.ToString(cmbLanguage.SelectedValue).Trim();
            // An empty selection leaves the stored value unchanged. Convert.ToString turns a null
            // SelectedValue into an empty string, so it never reaches the config.
            if (current_Language != "")
                Config.AppConfigSet("Language", current_Language);

            //判断区域是否发生改变 记录用户更改的区域
            string current_area = Convert.ToString(cmbAREA.SelectedValue).Trim();
            if (current_area != "")
                Config.AppConfigSet("Area", current_area);

            // Success here means InitUserInfo already accepted cached credentials, or an earlier
            // online check passed. The name and password boxes are not read in that case.
            if (myUser.States == (int)UserStates.Success)
            {
                DialogResult = DialogResult.OK;
            }
            else
            {
                // Each empty or whitespace-only field shows its own message key with the shared
                // title key "2000" and stops before any save or network call.
                if (string.IsNullOrWhiteSpace(Namektbox.Text))
                {
                    MessageBox.Show(Localization.GetShonMsg("2001"), Localization.GetShonMsg("2000"));
                    return;
                }
                if (string.IsNullOrWhiteSpace(Pwdktbox.Text))
                {
                    MessageBox.Show(Localization.GetShonMsg("2002"), Localization.GetShonMsg("2000"));
                    return;
                }

                string name = Namektbox.Text;
                string pwd = Pwdktbox.Text;

                //判断是否保持登陆状态
                if (ckbKeepSign.Checked == true)
                {
                    // The credentials are saved before the online check, so they are written
                    // whatever the server answers.
                    SaveUserInfo(name, pwd);
                }
                try
                {
                    // An exception from the web call is only logged; the dialog stays open with no
                    // message shown.
                    CheckUser_Online(name, pwd);
                }
                catch (Exception ex)
                {
                    Logger.Write("FrmLogon联网检查用户信息异常,kbOK_Click()." + ex.ToString());
                }   
            }
        }
     
        /// <summary>
        /// 1.2	取消登陆
        /// </summary>
        private void kbCancel_Click(object sender, EventArgs e)
        {
              DialogResult = DialogResult.Cancel; 
        }

        /// <summary>
        /// 读取用户登陆状态
        /// </summary>
        private void InitUserInfo()
        {
            // A missing "type", "name" or "password" key in the dictionary throws
            // KeyNotFoundException, which is caught below and logged. The account panel then keeps
            // its designer visibility.
            try
            {
                Dictionary<string, string> dicUserInfos = new Dictionary<string, string>();
                dicUserInfos = ConfigHelperManager.GetUserInfo();
                string name = string.Empty;
                string pwd = string.Empty;
                if (dicUserInfos == null) return;

                if (dicUserInfos.Count > 0)
                {
                    int type = 0;
                    if (!string.IsNullOrWhiteSpace(dicUserInfos["type"]))
                    {
                        type = Utiltity.ConvertInt(dicUserInfos["type"]);
                    }

                    // Type 1 restores only the name and type 2 only the password, while type 3
                    // restores both. CheckUser_Offline rejects an empty name or password, so only
                    // type 3 can skip the account panel. For example, type 1 with name "abc"
                    // passes ("abc", "") and fails.
                    if (type == 1)
                    {
                        bIsFirstLogin = false;
                        ckbKeepSign.Checked = false;
                        name = dicUserInfos["name"].AESDecrypt();
                    }
                    else if (type == 2)
                    {
                        bIsFirstLogin = false;
                        ckbKeepSign.Checked = true;
                        pwd = dicUserInfos["password"].AESDecrypt();
                    }
                    else if (type == 3)
                    {
                        bIsFirstLogin = false;
                        ckbKeepSign.Checked = true;
                        name =  dicUserInfos["name"].AESDecrypt();
                        pwd =  dicUserInfos["password"].AESDecrypt();
                    }

                }

                // When no saved data exists, both strings stay empty, the check fails, and the
                // account panel is shown.
                if (CheckUser_Offline(name, pwd))
                {
                    panel_Account.Visible = false;
                    myUser.UserName = name;
                    myUser.Password = pwd;
                    myUser.States = (int)UserStates.Success;
                }
                else
                {
                    panel_Account.Visible = true;
                }
            }
            catch (Exception ex)
            {
                Logger.Write("FrmLogon离线检查用户信息异常,InitUserInfo()." + ex.ToString());
            }         
        }

        /// <summary>
        /// 读取语言
        /// </summary>
        private void Initlanguage()
        {
            // A separate two-column table is built so the combo can show LanguageName while
            // SelectedValue carries LanguageCode. The kbOK_Click and language handler code reads
            // those codes.
            DataTable dataTable = new DataTable();
            dataTable.Columns.Add(new DataColumn("text", typeof(string)));
            dataTable.Columns.Add(new DataColumn("value", typeof(string)));


            var dataLanguage = LanguageTypeHelper.GetAll();
            foreach (DataRow dr in dataLanguage.Rows)
            {
                DataRow dataRow = dataTable.NewRow();
                dataRow["text"] = dr["LanguageName"].ToString().Trim();
                dataRow["value"] = dr["LanguageCode"].ToString().Trim();
                dataTable.Rows.Add(dataRow);
            }
            cmbLanguage.ValueMember = "value";
            cmbLanguage.DisplayMember = "text";
            cmbLanguage.DataSource = dataTable;

            //加载上次登入选择的语言
            string language = Config.AppConfigGet("Language", "");
            // With no saved language, the installed UI culture decides. "zh-CN" upper-cases to
            // "ZH-CN" and selects "lang-zh"; any other culture, such as "zh-TW" or "en-US",
            // selects "lang-en".
            if (language == "")
            {
                //ZH-CN
                if (CultureInfo.InstalledUICulture.Name.ToUpper().Equals("ZH-CN"))
                {
                    cmbLanguage.SelectedValue = "lang-zh";
                }
                else
                {
                    cmbLanguage.SelectedValue = "lang-en";
                } 
            }
            else
            {
                cmbLanguage.SelectedValue = language;
            }

            //执行查找区域
            cmbLanguage_SelectedIndexChanged(null, null);

            cmbLanguage.SelectedIndexChanged += cmbLanguage_SelectedIndexChanged;
        }

        /// <summary>
        /// The saved area is parsed with Convert.ToInt32, so a non-numeric value in the config
        /// throws here. With no saved area, ID 1 is selected. SettingPar.AREA is assigned directly
        /// as well as in the area handler.
        /// </summary>
        private void InitAREA()
        {
            DataTable dt = AreaHelper.GetAreaList().CopyToDataTable();
            // Reads SettingPar.Language, so the language handler must set it before calling this
            // method; otherwise the area names show in the previous language.
            if (SettingPar.Language == "lang-zh")
            {
                cmbAREA.DisplayMember = "Area_Chinese";
            }
            else
            {
                cmbAREA.DisplayMember = "Area_English";
            }

            cmbAREA.ValueMember = "Area_ID";
            cmbAREA.DataSource = dt;

            //加载上次登入选择的区域
            string area = Config.AppConfigGet("Area", "");

            if (area != "")
            {
                cmbAREA.SelectedValue = Convert.ToInt32(area);
                SettingPar.AREA = area;
            }
            else
            {
                cmbAREA.SelectedValue = 1;
                SettingPar.AREA = "1";
            }
        }
        /// <summary>
        /// 保存连接状态和用户登录信息
        /// </summary>
        private void SaveUserInfo(string username, string pwd)
        {
            // Always stores the ConfigInfoType.HaveLogOnAndKeepLogOn type with both fields
            // AES-encrypted. InitUserInfo later decrypts them by type. Any failure is only logged.
            try
            {
                Dictionary<string, string> dicUserInfos = new Dictionary<string, string>();
                dicUserInfos.Clear();

                //保存用户信息类型
                dicUserInfos.Add("type", (int)ConfigInfoType.HaveLogOnAndKeepLogOn+"");

                //加密后存储用户帐号
                string value = username.AESEncrypt();
                dicUserInfos.Add("name", value);

                value = pwd.AESEncrypt();
                dicUserInfos.Add("password", value);

                ConfigHelperManager.SetUserInfo(dicUserInfos);
            }
            catch (Exception ex)
            {
                Logger.Write("FrmLogon设置用户信息过程出现问题,SaveUserInfo()." + ex.ToString()); 
            }
        }

        /// <summary>
        /// 改变语言
        /// </summary>
        private void cmbLanguage_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only "lang-en" changes the thread's UI culture, to en-US. Other codes leave the
            // current culture as it is.
            if (cmbLanguage.SelectedIndex > -1)
            {
                //设置用户选择的语言为数据字典编码
                string current_Language = cmbLanguage.SelectedValue.ToString().Trim();
                if(current_Language=="lang-en")
                Thread.CurrentThread.CurrentUICulture = CultureInfo.GetCultureInfo("en-US");
            
                // The order matters: SettingPar.Language is set, the resource table is loaded and
                // saved, and then this form's texts are refreshed. InitAREA runs last so its
                // DisplayMember matches the new language.
                SettingPar.Language = current_Language;
                Localization.Load(SettingPar.Language);
                //设置语言存储文件
                LoadFacade.SaveLangMemory();
                Localization.RefreshLanguage(this);
                //执行查找区域
                InitAREA();
            }
        }

        /// <summary>
        /// 根据区域变化设置单位
        /// </summary>
        private void cmbAREA_SelectedIndexChanged(object sender, EventArgs e)
        {
            //设置用户当前选择的区域
            if (cmbAREA.SelectedIndex > -1)
            {
                // SettingPar.AREA holds the Area_ID as a string. It is parsed back to an int to
                // find the matching area row.
                SettingPar.AREA = cmbAREA.SelectedValue.ToString();

                //根据区域设置相关单位  0是公制 1是英制
                db5DataSet.areaRow cur_area = AreaHelper.GetAreaList().Find(p => p.Area_ID.Equals(Utiltity.ConvertInt(SettingPar.AREA.Trim())));
                // All seven unit flags move together. Unit_Default 0 sets every one true; any
                // other value, such as 1, sets every one false.
                if (cur_area.Unit_Default == 0)
                {
                    GarsaLin.Common.UnitConversion.m_bTemperatureC = true;
                    GarsaLin.Common.UnitConversion.m_bLengthM = true;
                    GarsaLin.Common.UnitConversion.m_bDimensionsMm = true;
                    GarsaLin.Common.UnitConversion.m_bWeightKg = true;
                    GarsaLin.Common.UnitConversion.m_bCapacityKw = true;
                    GarsaLin.Common.UnitConversion.m_bPressurePa = true;
                    GarsaLin.Common.UnitConversion.m_bVolumeUnit = true;
                }
                    
                else
                {
                    GarsaLin.Common.UnitConversion.m_bTemperatureC = false;
                    GarsaLin.Common.UnitConversion.m_bLengthM = false;
                    GarsaLin.Common.UnitConversion.m_bDimensionsMm = false;
                    GarsaLin.Common.UnitConversion.m_bWeightKg = false;
                    GarsaLin.Common.UnitConversion.m_bCapacityKw = false;
                    GarsaLin.Common.UnitConversion.m_bPressurePa = false;
                    GarsaLin.Common.UnitConversion.m_bVolumeUnit = false;
                }
            }
        }

        /// <summary>
        /// 离线检查用户状态（通过本地缓存检查）
        /// </summary>
        /// <param name="username"></param>
        /// <param name="pwd"></param>
        private bool CheckUser_Offline(string username, string pwd)
        {
            // Both values must be non-empty before LoginHelper.IsVolidLocalUser is asked. An empty
            // name or password returns false without a lookup.
            bool bTrue = false;

            if (string.IsNullOrEmpty(username) || string.IsNullOrEmpty(pwd))
            {
                bTrue = false;
                return bTrue;
            }

            if (LoginHelper.IsVolidLocalUser(username, pwd))
            {
                bTrue = true;
            }
            return bTrue;
        }

        /// <summary>
        /// 联网检查用户状态（通过数据库或者缓存检查）
        /// </summary>
        private void CheckUser_Online(string username, string password)
        {
            // Only loginStatus "0" is treated as success. A null result, a null status, "2" and
            // every other status each show a message and leave the dialog open.
            IServerHelper myUserInfo = new WebAPIHelper();
            LogonResult userInfo = myUserInfo.Logon(username, password);

            if (userInfo == null)
            {
                MessageBox.Show(Localization.GetShonMsg("2018"));
                return;
            }
            string _loginStatus = userInfo.loginStatus;
            if (_loginStatus == null)
            {
                MessageBox.Show(Localization.GetShonMsg("2003"), Localization.GetShonMsg("2000"));
                return;
            }
            if (_loginStatus.Equals("0"))
            {
                // The user is marked successful and NetworkManager.isCheckOK is set before the
                // login setting is saved. A failure while saving is logged, and the dialog still
                // closes with OK.
                myUser.States = (int)UserStates.Success;
                myUser.UserName = username;
                myUser.Password = password;
                NetworkManager.isCheckOK = true;

                try
                {
                    // The saved record holds the name, password, a GUID from LoginHelper.GetGUID
                    // for this name, and the current time as a string.
                    LoginHelper.SaveLoginSetting(myUser.UserName, myUser.Password, LoginHelper.GetGUID(myUser.UserName), DateTime.Now.ToString ());
                }
                catch (Exception ex)
                {
                    Logger.Write("FrmLogon保存用户登陆成功信息失败,CheckUser_Online()." + ex.ToString()); 
                }
                

                DialogResult = DialogResult.OK;
            }
            else
            {
                if (_loginStatus.Equals("2"))
                {
                    MessageBox.Show(Localization.GetShonMsg("2015"));
                }
                else
                {
                    MessageBox.Show(Localization.GetShonMsg("2003"), Localization.GetShonMsg("2000"));
                }
            }
        }

        /// <summary>
        /// 回车Enter键索引
        /// </summary>
        private void FrmLogon_KeyDown(object sender, KeyEventArgs e)
        {
            // The designer sets KeyPreview to true, so Enter pressed in any child control reaches
            // this handler and acts like the OK button.
            if (e.KeyCode == Keys.Return)
            {
                kbOK_Click(sender,e);
            }
        }
    }
}
