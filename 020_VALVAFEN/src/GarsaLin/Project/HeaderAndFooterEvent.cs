/*
 * Draws the page furniture for an iTextSharp document while the static flag PAGE_NUMBER is on. At
 * each page end it draws a logo, an empty header, a localized footer with the current page number,
 * the shared template tpl beside that footer, and a 45-degree watermark. When the document closes,
 * it writes the last page number into tpl, so every page shows the same total. tpl must be created
 * and assigned before the first page ends. BaseFontAndSize resolves a named Windows font and falls
 * back to the system default font.
 */
using System.Windows.Forms;
using VALVAFEN.Comm;
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace GarsaLin.Project
{
    public class HeaderAndFooterEvent : PdfPageEventHelper
    {
        private string m_WatermaskText;
        private BaseFont m_WatermaskTextFont;
        /// <summary>
        /// Both fonts are built for each new handler through BaseFontAndSize, which registers the
        /// Windows font folder on every call.
        /// </summary>
        private Font font10  = BaseFontAndSize(eFontType.黑体, 10, 0, iTextSharp.text.BaseColor.Black);
        private Font font30 = BaseFontAndSize(eFontType.黑体, 30, 0, iTextSharp.text.BaseColor.Black);
        /// <summary>
        /// tpl is static, so all handlers share it. OnCloseDocument writes to it whatever
        /// PAGE_NUMBER is, so it has to be assigned whenever this handler is attached.
        /// </summary>
        public static PdfTemplate tpl = null;
        public static bool PAGE_NUMBER = false;

        public HeaderAndFooterEvent(string watermaskText, BaseFont watermaskTextFont)
        {
            m_WatermaskText = watermaskText;
            m_WatermaskTextFont = watermaskTextFont;
        }

        public override void OnEndPage(PdfWriter writer, Document document)
        {

            if (!PAGE_NUMBER) return;
            // The logo is loaded from the application folder on every page end, so a missing file
            // makes the page end throw.
            string logoImage = Application.StartupPath + "\\images\\logo.jpg";
            Image image180 = Image.GetInstance(logoImage);
            Chunk imgchk = new Chunk(image180, -15, -15);
            Phrase pc = new Phrase(imgchk);

            Phrase header = new Phrase("", font10);  //页眉
            // The localized format string gets the current page number as {0}.
            Phrase foot = new Phrase(string.Format(Localization.GetShonMsg("50104"), writer.PageNumber), font10);  //页脚


            PdfContentByte cb = writer.DirectContent;
            cb.SetFontAndSize(m_WatermaskTextFont, 50);
            // The template sits 21 points to the right of the footer's centre, so the total
            // written at close appears after the footer text on every page.
            cb.AddTemplate(tpl, document.Right - 54 + document.LeftMargin, document.Bottom - 30);
            ColumnText.ShowTextAligned(cb, Element.ALIGN_CENTER, foot, document.Right - 75 + document.LeftMargin, document.Bottom - 30, 0);  //在页面的下方创建页脚  

            // The save and restore bracket the logo, header and rotated watermark so they leave no
            // graphics state on the content stream.
            cb.SaveState();

            ColumnText.ShowTextAligned(cb, Element.ALIGN_CENTER, pc, document.Left + document.LeftMargin - 10, document.Top + document.TopMargin - 25, 0);
            ColumnText.ShowTextAligned(cb, Element.ALIGN_CENTER, header, document.Left + 35 + document.LeftMargin, document.Top + document.TopMargin - 35, 0);
           
            Phrase p = new Phrase(m_WatermaskText, font30);
            ColumnText.ShowTextAligned(cb, Element.ALIGN_CENTER, p, document.PageSize.Width / 2,
                                       document.PageSize.Height / 2, 45);

           
            cb.RestoreState();



            base.OnEndPage(writer, document);
        }

        public override void OnStartPage(PdfWriter writer, Document document)
        {

            if (!PAGE_NUMBER) return;
            // The writer's page count follows the page being started, but only while page
            // numbering is on.
            writer.PageCount = writer.PageNumber;
        }

        //重写OnCloseDocument事件，在文件关闭时填充tpl模板的内容
        public override void OnCloseDocument(PdfWriter writer, Document document)
        {

            // The page count is written in the report's own font (SIMYOU.TTF for Chinese reports),
            // so an English report needs no Windows font file.
            BaseFont bf = m_WatermaskTextFont;
            // The template is filled only at close because the final page count is not known until
            // then.
            tpl.BeginText();//开始写入对象  
            tpl.SetFontAndSize(bf, 10);//模板的字体

            // writer.PageNumber at close is one past the final page, so every page shows the same
            // total: the last page's number.
            tpl.ShowText((writer.PageNumber - 1).ToString());//模板要显示的内容 显示为第几页
            tpl.EndText();//结束模板写入  
            tpl.ClosePath();
        }

        /// <summary>
        /// 设置字体
        /// </summary>
        /// <param name="font_name"></param>
        /// <param name="size"></param>
        /// <param name="style"></param>
        /// <param name="baseColor"></param>
        /// <returns></returns>
        public static Font BaseFontAndSize(eFontType font_name, int size, int style, iTextSharp.text.BaseColor baseColor)
        {
            // A style below -1 becomes 0 (normal), while -1 itself is passed through unchanged.
            Font myfont = null; int _style;
            if (style < -1)
            {
                _style = 0;
            }
            else {
                _style = style;
            }
            FontFactory.RegisterDirectory(@"c:/windows/fonts");//注册字体
            switch (font_name)
            {
                // The Chinese fonts use Identity-H (horizontal Unicode) encoding, while Arial uses
                // CP1252. A font that is not registered leaves myfont null.
                case eFontType.黑体:
                    if (FontFactory.RegisteredFonts.Contains("黑体"))
                    {
                        myfont = FontFactory.GetFont("黑体", BaseFont.IDENTITY_H, false, size, _style, baseColor);//黑体
                    }
                    break;
                case eFontType.宋体:
                    if (FontFactory.RegisteredFonts.Contains("宋体"))
                    {
                        myfont = FontFactory.GetFont("宋体", BaseFont.IDENTITY_H, false, size, _style, baseColor);//宋体
                    }
                    break;
                case eFontType.Airal:
                    if (FontFactory.RegisteredFonts.Contains("arial"))
                    {
                        myfont = FontFactory.GetFont("arial", BaseFont.CP1252, false, size, _style, baseColor);//Arial
                    }
                    break;
                // Microsoft YaHei is tried first under its Chinese name and then under its English
                // name.
                case eFontType.微软雅黑:
                    if (FontFactory.RegisteredFonts.Contains("微软雅黑"))
                    {
                        myfont = FontFactory.GetFont("微软雅黑", size, _style, baseColor);
                    }
                    else if (FontFactory.RegisteredFonts.Contains("microsoft yahei"))
                        myfont = FontFactory.GetFont("microsoft yahei", size, _style, baseColor);
                    break;
                default:
                    break;
            }
            // Any font that could not be resolved, including an unknown eFontType, falls back to
            // the system default font's name at the same size, style and colour.
            if (myfont == null)
            {
                string name = System.Drawing.SystemFonts.DefaultFont.Name;
                myfont = FontFactory.GetFont(name, size, _style, baseColor);
            }
            return myfont;
        }

    }
}
