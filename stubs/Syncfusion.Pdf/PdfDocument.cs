// Stand-in for Syncfusion.Pdf (PdfDocument, PdfPage), which no registry here serves.
// The PDF itself is made by PdfSharpCore.
using System.Collections.Generic;
using System.IO;
using Syncfusion.Pdf.Graphics;

namespace Syncfusion.Pdf
{
    public class PdfDocument
    {
        internal readonly PdfSharpCore.Pdf.PdfDocument Document = new PdfSharpCore.Pdf.PdfDocument();

        public PdfDocument()
        {
            Pages = new PdfPageCollection(this);
        }

        public PdfPageCollection Pages { get; }

        /// <summary>Writes the PDF to the stream, which stays open.</summary>
        public void Save(Stream stream)
        {
            foreach (var page in Pages.Items)
                page.Graphics.Close();
            Document.Save(stream, false);
        }
    }

    public class PdfPageCollection
    {
        private readonly PdfDocument _document;
        internal readonly List<PdfPage> Items = new List<PdfPage>();

        internal PdfPageCollection(PdfDocument document)
        {
            _document = document;
        }

        /// <summary>Adds an A4 page at the end of the document.</summary>
        public PdfPage Add()
        {
            var inner = _document.Document.AddPage();
            inner.Size = PdfSharpCore.PageSize.A4;
            var page = new PdfPage(inner);
            Items.Add(page);
            return page;
        }
    }

    public class PdfPage
    {
        internal PdfPage(PdfSharpCore.Pdf.PdfPage inner)
        {
            Graphics = new PdfGraphics(inner);
        }

        public PdfGraphics Graphics { get; }
    }
}
