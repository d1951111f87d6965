/*
 * Wraps GDI+ drawing calls so that coordinates and sizes, and in most methods the pen width or
 * font size, are multiplied by the current project's Scaling before drawing. Each method reads
 * View_Common.CurProjectInfo.Scaling at the moment it is called. The scaled values go through
 * Utiltity.ConvertFloat or ConvertInt and are then handed to the matching Graphics method. Callers
 * pass unscaled values and never see the scaled ones.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using VALVAFEN.ACSystem;
using VALVAFEN.Common;
using VALVAFEN.ModelView;
using VALVAFEN;


namespace GarsaLin.Common
{
    /// <summary>
    /// 该帮助类用于生成带缩放（精度）的GDI+绘图
    /// </summary>
    public static class GDIHelper
    {
        /// <summary>
        /// 绘制矩形
        /// </summary>
        /// <param name="Pen">画笔</param>
        /// <param name="x">起点坐标x</param>
        /// <param name="y">起点坐标y</param>
        /// <param name="width">矩形宽度</param>
        /// <param name="height">矩形长度</param>
        public static void DrawRectangle(Graphics g, Pen pen, float x, float y, float width, float height)
        {
            // Example: with Scaling 1.5, x 10, y 20, width 40, height 30 and a pen 2 wide, the
            // rectangle is drawn at (15, 30), 60 by 45, with a pen 3 wide.
            float tempLength = View_Common.CurProjectInfo.Scaling;
            x = Utiltity.ConvertFloat(x * tempLength);
            y = Utiltity.ConvertFloat(y * tempLength);
            width = Utiltity.ConvertFloat(width * tempLength);
            height=Utiltity.ConvertFloat(height*tempLength);
            // A new pen with the scaled width is created, so the caller's pen keeps its own width.
            pen =new Pen(pen.Color,pen.Width*tempLength);
            g.DrawRectangle(pen, x,y, width, height);
        }

        public static void DrawRectangle(Graphics g, Pen pen, Rectangle _Rectangle)
        {
            float tempLength = View_Common.CurProjectInfo.Scaling;
            pen = new Pen(pen.Color, pen.Width * tempLength);
            // Rectangle is a struct, so scaling the parameter leaves the caller's rectangle
            // unchanged.
            _Rectangle.X = Utiltity.ConvertInt(_Rectangle.X*tempLength);
            _Rectangle.Y = Utiltity.ConvertInt(_Rectangle.Y * tempLength);
            _Rectangle.Size = new Size(Utiltity.ConvertInt( _Rectangle.Size.Width * tempLength),Utiltity.ConvertInt(_Rectangle.Size.Height*tempLength));

            g.DrawRectangle(pen, _Rectangle);
        }
        
        /// <summary>
        /// 绘制直线
        /// </summary>
        /// <param name="g">画布</param>
        /// <param name="pen">画笔</param>
        /// <param name="headPoint"></param>
        /// <param name="tailPoint"></param>
        public static void DrawLine(Graphics g, Pen pen, Point headPoint, Point tailPoint)
        {
            float tempLength = View_Common.CurProjectInfo.Scaling;
            pen = new Pen(pen.Color, pen.Width * tempLength);
            // Both endpoints are scaled about the origin (0, 0), not about each other, so the line
            // moves as well as changes length.
            headPoint = new Point(Utiltity.ConvertInt(headPoint.X * tempLength), Utiltity.ConvertInt(headPoint.Y * tempLength));
            tailPoint = new Point(Utiltity.ConvertInt(tailPoint.X * tempLength), Utiltity.ConvertInt(tailPoint.Y * tempLength));
            g.DrawLine(pen, headPoint, tailPoint);
        }

        public static void DrawLine(Graphics g, Pen pen, int OriginX, int OriginY, int endX, int endY)
        {
            float tempLength = View_Common.CurProjectInfo.Scaling;
            pen = new Pen(pen.Color, pen.Width * tempLength);

            // Same scaling as the Point overload, applied to plain integer coordinates.
            OriginX = Utiltity.ConvertInt(OriginX * tempLength);
            OriginY = Utiltity.ConvertInt(OriginY * tempLength);
            endX = Utiltity.ConvertInt(endX * tempLength);
            endY = Utiltity.ConvertInt(endY * tempLength);
            g.DrawLine(pen, OriginX, OriginY, endX, endY);
        }

        public static void DrawPolygon(Graphics g, Pen pen, Point[] points)
        {
            float tempLength = View_Common.CurProjectInfo.Scaling;

            // The scaled points go into a new array, so the caller's array is left as it was.
            Point[] _points = new Point[points.Length];

            for (int i = 0; i < _points.Length; i++)
            {
                _points[i].X = Utiltity.ConvertInt(points[i].X * tempLength);
                _points[i].Y = Utiltity.ConvertInt(points[i].Y * tempLength);
            }

            pen = new Pen(pen.Color, pen.Width * tempLength);

            g.DrawPolygon(pen, _points);
        }

        public static void DrawImage(Graphics g, Image tarImg, Rectangle _Rectangle, Rectangle _Rectangle2)
        {
            float tempLength = View_Common.CurProjectInfo.Scaling;
            _Rectangle.X = Utiltity.ConvertInt(_Rectangle.X * tempLength);
            _Rectangle.Y = Utiltity.ConvertInt(_Rectangle.Y * tempLength);
            _Rectangle.Size = new Size(Utiltity.ConvertInt(_Rectangle.Size.Width * tempLength), Utiltity.ConvertInt(_Rectangle.Size.Height * tempLength));

            // Only the target rectangle is scaled: the second is the part of the image to draw,
            // read in image pixels.
            g.DrawImage(tarImg, _Rectangle, _Rectangle2, GraphicsUnit.Pixel);
        }

        public static void DrawImage(Graphics g, Image tarImg, Rectangle _Rectangle)
        {
            float tempLength = View_Common.CurProjectInfo.Scaling;
            // The whole destination rectangle is scaled, and the image is stretched to fill it.
            _Rectangle.X = Utiltity.ConvertInt(_Rectangle.X * tempLength);
            _Rectangle.Y = Utiltity.ConvertInt(_Rectangle.Y * tempLength);
            _Rectangle.Size = new Size(Utiltity.ConvertInt(_Rectangle.Size.Width * tempLength), Utiltity.ConvertInt(_Rectangle.Size.Height * tempLength));
            g.DrawImage(tarImg, _Rectangle);
        }

        public static void DrawString(Graphics g, string s, Font drawFont, Brush drawBrush, Point point)
        {
            float tempLength = View_Common.CurProjectInfo.Scaling;
            point.X = Utiltity.ConvertInt(point.X * tempLength);
            point.Y = Utiltity.ConvertInt(point.Y * tempLength);

            // The font is rebuilt from the family name, size times Scaling and the original style;
            // for example, 9 pt at Scaling 2 becomes 18 pt.
            Font font_ = new Font(drawFont.FontFamily.Name, drawFont.Size * tempLength,drawFont.Style); 
            g.DrawString(s, font_, drawBrush, point);
        }
        public static void DrawString(Graphics g, string s, Font drawFont, Brush drawBrush, Point point, StringFormat drawFormat)
        {
            float tempLength = View_Common.CurProjectInfo.Scaling;
            point.X = Utiltity.ConvertInt(point.X * tempLength);
            point.Y = Utiltity.ConvertInt(point.Y * tempLength);

            // Only the family name and scaled size are passed here, so the new font has the
            // regular style whatever drawFont's style is.
            Font font_ = new Font(drawFont.FontFamily.Name, drawFont.Size * tempLength); 
            g.DrawString(s, font_, drawBrush, point, drawFormat);
        }

        public static void DrawEllipse(Graphics g, Pen pen, int x, int y, int width, int height)
        {
            float tempLength = View_Common.CurProjectInfo.Scaling;
            x = Utiltity.ConvertInt(x * tempLength);
            y = Utiltity.ConvertInt(y * tempLength);
            width = Utiltity.ConvertInt(width * tempLength);
            height = Utiltity.ConvertInt(height * tempLength);
            // Position and size are scaled, but the pen is used as passed, so the outline width
            // does not follow Scaling.
            g.DrawEllipse(pen, x, y, width, height);
        }

    }
}
