/*
 * Gives every dialog derived from it a styled OK and Cancel button pair. After the form loads, it
 * raises OnRefreshedLanguage with this form's localized control texts, looked up by the form's
 * Name, so subclasses can set text that depends on state.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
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
        /// 对话框的确定、取消按钮：各对话框的设计器只设其位置、次序与Click
        /// </summary>
        public Button kbOK;
        public Button kbCancel;

        public MyForm()
        {
            // The buttons are added in the base constructor, which runs before a subclass's
            // InitializeComponent. The designer code can then move them, and these locations hold
            // until it does.
            this.kbOK = CreateButton("kbOK", "确定", new Point(340, 395));
            this.kbCancel = CreateButton("kbCancel", "取消", new Point(445, 395));
            // 取消关闭对话框（多数对话框的设计器不为它接Click）
            this.kbCancel.DialogResult = DialogResult.Cancel;
            // Escape presses 取消
            this.CancelButton = this.kbCancel;
        }

        private Button CreateButton(string name, string text, Point location)
        {
            Button button = new Button();
            button.Name = name;
            button.Text = text;
            button.Location = location;
            button.Size = new Size(99, 39);
            button.BackColor = Color.Transparent;
            button.BackgroundImage = GarsaLin.Properties.Resources.button;
            button.BackgroundImageLayout = ImageLayout.Stretch;
            button.FlatStyle = FlatStyle.Flat;
            button.ForeColor = Color.White;
            button.UseVisualStyleBackColor = false;
            this.Controls.Add(button);
            return button;
        }

        protected override void OnLoad(EventArgs e)
        {
            // Calling base.OnLoad first raises Load, so subclass Load handlers run before the
            // language event.
            base.OnLoad(e);
            // Skipped in the designer and when no handler is attached, so the event is never
            // invoked while null.
            if (DesignMode || OnRefreshedLanguage == null)
            {
                return;
            }
            Dictionary<string, string> dic;
            // A Name with no registered texts still raises the event, with an empty dictionary.
            if (!Localization.Forms.TryGetValue(this.Name, out dic))
            {
                dic = new Dictionary<string, string>();
            }
            OnRefreshedLanguage(this, new RefreshedLanguageArgs(dic));
        }
    }
}
