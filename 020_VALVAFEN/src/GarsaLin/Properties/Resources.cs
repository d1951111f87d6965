/*
 * Supplies a button background bitmap that is built on first access and then kept in a static
 * field, so every later call returns the same object.
 */
using System.Drawing;

namespace GarsaLin.Properties
{
    /// <summary>
    /// 程序的图片资源；图片文件没有随程序提供，用代码生成的空白图代替
    /// </summary>
    internal class Resources
    {
        private static Bitmap _button;

        /// <summary>
        /// 按钮背景图（占位图：中灰，按钮的白字可见）
        /// </summary>
        internal static Bitmap button
        {
            get
            {
                if (_button == null)
                {
                    _button = new Bitmap(80, 24);
                    // Only the Graphics is disposed here; the bitmap stays cached for reuse.
                    using (Graphics g = Graphics.FromImage(_button))
                    {
                        g.Clear(Color.Gray);
                    }
                }
                return _button;
            }
        }
    }
}
