/*
 * Paints the optional background grid onto a control's surface with a light grey pen, 20 pixels
 * apart.
 */
using System.Drawing;
using System.Windows.Forms;

namespace GarsaLin.Draw
{
    /// <summary>
    /// 绘图区背景网格：视图设置中打开网格时，按固定间距画浅色网格线
    /// </summary>
    public static class DrawGrid
    {
        /// <summary>
        /// 网格间距（像素）
        /// </summary>
        private const int GridSpace = 20;

        public static void Draw(Graphics g, Control panel)
        {
            // With the grid turned off in the view setting, nothing is drawn.
            if (!VALVAFEN.ViewSetting.Grid)
            {
                return;
            }
            using (Pen pen = new Pen(Color.FromArgb(230, 230, 230), 1))
            {
                // Lines start at 0 and stop before the edge, so a 100-pixel-wide panel gets
                // vertical lines at 0, 20, 40, 60 and 80.
                for (int x = 0; x < panel.Width; x += GridSpace)
                {
                    g.DrawLine(pen, x, 0, x, panel.Height);
                }
                for (int y = 0; y < panel.Height; y += GridSpace)
                {
                    g.DrawLine(pen, 0, y, panel.Width, y);
                }
            }
        }
    }
}
