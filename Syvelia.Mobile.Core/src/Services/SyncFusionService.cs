/*
 * Turns a list of base64 images into one PDF with one page per image, and returns the saved PDF as
 * a base64 string. A null list throws at the foreach, and a string that is not valid base64 makes
 * Convert.FromBase64String throw.
 */
using Syncfusion.Pdf;
using Syncfusion.Pdf.Graphics;
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;

namespace Syvelia.Mobile.Core.Services
{
    public class SyncFusionService : ServiceBase
    {
        public SyncFusionService()
        { }

        public async Task<string> ConvertImagesToPdf(List<string> imagesBase64)
        {
            PdfDocument pdfDocument = new PdfDocument();
            foreach (var imageBase64 in imagesBase64)
            {
                Stream imageStreamSource = new MemoryStream(Convert.FromBase64String(imageBase64));
                PdfImage image = PdfImage.FromStream(imageStreamSource);
                PdfPage page = pdfDocument.Pages.Add();
                // Width and height are both forced to the page's client area, so the image's
                // aspect ratio is not kept.
                page.Graphics.DrawImage(image, 0, 0, page.Graphics.ClientSize.Width, page.Graphics.ClientSize.Height);
                imageStreamSource.Dispose();
            }
            //Create memory stream.
            using (MemoryStream stream = new MemoryStream())
            {
                //Save the PDF document.
                pdfDocument.Save(stream);
                stream.Position = 0;

                return Convert.ToBase64String(stream.ToArray());
            }
        }
    }
}
