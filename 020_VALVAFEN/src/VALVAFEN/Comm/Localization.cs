/*
 * Loads UI translations from an XML language file into static dictionaries and applies them to
 * WinForms controls, menus, tool strips and data rows. Load clears every dictionary, picks the
 * requested file (falling back to lang-en.xml), and readLanguage fills one flat dictionary per
 * section plus one per registered form name. Forms must be registered through AddForm before Load,
 * because only names already in forms get their section parsed; RefreshLanguage(Form, string) does
 * this in that order. The SetControlsLanguage overloads then walk control trees, sending menus,
 * tool strips and context menus to their shared dictionaries and other controls to the form's own
 * dictionary, while the RefreshInfo methods copy Dialog texts into data rows by lang_id.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using System.Windows.Forms;
using VALVAFEN.Common;
using AlteVan;
using IxdaRa;


namespace VALVAFEN.Comm
{
    public static class Localization
    {
        /// <summary>
        /// 当前的语言文件包
        /// </summary>
        public static string Lang { get; private set; }
        /// <summary>
        /// Set by RefreshLanguage(Form, string) to the result of Load; only when it is true does
        /// that method apply the loaded texts to the form.
        /// </summary>
        public static bool HasLang { get; set; }

        /// <summary>
        /// Registers a form name with an empty dictionary and ignores a duplicate name. The
        /// dictionary is filled only by the next Load, so a form added after loading keeps its
        /// designer texts until then.
        /// </summary>
        public static void AddForm(string formName)
        {
            if (!forms.ContainsKey(formName)) forms.Add(formName, new Dictionary<string, string>());
        }

        /// <summary>
        /// 加载语言文件
        /// </summary>
        public static bool Load(string lang)
        {
            string fn = "";
            // Reset before reading; readLanguage overwrites it with the file's language attribute,
            // so "en" remains only when the file cannot be read or lacks the root element or
            // attribute.
            Lang = "en";
            // All dictionaries are emptied first because parsing uses Dictionary.Add, which throws
            // on a key already present; without this a second Load would fail on the first
            // repeated key.
            menu.Clear();
            toolbar.Clear();
            dialog.Clear();
            gridcolumn.Clear();
            contextmenustrip.Clear();
            others.Clear();

            // Form dictionaries are cleared in place rather than removed, so the registered form
            // names survive and their sections are parsed again.
            foreach (Dictionary<string, string> item in forms.Values)
                item.Clear();

            // For example lang "lang-zh" gives the start path followed by Language\lang-zh.xml; a
            // name with no file falls back to the English file, and the result is false only if
            // that file also fails to load or parse.
            fn = Common.Utiltity.GetStartPath + string.Format("Language\\{0}.xml", lang);
            if (!File.Exists(fn)) fn = Common.Utiltity.GetStartPath + "Language\\lang-en.xml";
            return readLanguage(fn);
        }

        /// <summary>
        /// 读取语言文件
        /// </summary>
        private static bool readLanguage(string path)
        {
            XDocument doc = null;
            try
            {
                // A missing or malformed file ends here with false, leaving Lang as "en" and every
                // dictionary empty.
                doc = XDocument.Load(path);
            }
            catch (Exception)
            {
                return false;
            }

            
            try
            {
                // Takes the first AirControl element at the document's top level; if there is
                // none, ElementAt throws and the catch below returns false.
                XElement vs = doc.Elements(XName.Get("AirControl")).ElementAt(0);
                if (vs == null) return false;
                // This value becomes Lang, which the RefreshInfo methods compare with "lang-zh" to
                // choose between the Chinese and English fields.
                Lang = vs.Attribute("language").Value;
                paraseXml(vs, "Menu", menu);
                paraseXml(vs, "ContextMenuStrip", contextmenustrip);
                paraseXml(vs, "Toolbar", toolbar);
                // Each registered form name is looked up as an element name anywhere under the
                // root, so a form's Name must match its XML tag exactly.
                foreach (string item in forms.Keys)
                {
                    paraseXml(vs, item, forms[item]);
                }
                paraseXml(vs, "Dialog", dialog);
                paraseXml(vs, "Others", others);
                // GridView is parsed last with the nested overload, which needs the element to
                // exist.
                paraseXml(vs, "GridView", gridcolumn);
            }
            catch (Exception ex)
            {
                // Sections parsed before the failing step stay filled, those after it stay empty,
                // and Load returns false.
                Logger.Write("加载语言readLanguage异常：" + ex.Message);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Collects every Item beneath any element named item, at any depth, into obj as key to
        /// value. Each Item needs both key and value attributes, and a key repeated across all
        /// matching sections throws from Add, which readLanguage turns into a failed load.
        /// </summary>
        private static void paraseXml(XElement root, string item, Dictionary<string, string> obj)
        {
            IEnumerable<XElement> items = root.Descendants(item).Descendants("Item");

            foreach (XElement element in items)
            {
                obj.Add(element.Attribute("key").Value, element.Attribute("value").Value);
            }
        }

        /// <summary>
        /// Builds one inner dictionary per child of the first element named item directly under
        /// root, keyed by the child's tag; for example a GridView child Grid1 holding Item
        /// key="colA" value="Name" yields GridColumn["Grid1"]["colA"] == "Name". Two children with
        /// the same tag throw from Add.
        /// </summary>
        private static void paraseXml(XElement root, string item, Dictionary<string, Dictionary<string, string>> obj)
        {
            IEnumerable<XElement> vitem = root.Elements(item);
            if (vitem != null)
            {
                // ElementAt(0) throws when no such element exists, which readLanguage reports as a
                // failed load.
                IEnumerable<XElement> itemlist = vitem.ElementAt(0).Elements();
                foreach (XElement element in itemlist)
                {
                    obj.Add(element.Name.ToString(), new Dictionary<string, string>());
                    foreach (XElement xItem in element.Elements("Item"))
                    {
                        obj[element.Name.ToString()].Add(xItem.Attribute("key").Value, xItem.Attribute("value").Value);
                    }
                }
            }
        }

        /// <summary>
        /// 动态设置窗体文本语言
        /// </summary>
        /// <param name="control"></param>
        /// <param name="obj"></param>
        public static void SetControlsLanguage(Control control, Dictionary<string, string> obj)
        {
            string text ="";
            // Walks the direct children only; the recursion below reaches deeper levels with the
            // same dictionary, so every nested control of a form is translated from that form's
            // section.
            foreach (Control ctrl in control.Controls)
            {
                // Each child gets Font_9; the lblFormText check runs after it on every pass, so
                // that label ends with Font_12 even when it is the control just given Font_9.
                ctrl.Font = VALVAFEN.Common.LocalSetting.Font_9;
                if (control.Controls["lblFormText"] != null) control.Controls["lblFormText"].Font = VALVAFEN.Common.LocalSetting.Font_12;

                text = "";
                // Keys are control Names; a control with no entry keeps its current text.
                if (obj.TryGetValue(ctrl.Name, out text))
                {
                    ctrl.Text = text;

                    if (ctrl is GroupBox)
                    {
                        (ctrl as GroupBox).Text = text;
                    }
                }
                // MenuStrip is tested first because it also derives from ToolStrip; menu strips
                // use the Menu dictionary and tool or status strips use Toolbar, not the form's
                // dictionary.
                if (ctrl is MenuStrip) SetControlsLanguage(ctrl as MenuStrip);
                else if (ctrl is StatusStrip || ctrl is ToolStrip)
                    SetControlsLanguage(ctrl as ToolStrip);
                else if (ctrl is ContextMenuStrip)
                    SetControlsLanguage(ctrl as ContextMenuStrip);

                if (ctrl.HasChildren)
                    SetControlsLanguage(ctrl, obj);

                // A context menu attached to the control is translated from the shared
                // ContextMenuStrip dictionary.
                if (ctrl.ContextMenuStrip != null)
                    SetControlsLanguage(ctrl.ContextMenuStrip);

                if (ctrl is DataGridView)
                {
                    DataGridView dgv = ctrl as DataGridView;
                    foreach (DataGridViewColumn column in dgv.Columns)
                    {
                        // Column headers are looked up by column Name in the same form dictionary,
                        // not in GridColumn.
                        if (obj.TryGetValue(column.Name, out text))
                        {
                            column.HeaderText=text;
                        }
                    }
                }
             }
        }

        /// <summary>
        /// 动态设置菜单文件语言
        /// </summary>
        /// <param name="MainMenuStrip"></param>
        public static void SetControlsLanguage(MenuStrip MainMenuStrip)
        {
            string text = "";
            // The foreach casts every top-level item to ToolStripMenuItem, so the strip must hold
            // only menu items; any other item type throws InvalidCastException.
            foreach (ToolStripMenuItem tssi in MainMenuStrip.Items)
            {
                tssi.Font = VALVAFEN.Common.LocalSetting.Font_12;
                text = "";
                // A hit sets both caption and tooltip to the translated text; submenus are then
                // walked with the same Menu dictionary.
                if (Menu.TryGetValue(tssi.Name, out text))
                {
                    tssi.Text = Menu[tssi.Name];
                    tssi.ToolTipText = text;
                }
                if (tssi.HasDropDownItems) SetControlsLanguage(tssi, Menu);
            }
        }

        /// <summary>
        /// 动态设置菜单文件语言
        /// </summary>
        /// <param name="MainMenuStrip"></param>
        public static void SetControlsLanguage(ContextMenuStrip MainMenuStrip)
        {
            string text = "";
            // OfType skips separators and other non-menu items, so unlike the MenuStrip overload a
            // mixed item list is accepted.
            foreach (ToolStripMenuItem tssi in MainMenuStrip.Items.OfType<ToolStripMenuItem>())
            {
                tssi.Font = VALVAFEN.Common.LocalSetting.Font_10;
                text = "";
                if (ContextMenuStrip.TryGetValue(tssi.Name, out text))
                {
                    tssi.Text = ContextMenuStrip[tssi.Name];
                    tssi.ToolTipText = text;
                }
                if (tssi.DropDownItems.Count > 0) SetControlsLanguage(tssi, ContextMenuStrip);
            }
        }

        /// <summary>
        /// 动态设置子菜单文件语言
        /// </summary>
        /// <param name="ToolStripMenuItem"></param>
        public static void SetControlsLanguage(ToolStripMenuItem ToolStripMenuItem, Dictionary<string, string> obj)
        {
            string text = "";
            // Recurses through every drop-down level with the dictionary passed in; every item,
            // separators included, gets Font_10, but only menu items receive text.
            foreach (ToolStripItem tsmi in ToolStripMenuItem.DropDownItems)
            {
                tsmi.Font = VALVAFEN.Common.LocalSetting.Font_10;
                if (tsmi is ToolStripMenuItem)
                {
                    text = "";
                    if (obj.TryGetValue(tsmi.Name, out text))
                    {
                        tsmi.Text = text;
                        tsmi.ToolTipText = text;
                    }
                    if ((tsmi as ToolStripMenuItem).HasDropDownItems)
                        SetControlsLanguage((tsmi as ToolStripMenuItem), obj);
                }
            }
        }

        /// <summary>
        /// 动态设置toolbar、statusstrip、contextmenustrip文件语言
        /// </summary>
        /// <param name="mainStatus"></param>
        public static void SetControlsLanguage(ToolStrip mainStatus)
        {
            string text = "";
            // Only the strip's own items are handled, from the Toolbar dictionary; drop-down items
            // beneath them are not visited.
            foreach (ToolStripItem tssi in mainStatus.Items)
            {
                tssi.Font = VALVAFEN.Common.LocalSetting.Font_9;
                text = "";
                if (Toolbar.TryGetValue(tssi.Name, out text))
                    tssi.Text = text;
            }

        }

        /// <summary>
        /// 动态修改窗体语言
        /// </summary>
        /// <param name="form"></param>
        public static void RefreshLanguage(Form form)
        {
            // An unregistered form gets an empty dictionary here, so only fonts change until the
            // next Load fills its section.
            if (!Forms.ContainsKey(form.Name)) Localization.AddForm(form.Name);
            if (Forms.ContainsKey(form.Name))
            {
                SetControlsLanguage(form, Localization.Forms[form.Name]);
            }
        }

        public static void RefreshContextMenuStrip(Control ctrl)
        {
            // Only direct children of ctrl are checked; a context menu nested deeper or assigned
            // through a control's ContextMenuStrip property is not reached here.
            if (ctrl.Controls.Count > 0)
            {
                foreach (var item in ctrl.Controls)
                {
                    if (item is ContextMenuStrip)
                        SetControlsLanguage(item as ContextMenuStrip);
                }
            }
        }

        /// <summary>
        /// 动态修改窗体语言
        /// </summary>
        /// <param name="form"></param>
        public static void RefreshLanguage(Form form, string ltype)
        {
            // The form is registered before Load so that readLanguage parses its section in the
            // same pass.
            Localization.AddForm(form.Name);
            if (!Localization.Load(ltype))
            {
                Localization.HasLang = false;
            }
            else Localization.HasLang = true;
            // On failure nothing is applied and HasLang stays false, leaving the designer texts in
            // place.
            if (Localization.HasLang) Localization.RefreshLanguage(form);
        }

        #region char and dictionary

        /// <summary>
        /// 菜单字典
        /// </summary>
        private static Dictionary<string, Dictionary<string, string>> forms = new Dictionary<string, Dictionary<string, string>>();
        /// <summary>
        /// Keyed by the child tag under GridView, then by Item key; filled by the nested paraseXml
        /// overload.
        /// </summary>
        private static Dictionary<string, Dictionary<string, string>> gridcolumn = new Dictionary<string, Dictionary<string, string>>();
        private static Dictionary<string, string> menu = new Dictionary<string, string>();
        private static Dictionary<string, string> contextmenustrip = new Dictionary<string, string>();
        private static Dictionary<string, string> toolbar = new Dictionary<string, string>();
        private static Dictionary<string, string> dialog = new Dictionary<string, string>();
        private static Dictionary<string, string> others = new Dictionary<string, string>();

        /// <summary>
        /// The setters replace a whole dictionary; Load and readLanguage then clear and fill the
        /// replacement through the backing field.
        /// </summary>
        public static Dictionary<string, string> Menu { get { return menu; } set { menu = value; } }
        public static Dictionary<string, string> Toolbar { get { return toolbar; } set { toolbar = value; } }
        public static Dictionary<string, Dictionary<string, string>> Forms { get { return forms; } set { forms = value; } }
        public static Dictionary<string, Dictionary<string, string>> GridColumn { get { return gridcolumn; } set { gridcolumn = value; } }
        public static Dictionary<string, string> ContextMenuStrip { get { return contextmenustrip; } set { contextmenustrip = value; } }
        public static Dictionary<string, string> Dialog { get { return dialog; } set { dialog = value; } }
        public static Dictionary<string, string> Others { get { return others; } set { others = value; } }

        /// <summary>
        /// 根据keyvalue获取提示信息
        /// </summary>
        public static string GetShonMsg(string keyname)
        {
            string result = string.Empty;
            // Returns the Dialog text or, when the key is missing, the key itself, so an
            // untranslated code such as "40026" is shown as "40026".
            if (Dialog.ContainsKey(keyname))
                result = Dialog[keyname];
            else result = keyname;

            return result;
        }

        /// <summary>
        /// 根据keyvalue获取Toolbar栏按钮信息
        /// </summary>
        public static string GetToolbarMsg(string keyname)
        {
            string result = string.Empty;
            // Same fallback as GetShonMsg, but read from the Toolbar dictionary.
            if (Toolbar.ContainsKey(keyname))
                result = Toolbar[keyname];
            else result = keyname;

            return result;
        }
        #endregion char and dictionary

        #region widget help function

        /// <summary>
        /// 判断提示信息是否在提示表中
        /// </summary>
        /// <param name="keyname">信息码</param>
        /// <param name="msg">提示信息</param>
        private static bool GetMsg(string keyname, out string msg)
        {
            bool flag = false;
            // Unlike GetShonMsg, a miss yields an empty string and false, letting callers keep the
            // existing value.
            if (Dialog.ContainsKey(keyname))
            {
                msg = Dialog[keyname];
                flag = true;
            }
            else
            {
                msg = string.Empty;
                flag = false;
            }
            return flag;
        }

        /// <summary>
        /// 数据表的lang_id为整数，按其文字查找
        /// </summary>
        private static bool GetMsg(int keyname, out string msg)
        {
            // A lang_id of 12 is looked up as the Dialog key "12".
            return GetMsg(keyname.ToString(), out msg);
        }

        /// <summary>
        /// 刷新语言_设备List
        /// </summary>
        /// <param name="ltSource"></param>
        public static List<db5DataSet.RoomRow> RefreshInfo_Room(List<db5DataSet.RoomRow> ltSource)
        {
            // A null list is returned as is; otherwise rows are changed in place and the same list
            // is returned.
            if (ltSource == null) return ltSource;
            db5DataSet.RoomRow sourceItem;
            string msg;
            // Only the exact value "lang-zh" writes Type_Chinese; any other value, including the
            // default "en", writes Type_English. A row whose lang_id has no Dialog entry keeps its
            // text.
            if (Localization.Lang == "lang-zh")
            {
                foreach (db5DataSet.RoomRow item in ltSource)
                {
                    sourceItem = item;
                    msg = string.Empty;
                    if (GetMsg(sourceItem.lang_id, out msg))
                    {
                        sourceItem.Type_Chinese = msg;
                    }
                }
            }
            else
            {
                foreach (db5DataSet.RoomRow item in ltSource)
                {
                    sourceItem = item;
                    msg = string.Empty;
                    if (GetMsg(sourceItem.lang_id, out msg))
                    {
                        sourceItem.Type_English = msg;
                    }
                }
            }
            return ltSource;
        }

        /// <summary>
        /// 刷新语言_设备
        /// </summary>
        /// <param name="room"></param>
        public static db5DataSet.RoomRow RefreshInfo_Room(db5DataSet.RoomRow room)
        {
            // Single-row form of the list overload above, with the same null and language rules.
            if (room == null) return room;
            string msg;
            if (Localization.Lang == "lang-zh")
            {
                msg = string.Empty;
                if (GetMsg(room.lang_id, out msg))
                {
                    room.Type_Chinese = msg;
                }
            }
            else
            {
                msg = string.Empty;
                if (GetMsg(room.lang_id, out msg))
                {
                    room.Type_English = msg;
                }
            }
            return room;
        }

        /// <summary>
        /// 刷新语言_室内机子类List
        /// </summary>
        /// <param name="ltSource"></param>
        public static List<Resolution> RefreshInfo_IndoorSerial(List<Resolution> ltSource)
        {
            if (ltSource == null) return ltSource;
            Resolution sourceItem;
            IndoorSerial subItem;
            string msg;
            if (Localization.Lang == "lang-zh")
            {
                foreach (Resolution item in ltSource)
                {
                    sourceItem = item;
                    // Translation applies to each IndoorSerial in every Resolution's IndoorSorts;
                    // the Resolution objects themselves are not changed.
                    foreach (IndoorSerial insubItem in sourceItem.IndoorSorts)
                    {
                        subItem = insubItem;
                        msg = string.Empty;
                        if (GetMsg(subItem.lang_id, out msg))
                        {
                            subItem.SubSerial = msg;
                        }
                    }
                }
            }
            else
            {
                foreach (Resolution item in ltSource)
                {
                    sourceItem = item;
                    foreach (IndoorSerial insubItem in sourceItem.IndoorSorts)
                    {
                        subItem = insubItem;
                        msg = string.Empty;
                        if (GetMsg(subItem.lang_id, out msg))
                        {
                            subItem.SubSerialEN = msg;
                        }
                    }
                }
            }
            return ltSource;
        }

        /// <summary>
        /// 刷新语言_中央控制器
        /// </summary>
        /// <param name="CentralControl"></param>
        public static db5DataSet.CentralControlRow RefreshInfo_CentralControl(db5DataSet.CentralControlRow CentralControl)
        {
            // Null is returned for null input; otherwise RemarkCN or RemarkEN is replaced only
            // when Dialog holds the row's lang_id.
            if (CentralControl == null) return CentralControl;
            string msg = string.Empty;
            if (Localization.Lang == "lang-zh")
            {
                if (GetMsg(CentralControl.lang_id, out msg))
                {
                    CentralControl.RemarkCN = msg;
                }
                return CentralControl;
            }
            else
            {
                if (GetMsg(CentralControl.lang_id, out msg))
                {
                    CentralControl.RemarkEN = msg;
                }
                return CentralControl;
            }
        }

        /// <summary>
        /// 刷新语言_建筑List
        /// </summary>
        /// <param name="ltSource"></param>
        public static List<db5DataSet.BuildingTypeRow> RefreshInfo_BuildingType(List<db5DataSet.BuildingTypeRow> ltSource)
        {
            // Same pattern as RefreshInfo_Room, writing BuildingType_Ch or BuildingType_En.
            if (ltSource == null) return ltSource;
            db5DataSet.BuildingTypeRow sourceItem;
            string msg;
            if (Localization.Lang == "lang-zh")
            {
                foreach (db5DataSet.BuildingTypeRow item in ltSource)
                {
                    sourceItem = item;
                    msg = string.Empty;
                    if (GetMsg(sourceItem.lang_id, out msg))
                    {
                        sourceItem.BuildingType_Ch = msg;
                    }
                }
            }
            else
            {
                foreach (db5DataSet.BuildingTypeRow item in ltSource)
                {
                    sourceItem = item;
                    msg = string.Empty;
                    if (GetMsg(sourceItem.lang_id, out msg))
                    {
                        sourceItem.BuildingType_En = msg;
                    }
                }
            }
            return ltSource;
        }

        #endregion widget help function        
    }
}
