// Stand-in for Syncfusion.Pdf.Graphics (PdfGraphics, PdfImage), which no registry here serves.
// Drawing is done by PdfSharpCore.
using System.Drawing;
using System.IO;
using PdfSharpCore.Drawing;

namespace Syncfusion.Pdf.Graphics
{
    public class PdfGraphics
    {
        private readonly PdfSharpCore.Pdf.PdfPage _page;
        private XGraphics _graphics;

        internal PdfGraphics(PdfSharpCore.Pdf.PdfPage page)
        {
            _page = page;
        }

        /// <summary>The drawable area of the page in points (the whole page).</summary>
        public SizeF ClientSize => new SizeF((float)_page.Width.Point, (float)_page.Height.Point);

        public void DrawImage(PdfImage image, float x, float y, float width, float height)
        {
            if (_graphics == null)
                _graphics = XGraphics.FromPdfPage(_page);
            using (var picture = XImage.FromStream(() => new MemoryStream(image.Data)))
                _graphics.DrawImage(picture, x, y, width, height);
        }

        internal void Close()
        {
            _graphics?.Dispose();
            _graphics = null;
        }
    }

    public class PdfImage
    {
        internal byte[] Data { get; private set; }

        /// <summary>Reads the whole image (JPEG, PNG, ...) from the stream at once.</summary>
        public static PdfImage FromStream(Stream stream)
        {
            using (var buffer = new MemoryStream())
            {
                stream.CopyTo(buffer);
                return new PdfImage { Data = buffer.ToArray() };
            }
        }
    }
}
