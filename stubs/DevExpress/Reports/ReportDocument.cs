// Stand-in for the DevExpress reporting library (XtraPrinting): the built pages and what they hold (texts,
// pictures, lines, frames), drawn with System.Drawing for preview, printing and the PDF file.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.UI
{
    /// <summary>
    /// Holds built pages as lists of bricks and paints them with System.Drawing in hundredths of an
    /// inch. RenderPage sizes a bitmap by dpi/100 and scales the graphics to match, so at 200 dpi
    /// an 850 by 1100 page becomes a 1700 by 2200 pixel bitmap drawn at scale 2.
    /// CreatePrintDocument sets the paper to the page size with no margins and draws one page per
    /// PrintPage event. It resets its page counter at BeginPrint, so a second print starts again at
    /// the first page. Each brick fills its background unless the colour is fully transparent,
    /// draws its own content, then strokes each border side set in its flags. Text alignment is
    /// split into a column (value mod 3) and a row (value divided by 3).
    /// </summary>
    internal class ReportPage
    {
        public readonly List<Brick> Bricks = new List<Brick>();
    }

    internal class ReportDocument
    {
        public readonly List<ReportPage> Pages = new List<ReportPage>();

        public ReportDocument(int pageWidth, int pageHeight)
        {
            PageWidth = pageWidth;
            PageHeight = pageHeight;
        }

        public int PageWidth { get; private set; }
        public int PageHeight { get; private set; }

        /// <summary>Draws a page; the graphics take hundredths of an inch.</summary>
        public void Draw(Graphics g, int index)
        {
            g.SmoothingMode = SmoothingMode.AntiAlias;
            foreach (Brick brick in Pages[index].Bricks)
                brick.Draw(g);
        }

        public Bitmap RenderPage(int index, float dpi)
        {
            Bitmap bitmap = new Bitmap((int)(PageWidth * dpi / 100), (int)(PageHeight * dpi / 100));
            // At 100 dpi one pixel is one report unit, and fonts in points keep their size.
            bitmap.SetResolution(100, 100);
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                g.Clear(Color.White);
                g.ScaleTransform(dpi / 100, dpi / 100);
                g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
                Draw(g, index);
            }
            return bitmap;
        }

        public PrintDocument CreatePrintDocument()
        {
            PrintDocument document = new PrintDocument();
            document.DefaultPageSettings.PaperSize = new PaperSize("Report", PageWidth, PageHeight);
            document.DefaultPageSettings.Margins = new Margins(0, 0, 0, 0);
            int next = 0;
            document.BeginPrint += (s, e) => next = 0;
            document.PrintPage += (s, e) =>
            {
                if (next < Pages.Count)
                    Draw(e.Graphics, next);
                next++;
                e.HasMorePages = next < Pages.Count;
            };
            return document;
        }
    }

    internal abstract class Brick
    {
        public RectangleF Rect;
        public Color BackColor = Color.Transparent;
        public Color BorderColor = Color.Black;
        public BorderSide Borders;
        public float BorderWidth = 1;

        public void SetFrame(XRControl control)
        {
            BackColor = control.BackColor;
            BorderColor = control.BorderColor;
            Borders = control.Borders;
            BorderWidth = control.BorderWidth;
        }

        public void Draw(Graphics g)
        {
            if (BackColor.A > 0)
            {
                using (Brush brush = new SolidBrush(BackColor))
                    g.FillRectangle(brush, Rect);
            }
            DrawContent(g);
            if (Borders == BorderSide.None || BorderWidth <= 0)
                return;
            using (Pen pen = new Pen(BorderColor, BorderWidth))
            {
                RectangleF r = Rect;
                if ((Borders & BorderSide.Left) != 0) g.DrawLine(pen, r.Left, r.Top, r.Left, r.Bottom);
                if ((Borders & BorderSide.Top) != 0) g.DrawLine(pen, r.Left, r.Top, r.Right, r.Top);
                if ((Borders & BorderSide.Right) != 0) g.DrawLine(pen, r.Right, r.Top, r.Right, r.Bottom);
                if ((Borders & BorderSide.Bottom) != 0) g.DrawLine(pen, r.Left, r.Bottom, r.Right, r.Bottom);
            }
        }

        protected abstract void DrawContent(Graphics g);
    }

    internal class FrameBrick : Brick
    {
        protected override void DrawContent(Graphics g) { }
    }

    internal class TextBrick : Brick
    {
        public string Text;
        public Font Font;
        public Color ForeColor;
        public TextAlignment Alignment;
        public PaddingInfo Padding;
        public bool WordWrap;
        public XRControl PageSource;   // fires PrintOnPage when the brick lands on a page
        public string TotalFormat;      // "page {0} of {1}", filled in when all pages are known
        public int PageIndex;

        protected override void DrawContent(Graphics g)
        {
            if (string.IsNullOrEmpty(Text))
                return;
            RectangleF r = new RectangleF(Rect.X + Padding.Left, Rect.Y + Padding.Top,
                Rect.Width - Padding.Left - Padding.Right, Rect.Height - Padding.Top - Padding.Bottom);
            int column = (int)Alignment % 3, line = (int)Alignment / 3;
            using (StringFormat format = new StringFormat())
            using (Brush brush = new SolidBrush(ForeColor))
            {
                format.Alignment = column == 0 ? StringAlignment.Near : column == 1 ? StringAlignment.Center : StringAlignment.Far;
                format.LineAlignment = line == 0 ? StringAlignment.Near : line == 1 ? StringAlignment.Center : StringAlignment.Far;
                if (!WordWrap)
                    format.FormatFlags |= StringFormatFlags.NoWrap;
                g.DrawString(Text, Font, brush, r, format);
            }
        }
    }

    internal class ImageBrick : Brick
    {
        public Image Image;
        public ImageSizeMode Sizing;

        protected override void DrawContent(Graphics g)
        {
            if (Image == null)
                return;
            float dpiX = Image.HorizontalResolution > 0 ? Image.HorizontalResolution : 96;
            float dpiY = Image.VerticalResolution > 0 ? Image.VerticalResolution : 96;
            SizeF natural = new SizeF(Image.Width * 100 / dpiX, Image.Height * 100 / dpiY);
            RectangleF target = Rect;
            switch (Sizing)
            {
                case ImageSizeMode.StretchImage:
                    break;
                case ImageSizeMode.ZoomImage:
                case ImageSizeMode.Zoom:
                    float k = Math.Min(Rect.Width / Image.Width, Rect.Height / Image.Height);
                    target = new RectangleF(Rect.X + (Rect.Width - Image.Width * k) / 2, Rect.Y + (Rect.Height - Image.Height * k) / 2,
                        Image.Width * k, Image.Height * k);
                    break;
                case ImageSizeMode.CenterImage:
                    target = new RectangleF(Rect.X + (Rect.Width - natural.Width) / 2, Rect.Y + (Rect.Height - natural.Height) / 2,
                        natural.Width, natural.Height);
                    break;
                default:
                    target = new RectangleF(Rect.Location, natural);
                    break;
            }
            Region clip = g.Clip;
            g.SetClip(Rect, CombineMode.Intersect);
            g.DrawImage(Image, target);
            g.Clip = clip;
        }
    }

    internal class LineBrick : Brick
    {
        public LineDirection Direction;
        public float Width;
        public Color Color;

        protected override void DrawContent(Graphics g)
        {
            RectangleF r = Rect;
            using (Pen pen = new Pen(Color, Width))
            {
                switch (Direction)
                {
                    case LineDirection.Vertical:
                        g.DrawLine(pen, r.X + r.Width / 2, r.Top, r.X + r.Width / 2, r.Bottom);
                        break;
                    case LineDirection.BackSlant:
                        g.DrawLine(pen, r.Left, r.Top, r.Right, r.Bottom);
                        break;
                    default:
                        g.DrawLine(pen, r.Left, r.Y + r.Height / 2, r.Right, r.Y + r.Height / 2);
                        break;
                }
            }
        }
    }
}
