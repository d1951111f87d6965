/*
 * Holds the application's localized UI text as plain dictionaries, one per category, plus a
 * registration flag, so the whole set can be serialized as one object. Each property hands out and
 * replaces its backing field directly, with no copying or validation. Forms and GridColumn are
 * two-level maps: an outer key selects an inner key-to-text map. The other categories map a key
 * straight to its text.
 */
using System;
using System.Windows.Forms;
using VALVAFEN.Common;
using System.Collections.Generic;

namespace VALVAFEN.Comm
{
    /// <summary>
    /// 本地化文字资源类
    /// </summary>
    [Serializable]
    public class LocalizationDir
    {
        /// <summary>
        /// 窗体文字资源
        /// </summary>
        private Dictionary<string, Dictionary<string, string>> forms = new Dictionary<string, Dictionary<string, string>>();

        /// <summary>
        /// 列表语言
        /// </summary>
        private Dictionary<string, Dictionary<string, string>> gridcolumn = new Dictionary<string, Dictionary<string, string>>();

        /// <summary>
        /// 菜单资源
        /// </summary>
        private Dictionary<string, string> menu = new Dictionary<string, string>();

        /// <summary>
        /// 右键菜单
        /// </summary>
        private Dictionary<string, string> contextmenustrip = new Dictionary<string, string>();

        /// <summary>
        /// 工具栏资源
        /// </summary>
        private Dictionary<string, string> toolbar = new Dictionary<string, string>();

        /// <summary>
        /// 对话框
        /// </summary>
        private Dictionary<string, string> dialog = new Dictionary<string, string>();

        /// <summary>
        /// 是否已经注册
        /// </summary>
        private bool isregister=false;

        /// <summary>
        /// 其他
        /// </summary>
        private Dictionary<string, string> others = new Dictionary<string, string>();

        /// <summary>
        /// 是否注册
        /// </summary>
        public bool IsRegister
        {
            // Kept alongside the text so that a serialized copy also records the registration
            // state.
            get { return isregister; }
            set { isregister = value; }
        }

        /// <summary>
        /// 菜单
        /// </summary>
        public Dictionary<string, string> Menu
        {
            // The getter returns the live dictionary, so edits through it change this object, and
            // the setter swaps the reference. Because the fields start as empty dictionaries, a
            // getter returns null only after null was set.
            get { return menu; }
            set { menu = value; }
        }

        /// <summary>
        /// 工具栏
        /// </summary>
        public Dictionary<string, string> Toolbar
        {
            get { return toolbar; }
            set { toolbar = value; }
        }

        /// <summary>
        /// 窗体
        /// </summary>
        public Dictionary<string, Dictionary<string, string>> Forms
        {
            // An outer lookup returns an inner dictionary, which must itself be checked for the
            // inner key before its text is read.
            get { return forms; }
            set { forms = value; }
        }

        /// <summary>
        /// 列表语言
        /// </summary>
        public Dictionary<string, Dictionary<string, string>> GridColumn
        {
            // Same two-level shape as Forms.
            get { return gridcolumn; }
            set { gridcolumn = value; }
        }

        /// <summary>
        /// 右键菜单
        /// </summary>
        public Dictionary<string, string> ContextMenuStrip
        {
            get { return contextmenustrip; }
            set { contextmenustrip = value; }
        }

        /// <summary>
        /// 对话框
        /// </summary>
        public Dictionary<string, string> Dialog
        {
            get { return dialog; }
            set { dialog = value; }
        }

        /// <summary>
        /// 其他
        /// </summary>
        public Dictionary<string, string> Others
        {
            get { return others; }
            set { others = value; }
        }
    }
}
