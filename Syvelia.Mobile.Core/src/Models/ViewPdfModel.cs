namespace Syvelia.Mobile.Core.Models
{
    /// <summary>
    /// What the PDF/web page opens: the file or address, what kind of document it is, and
    /// whether it was opened from a customer application.
    /// </summary>
    public class ViewPdfModel
    {
        public string FilePath { get; set; }

        public PdfViewType PdfViewType { get; set; }

        public bool CustomerApplication { get; set; }
    }
}
