using System;
using System.Collections.Generic;
using VALVAFEN.Comm;

namespace VALVAFEN.UIUtil
{
    /// <summary>
    /// 刷新界面语言后的事件
    /// </summary>
    public delegate void RefreshedLanguageHandler(object sender, RefreshedLanguageArgs e);

    /// <summary>
    /// 对话框基类：BaseForm的标题栏与移动，加载时刷新语言后发出OnRefreshedLanguage，
    /// 各对话框在其中设置随状态变化的文字
    /// </summary>
    public class MyForm : BaseForm
    {
        /// <summary>
        /// 界面语言刷新后（参数为本窗体的控件名与文字）
        /// </summary>
        public event RefreshedLanguageHandler OnRefreshedLanguage;

        /// <summary>
        /// 确定、取消按钮：各对话框的设计器只设置它们的位置与事件，按钮由基类创建
        /// </summary>
        public System.Windows.Forms.Button kbOK;
        public System.Windows.Forms.Button kbCancel;

        public MyForm()
        {
            kbOK = new System.Windows.Forms.Button { Name = "kbOK", Text = "OK", Size = new System.Drawing.Size(90, 28) };
            kbCancel = new System.Windows.Forms.Button { Name = "kbCancel", Text = "Cancel", Size = new System.Drawing.Size(90, 28) };
            kbCancel.Click += (s, e) => { DialogResult = System.Windows.Forms.DialogResult.Cancel; Close(); };
            Controls.Add(kbOK);
            Controls.Add(kbCancel);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (DesignMode || OnRefreshedLanguage == null)
            {
                return;
            }
            Dictionary<string, string> dic;
            if (!Localization.Forms.TryGetValue(this.Name, out dic))
            {
                dic = new Dictionary<string, string>();
            }
            OnRefreshedLanguage(this, new RefreshedLanguageArgs(dic));
        }
    }
}
