/*
 * Base for borderless dialogs with a custom title panel. Pressing, moving and releasing the left
 * button over the panel drags the form through the formPoint offset and the formMove flag. On load
 * it sets the window icon and the title image from LogoFrom.ico, then localizes the controls.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using VALVAFEN.Comm;
namespace VALVAFEN.UIUtil
{
    public partial class BaseForm : Form
    {
        #region 窗口移动代码

        /// <summary>
        /// Offset from the screen cursor to the form's top-left corner, set on mouse down and
        /// applied on every move.
        /// </summary>
        private Point formPoint;
        #endregion 窗口移动代码
        public BaseForm()
        {
            InitializeComponent();
        }

        protected virtual void button4_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        //添加窗体移动事件

        private bool formMove = false;
        /// <summary>
        /// Standard Win32 message and hit-test codes.
        /// </summary>
        private int WM_NCHITTEST = 0x0084;
        private int HTCLIENT = 1;
        private int HTSIZE = 4;
        private int HTCAPTION = 2;
        private int WM_SIZING = 0x0214;
        private int HTMINBUTTON = 8;
        private int BorderWidth = 5;

        private void kryptonPanel3_MouseDown(object sender, MouseEventArgs e)
        {
            // A form that fills the primary working area is not dragged.
            if (this.Size == Screen.PrimaryScreen.WorkingArea.Size)
            {
                return;
            }
            formPoint = new Point();
            if (e.Button == MouseButtons.Left)
            {
                int xOffset;
                int yOffset;
                // The panel sits at client (0,0), so e is the cursor within the form. For example,
                // e=(100,10) with a 4x4 frame border gives an offset of (-104,-14).
                xOffset = -e.X - SystemInformation.FrameBorderSize.Width;
                yOffset = -e.Y - SystemInformation.FrameBorderSize.Height;
                formPoint = new Point(xOffset, yOffset);
                formMove = true;
            } 
        }

        private void kryptonPanel3_MouseMove(object sender, MouseEventArgs e)
        {
            if (formMove)
            {
                Point mousePos = Control.MousePosition;
                mousePos.Offset(formPoint.X, formPoint.Y);
                // Continuing the example, a cursor at screen (500,300) puts the form at (396,286).
                Location = mousePos;
            }
        }

        private void kryptonPanel3_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                formMove = false; 
            }
        }


        protected override void WndProc(ref Message m)
        {
            if (m.Msg == WM_NCHITTEST)
            {
                // Hit-test results from the base handler are returned unchanged.
                base.WndProc(ref m);
                if (this.DesignMode) return;

                if ((int)m.Result == HTCLIENT)
                {
                    return;
                }
                return;

            }
            base.WndProc(ref m);
        }

        private void BaseForm_Load(object sender, EventArgs e)
        {
            if (!DesignMode)
            {
                // FileMode.Open throws if LogoFrom.ico is missing from the application folder.
                System.IO.FileStream fs = new System.IO.FileStream(AppDomain.CurrentDomain.BaseDirectory + "LogoFrom.ico", System.IO.FileMode.Open, System.IO.FileAccess.Read);
                int byteLength = (int)fs.Length;
                byte[] bytes = new byte[byteLength];
                fs.Read(bytes, 0, byteLength);
                System.Drawing.Icon myIcon = new System.Drawing.Icon(AppDomain.CurrentDomain.BaseDirectory + "LogoFrom.ico");
                this.Icon = myIcon;
                fs.Close();
                // The picture is decoded from a copy of the bytes in memory, which is independent
                // of the file stream closed above.
                System.Drawing.Image image = System.Drawing.Image.FromStream(new System.IO.MemoryStream(bytes));
                pictureBox1.BackgroundImage = image;
                Localization.RefreshLanguage(this);
            }
        }
    }
}
