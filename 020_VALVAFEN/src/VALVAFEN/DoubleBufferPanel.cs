/*
 * Panel that paints through an off-screen buffer, does all its own painting in the paint message
 * and redraws fully on resize, to cut flicker.
 */
using System.Windows.Forms;

namespace VALVAFEN
{
    /// <summary>
    /// 设置界面图形刷新的方式，降低图形刷新的速度
    /// </summary>
    public class DoubleBufferPanel : Panel
    {
        public DoubleBufferPanel()
        {
            this.DoubleBuffered = true;
            this.SetStyle(ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            this.UpdateStyles();
        }
    }
}
