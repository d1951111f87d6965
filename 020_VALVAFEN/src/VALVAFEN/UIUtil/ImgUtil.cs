/*
 * Produces small bitmaps for the interface: unit images rotated by quarter turns, scaled images,
 * and 32-pixel door, window and room-shape icons. Icons are painted by the private Draw helper on
 * a white, antialiased canvas, and the room-shape variants reuse OverturnImage to turn the base
 * shape. The bitmaps returned are new objects owned by the caller.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using VALVAFEN.Room;

namespace VALVAFEN
{
    /// <summary>
    /// 图片处理：单元图片按角度旋转、缩略图，房间工具栏的门、窗、房间形状图标（在代码中绘制）
    /// </summary>
    public class ImgUtil
    {
        private const int IconSize = 32;

        /// <summary>
        /// 按单元的角度（0、90、180、270）旋转图片；旋转的是副本，缓存中的原图不变
        /// </summary>
        public static void OverturnImage(ref Image img, int corner)
        {
            if (img == null)
            {
                return;
            }
            RotateFlipType type;
            // Brings any angle into 0..359 before matching. C# % keeps the sign of the left
            // operand, so -90 gives -90, plus 360 gives 270; 450 gives 90.
            switch (((corner % 360) + 360) % 360)
            {
                case 90:
                    type = RotateFlipType.Rotate90FlipNone;
                    break;
                case 180:
                    type = RotateFlipType.Rotate180FlipNone;
                    break;
                case 270:
                    type = RotateFlipType.Rotate270FlipNone;
                    break;
                // A result of 0, or any angle that is not an exact quarter turn such as 45, leaves
                // img as it is and allocates nothing.
                default:
                    return;
            }
            // Bitmap(Image) copies the pixels, so rotating the copy leaves the caller's original
            // unchanged. The ref is then pointed at the copy.
            Image copy = new Bitmap(img);
            copy.RotateFlip(type);
            img = copy;
        }

        /// <summary>
        /// 缩放到给定大小
        /// </summary>
        public static Image ReduceImage(Image img, int width, int height)
        {
            // Clamping to 1 avoids the exception Bitmap throws for zero or negative sizes; a width
            // of 0 yields an image 1 pixel wide. Aspect ratio is not kept.
            Bitmap bmp = new Bitmap(System.Math.Max(1, width), System.Math.Max(1, height));
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                // Stretches the whole source over the target, so img must not be null.
                g.DrawImage(img, new Rectangle(0, 0, bmp.Width, bmp.Height));
            }
            return bmp;
        }

        /// <summary>
        /// 门的图标：门框与开门弧线
        /// </summary>
        public static Image GetDoorImg()
        {
            return Draw(g =>
            {
                g.DrawLine(Pens.Black, 4, 28, 28, 28);
                g.DrawLine(Pens.Black, 4, 28, 4, 4);
                // The box (-20,4,48,48) gives a circle centred at (4,28) with radius 24. Starting
                // at 270° and sweeping 90° clockwise draws the quarter from (4,4) to (28,28).
                g.DrawArc(Pens.Black, -20, 4, 48, 48, 270, 90);
            });
        }

        /// <summary>
        /// 窗的图标：窗框与中线
        /// </summary>
        public static Image GetWindowImg()
        {
            return Draw(g =>
            {
                g.DrawRectangle(Pens.Black, 2, 12, 28, 8);
                g.DrawLine(Pens.Black, 2, 16, 30, 16);
            });
        }

        /// <summary>
        /// 房间形状图标；index 1～4 为同一形状的四个方向
        /// </summary>
        public static Image GetImgByRoomType(RoomTypeEnum type, int index)
        {
            // Any type other than LForm and Triangle, including Rectangle, draws the plain
            // rectangle.
            Image img = Draw(g =>
            {
                if (type == RoomTypeEnum.LForm)
                {
                    g.DrawPolygon(Pens.Black, new Point[] { new Point(4, 4), new Point(14, 4), new Point(14, 18), new Point(28, 18), new Point(28, 28), new Point(4, 28) });
                }
                else if (type == RoomTypeEnum.Triangle)
                {
                    g.DrawPolygon(Pens.Black, new Point[] { new Point(4, 4), new Point(4, 28), new Point(28, 28) });
                }
                else
                {
                    g.DrawRectangle(Pens.Black, 4, 6, 24, 20);
                }
            });
            // Index 1 keeps the base shape, and 2, 3 and 4 turn it by 90, 180 and 270. Index 5
            // would ask for 360, which OverturnImage ignores.
            if (index > 1)
            {
                OverturnImage(ref img, (index - 1) * 90);
            }
            return img;
        }

        private static Image Draw(System.Action<Graphics> paint)
        {
            Bitmap bmp = new Bitmap(IconSize, IconSize);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                // A new Bitmap starts transparent, so the icon is cleared to white before
                // painting.
                g.Clear(Color.White);
                g.SmoothingMode = SmoothingMode.AntiAlias;
                paint(g);
            }
            return bmp;
        }
    }
}
