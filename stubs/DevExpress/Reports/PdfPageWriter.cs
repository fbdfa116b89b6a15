// Stand-in for the DevExpress reporting library (XtraPrinting PDF export): writes the report pages into a PDF
// file, each page as one JPEG picture (DCTDecode) drawn over the whole page.
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace DevExpress.XtraReports.UI
{
    /// <summary>
    /// Exports the report to PDF by drawing each page at 150 dpi, encoding it as a JPEG and placing
    /// it as one image over the whole page, with the objects listed in an object table built by
    /// hand. The file therefore holds no text or vector drawing, unlike the DevExpress PDF export,
    /// which writes text and graphics that can be selected and searched.
    /// </summary>
    internal static class PdfPageWriter
    {
        private const float Dpi = 150;

        public static void Write(ReportDocument document, Stream stream)
        {
            List<long> offsets = new List<long>();
            int count = document.Pages.Count;
            // Objects: 1 catalog, 2 page tree, then for page i: 3+3i page, 4+3i contents, 5+3i image.
            WriteText(stream, "%PDF-1.4\n%\u00e2\u00e3\u00cf\u00d3\n");
            BeginObject(stream, offsets);
            WriteText(stream, "<< /Type /Catalog /Pages 2 0 R >>\nendobj\n");
            BeginObject(stream, offsets);
            string kids = string.Join(" ", Enumerable.Range(0, count).Select(i => (3 + 3 * i) + " 0 R"));
            WriteText(stream, "<< /Type /Pages /Kids [" + kids + "] /Count " + count + " >>\nendobj\n");
            string width = Points(document.PageWidth), height = Points(document.PageHeight);
            for (int i = 0; i < count; i++)
            {
                int pageObject = 3 + 3 * i;
                BeginObject(stream, offsets);
                WriteText(stream, "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 " + width + " " + height + "]"
                    + " /Resources << /XObject << /Im0 " + (pageObject + 2) + " 0 R >> >> /Contents " + (pageObject + 1) + " 0 R >>\nendobj\n");
                string content = "q " + width + " 0 0 " + height + " 0 0 cm /Im0 Do Q";
                BeginObject(stream, offsets);
                WriteText(stream, "<< /Length " + content.Length + " >>\nstream\n" + content + "\nendstream\nendobj\n");
                byte[] jpeg;
                int pixelsWide, pixelsHigh;
                using (Bitmap bitmap = document.RenderPage(i, Dpi))
                {
                    pixelsWide = bitmap.Width;
                    pixelsHigh = bitmap.Height;
                    jpeg = Jpeg(bitmap);
                }
                BeginObject(stream, offsets);
                WriteText(stream, "<< /Type /XObject /Subtype /Image /Width " + pixelsWide + " /Height " + pixelsHigh
                    + " /ColorSpace /DeviceRGB /BitsPerComponent 8 /Filter /DCTDecode /Length " + jpeg.Length + " >>\nstream\n");
                stream.Write(jpeg, 0, jpeg.Length);
                WriteText(stream, "\nendstream\nendobj\n");
            }
            long xref = stream.Position;
            StringBuilder table = new StringBuilder();
            table.Append("xref\n0 " + (offsets.Count + 1) + "\n0000000000 65535 f \n");
            foreach (long offset in offsets)
                table.Append(offset.ToString("D10", CultureInfo.InvariantCulture) + " 00000 n \n");
            table.Append("trailer\n<< /Size " + (offsets.Count + 1) + " /Root 1 0 R >>\nstartxref\n" + xref + "\n%%EOF\n");
            WriteText(stream, table.ToString());
        }

        private static void BeginObject(Stream stream, List<long> offsets)
        {
            offsets.Add(stream.Position);
            WriteText(stream, offsets.Count + " 0 obj\n");
        }

        private static string Points(int hundredthsOfInch)
        {
            return (hundredthsOfInch * 0.72f).ToString("0.##", CultureInfo.InvariantCulture);
        }

        private static byte[] Jpeg(Bitmap bitmap)
        {
            ImageCodecInfo codec = ImageCodecInfo.GetImageEncoders().First(c => c.FormatID == ImageFormat.Jpeg.Guid);
            using (EncoderParameters parameters = new EncoderParameters(1))
            using (MemoryStream memory = new MemoryStream())
            {
                parameters.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, 90L);
                bitmap.Save(memory, codec, parameters);
                return memory.ToArray();
            }
        }

        private static void WriteText(Stream stream, string text)
        {
            byte[] bytes = Encoding.GetEncoding("ISO-8859-1").GetBytes(text);
            stream.Write(bytes, 0, bytes.Length);
        }
    }
}
