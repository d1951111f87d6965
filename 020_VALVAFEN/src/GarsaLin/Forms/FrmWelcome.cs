/*
 * Shows a borderless splash screen whose status text animates while the program loads. The Shown
 * handler builds the status label over the background image and starts a 500 ms timer. Each tick
 * adds a dot or resets the text to the latest info, which UpdateInfo can change at any time.
 * ShutDown stops the timer and disposes the form by invoking onto the form's thread.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;

namespace GarsaLin.Forms
{
    public partial class FrmWelcome : Form
    {
        private Label lab2;
        private string strInfo { get; set; }
        /// <summary>
        /// iStep counts ticks in a four-step cycle: ticks at 1, 2 and 3 append a dot, and the tick
        /// at 4 restores strInfo and starts over, so "abc" becomes "abc.", "abc..", "abc..." and
        /// back to "abc" every two seconds.
        /// </summary>
        private int iStep = 1;
        System.Windows.Forms.Timer t;

        /// <summary>
        /// 欢迎界面
        /// </summary>
        /// <param name="Info">加载信息</param>
        public FrmWelcome(string Info)
        {
            InitializeComponent();
            strInfo = Info;
            t = new System.Windows.Forms.Timer();
            t.Interval = 500;
            t.Tick += new EventHandler(t_Tick);
            StartPosition = FormStartPosition.CenterScreen;       
        }

        void t_Tick(object sender, EventArgs e)
        {
            if (iStep % 4 == 0)
            {
                if (lab2.InvokeRequired)
                {
                    Action<string> a = x => { lab2.Text = x.ToString(); };
                    lab2.Invoke(a, strInfo);

                }
                else
                {
                    lab2.Text = strInfo;
                }
                iStep = 1;
            }
            else
            {
                if (lab2.InvokeRequired)
                {
                    Action a = () => { lab2.Text += "."; };
                    lab2.Invoke(a);
                }
                else
                {
                    lab2.Text += ".";
                }
                iStep++;
            }
        }
        public void UpdateInfo(string Info)
        {
            // The new text appears at the next reset, up to four ticks later, not at once.
            strInfo = Info;
        }

        private void FrmWelcome_Shown(object sender, EventArgs e)
        {
            lab2 = new Label();
            lab2.Text = strInfo;
            lab2.ForeColor = Color.Gray;
            // With the designer sizes this is 229 - 0 - 22 = 207, which puts the label 22 pixels
            // above the bar in picBackImg's coordinates, since the picture box becomes its parent.
            lab2.Location = new Point(5, picBar.Location.Y - picBackImg.Location.Y - 22);
            lab2.Parent = picBackImg;
            lab2.BackColor = Color.Transparent;
            lab2.AutoSize = true;
            lab2.Font = new Font(FontFamily.GenericSerif, 9);
            picBackImg.ImageLocation = System.IO.Path.Combine(Application.StartupPath, "images", "Welcome.png");
            picBackImg.SizeMode = PictureBoxSizeMode.StretchImage;
            picBar.BackColor = System.Drawing.Color.FromArgb(50, 52, 54);
            picBackImg.SendToBack();
            lab2.BringToFront();
            // The timer starts only after lab2 exists, because every tick writes to it.
            t.Start();
        }
        public void ShutDown()
        {
            try
            {
                // The work is done only when the call comes from another thread; a call on the
                // form's own thread does nothing.
                if (this.InvokeRequired)
                {
                    Action a = () =>
                    {
                        this.DialogResult = DialogResult.OK;
                        if (t != null)
                        {
                            t.Stop();
                            t.Dispose();
                        }
                        this.Dispose();
                    };
                    this.Invoke(a);
                }
            }

            catch (Exception ex)
            {
                VALVAFEN.Common.Logger.Write("FrmWelcome关闭异常,ShutDown()" + ex.ToString());
            }

        }
    }
}
