// Stand-in for the app's REST backend: draws an order's QR code (ZXing.Net into a PNG through SkiaSharp)
// and its invoice (a PDF through PdfSharpCore, in the DejaVu Sans font from /usr/share/fonts).
using PdfSharpCore.Drawing;
using PdfSharpCore.Pdf;
using SkiaSharp;
using static System.FormattableString;

namespace SyveliaApi
{
    public static class Render
    {
        public static byte[] QrCode(string text)
        {
            var writer = new ZXing.BarcodeWriterPixelData
            {
                Format = ZXing.BarcodeFormat.QR_CODE,
                Options = new ZXing.Common.EncodingOptions { Width = 300, Height = 300, Margin = 1 },
            };
            var pixels = writer.Write(text);
            using var bitmap = new SKBitmap(new SKImageInfo(pixels.Width, pixels.Height, SKColorType.Bgra8888, SKAlphaType.Premul));
            System.Runtime.InteropServices.Marshal.Copy(pixels.Pixels, 0, bitmap.GetPixels(), pixels.Pixels.Length);
            using var image = SKImage.FromBitmap(bitmap);
            return image.Encode(SKEncodedImageFormat.Png, 100).ToArray();
        }

        public static byte[] Invoice(Order o)
        {
            var quantity = o.LitresIssued > 0 ? o.LitresIssued : o.Litres;
            var lines = new (string, string)[]
            {
                ("Customer", o.Customer.Name), ("Account", o.Customer.AccountNumber), ("Order", o.ServiceOrderPrefix + o.Id),
                ("Order number", o.OrderNumber), ("Depot", o.DepotName), ("Vehicle", o.TruckRegistrationNumber),
                ("Issued", o.DateIssued?.ToString("yyyy-MM-dd HH:mm")), ("Voucher", o.VoucherNumber),
                (o.Category, Invariant($"{quantity:0.##} {o.UnitOfMeasure} at {o.CurrencySymbol}{o.FuelPrice:0.00}")),
                ("Total", Invariant($"{o.CurrencySymbol}{quantity * o.FuelPrice:0.00}")),
            };
            var document = new PdfDocument();
            document.Info.Title = "Invoice " + (o.EvolutionInvoiceNumber ?? "INV" + o.Id);
            using (var g = XGraphics.FromPdfPage(document.AddPage()))
            {
                var font = new XFont("DejaVu Sans", 11);
                g.DrawString("Tax invoice " + (o.EvolutionInvoiceNumber ?? "INV" + o.Id), new XFont("DejaVu Sans", 16, XFontStyle.Bold), XBrushes.Black, 50, 60);
                double y = 100;
                foreach (var (label, value) in lines)
                {
                    g.DrawString(label, font, XBrushes.Black, 50, y);
                    g.DrawString(value ?? "", font, XBrushes.Black, 200, y);
                    y += 20;
                }
            }
            using var stream = new MemoryStream();
            document.Save(stream, false);
            return stream.ToArray();
        }
    }
}
