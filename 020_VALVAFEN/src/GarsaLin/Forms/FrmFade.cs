/*
 * A borderless, top-most picture popup. Load sets the opacity to zero and starts the fade timer,
 * and each tick raises it until the form is fully opaque. Clicking the picture, or the form losing
 * focus, closes it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GarsaLin.Forms
{
    /// <summary>
    /// Shows a unit's or controller's picture enlarged, fading in; a click or leaving it closes it.
    /// </summary>
    public partial class FrmFade : Form
    {
        public FrmFade(Image image)
        {
            InitializeComponent();
            this.picImage.Image = image;
        }

        private void FrmFade_Load(object sender, EventArgs e)
        {
            this.Opacity = 0;
            this.timerFade.Start();
        }

        private void timerFade_Tick(object sender, EventArgs e)
        {
            if (this.Opacity >= 1)
            {
                this.timerFade.Stop();
                return;
            }
            // Steps of 0.1 at the designer's 30 ms interval give a fade-in of roughly 300 ms.
            this.Opacity += 0.1;
        }

        private void picImage_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void FrmFade_Deactivate(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
