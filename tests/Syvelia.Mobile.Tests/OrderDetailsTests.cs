/*
 * Tests the actions on an order's details page. OpenAsync reaches each seeded order the way a user
 * does: login, Order History, a search by number, then selecting the single result. The tests then
 * tap commands and check the dialog text, the PdfWebPage viewer (used for images, PDFs and terms
 * alike) and the backend's stored order read back through Order. The extern alias api exposes the
 * backend's own types (Order, Doc, Render) for those reads and for seeding extra data.
 * ActionsFollowRoleAndStatus ties each role and order status to the exact set of visible actions
 * that Actions names.
 */
extern alias api;
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Syncfusion.SfPdfViewer.XForms;
using Syvelia.Mobile.Core.Resx;
using Syvelia.Mobile.Core.Services;
using Syvelia.Mobile.Core.ViewModels;
using Syvelia.Mobile.Core.ViewModels.Base;
using Syvelia.Mobile.Core.Views;
using Xamarin.Forms;
using Xunit;

namespace Syvelia.Mobile.Tests
{
    /// <summary>The actions on an order's details page, opened from Order History (seeded orders by order number).</summary>
    public class OrderDetailsTests
    {
        /// <summary>Logs in, opens Order History, searches the order number and taps the order found.</summary>
        static async Task<OrderDetailsViewModel> OpenAsync(AppSession app, string user, string orderNumber)
        {
            await app.LoginAsync(user);
            await app.PageAsync<DashboardPage>();
            app.Menu("Order History");
            var search = await app.ShownAsync<OrderSearchPage, OrderSearchViewModel>();
            // OpenAsync first waits for the unfiltered first search to finish. Otherwise its
            // results could arrive after the number search and replace them.
            await app.UntilAsync(() => search.AllOrders.Count > 0 && !search.IsBusy, "first search");
            app.Do(() => search.SearchText = orderNumber);
            app.Tap(search.SearchOrderCommand);
            // The wait needs exactly one result whose number matches, so a stale list of one
            // unrelated order does not pass.
            await app.UntilAsync(() => !search.IsBusy && search.AllOrders.Count == 1 && search.AllOrders[0].OrderNumber == orderNumber, "search " + orderNumber);
            var item = app.Get(() => search.AllOrders[0]);
            // Setting SelectedOrder is what opens the details page. No explicit navigation call is
            // made.
            app.Do(() => search.SelectedOrder = item);
            var details = await app.ShownAsync<OrderDetailsPage, OrderDetailsViewModel>();
            // The details page is used only once the loaded Id matches the selected item and
            // IsBusy is false. Until then its flags may still reflect the empty default.
            await app.UntilAsync(() => details.OrderDetail.Id == item.Id && !details.IsBusy, "order loaded");
            return details;
        }

        /// <summary>
        /// Reads one field of the backend's order with that number. Single throws if the seed holds
        /// zero or several orders with it, so a wrong number fails loudly.
        /// </summary>
        static T Order<T>(AppSession app, string orderNumber, Func<api::SyveliaApi.Order, T> read) =>
            app.Backend(s => read(s.Orders.Single(o => o.OrderNumber == orderNumber)));

        /// <summary>The back button.</summary>
        static void Back(AppSession app) => app.Do(() => ViewModelLocator.Resolve<INavigationService>().PopAsync());

        /// <summary>
        /// Images, PDFs and terms all open on PdfWebPage with a PdfWebViewModel. This waits for
        /// that pair and returns the view model.
        /// </summary>
        static Task<PdfWebViewModel> ViewerAsync(AppSession app) => app.ShownAsync<PdfWebPage, PdfWebViewModel>();

        [Fact]
        public async Task CustomerSharesOrderDetailsAsText()
        {
            using var app = AppSession.Start();
            var vm = await OpenAsync(app, "customer", "PO-7002");
            app.Tap(vm.ShareDetailsCommand);
            // Splitting on "share: text " and taking element 1 keeps the text after the first
            // share in Output. The assertions then look for "KEY:value" pairs, e.g. "ORDERED
            // LITRES:500".
            var shared = app.Output.ToString().Split("share: text ")[1];
            Assert.Contains("ORDER NUMBER:PO-7002", shared);
            Assert.Contains("VEHICLE:ND 654-321", shared);
            Assert.Contains("ORDERED LITRES:500", shared);

            // The details page is expected to carry exactly one toolbar item. Tapping it with its
            // own parameter must open the help video link.
            var help = app.Get(() => app.Shown.ToolbarItems.Single());
            app.Tap(help.Command, help.CommandParameter);
            Assert.Contains("open: https://www.youtube.com/", app.Output.ToString());
        }

        [Fact]
        public async Task CustomerViewsAndSharesTheOrdersQrCode()
        {
            using var app = AppSession.Start();
            var vm = await OpenAsync(app, "customer", "PO-7002");
            Assert.True(app.Get(() => vm.IsVisibleQRCode));
            app.Tap(vm.DownloadQRCodeCommand);
            var viewer = await ViewerAsync(app);
            await app.UntilAsync(() => viewer.IsImageView, "QR image shown");
            var html = app.Get(() => viewer.ViewSource.Html);
            // The image HTML is split on single quotes, and the one part starting with "http" is
            // the image address. Single fails if the HTML has none or several.
            var url = html.Split('\'').Single(p => p.StartsWith("http"));
            Assert.EndsWith("QR_1002.png", url);

            Back(app);
            await app.PageAsync<OrderDetailsPage>();
            app.Tap(vm.ShareQRCodeCommand);
            await app.UntilAsync(() => app.Output.ToString().Contains("share: file "), "QR file shared");
            // The regex captures what follows the quoted name on the "share: file" line, taken as
            // the shared file's path. Its bytes must equal the bytes fetched from the image
            // address, so the share is the same image that was viewed.
            var file = Regex.Match(app.Output.ToString(), "share: file \".*\" (.*)").Groups[1].Value;
            using var http = new System.Net.Http.HttpClient();
            Assert.Equal(await http.GetByteArrayAsync(url), File.ReadAllBytes(file));
        }

        [Fact]
        public async Task CustomerDownloadsAndViewsTheInvoicePdf()
        {
            using var app = AppSession.Start();
            var vm = await OpenAsync(app, "customer", "PO-6998");
            Assert.True(app.Get(() => vm.IsVisibleViewInvoice));
            app.Tap(vm.DownloadInvoiceCommand);
            var page = await app.PageAsync<PdfWebPage>();
            var pdf = app.Get(() => page.FindByName<SfPdfViewer>("pdfViewerControl"));
            // Both visibility and the "%PDF" signature sit inside the wait, because the invoice
            // download fills the viewer asynchronously.
            await app.UntilAsync(() => pdf.IsVisible && pdf.InputFileStream is MemoryStream s && s.ToArray().AsSpan().StartsWith("%PDF"u8), "invoice pages in the viewer");
            Assert.Equal("Invoice", app.Get(() => page.Title));
        }

        [Fact]
        public async Task DepotCapturesAndUploadsVouchersAndViewsOne()
        {
            using var app = AppSession.Start();
            var vm = await OpenAsync(app, "attendant", "PO-6990");
            Assert.True(app.Get(() => vm.IsVisibleCaptureVoucher && !vm.IsVisibleViewVoucher));

            app.Tap(vm.CaptureVoucherCommand);           // Plugin.Media camera: not a listed device model
            // The capture path reports success through a dialog with
            // AppResources.SYVELIAVoucherUploadSuccess.
            Assert.Equal(AppResources.SYVELIAVoucherUploadSuccess, await app.DialogAsync());
            app.Tap(vm.UploadVoucherCommand);            // gallery
            // The gallery upload's dialog is awaited so it is dismissed, but its text is not
            // checked.
            await app.DialogAsync();
            // After two uploads the count must be 2, the second view slot shown and the third
            // hidden. This places the slot visibility on VoucherCount.
            await app.UntilAsync(() => vm.VoucherCount == 2 && vm.IsVisibleViewVoucher2 && !vm.IsVisibleViewVoucher3, "two vouchers counted");
            var id = app.Get(() => vm.OrderDetail.Id);
            // The backend must hold exactly two Docs for this order, so each upload stored one
            // document.
            Assert.Equal(2, app.Backend(s => s.Docs.Count(d => d.OrderId == id)));

            // The parameter "2" picks the second voucher. It opens as an image whose HTML refers
            // to a "/files/" address.
            app.Tap(vm.DownloadVoucherCommand, "2");
            var viewer = await ViewerAsync(app);
            await app.UntilAsync(() => viewer.IsImageView, "voucher image shown");
            Assert.Contains("/files/", app.Get(() => viewer.ViewSource.Html));
        }

        [Fact]
        public async Task StoredPdfVoucherIsDownloadedIntoThePdfViewer()
        {
            using var app = AppSession.Start();
            // A PDF voucher is seeded in the backend's shape: a Files entry under the key
            // "pdf-voucher", holding a name and rendered bytes, and a Doc pointing to that key for
            // order 1004. The lambda returns 0 only because Backend takes a function with a
            // result.
            app.Backend(s =>
            {
                // A voucher stored as a PDF (the back office's upload), kept as the backend keeps files.
                s.Files["pdf-voucher"] = ("VOUCHER_1004.pdf", api::SyveliaApi.Render.Invoice(s.Orders.Single(o => o.Id == 1004)));
                s.Docs.Add(new api::SyveliaApi.Doc { Id = 99, OrderId = 1004, Name = "VOUCHER_1004.pdf", Key = "pdf-voucher" });
                return 0;
            });
            var vm = await OpenAsync(app, "backoffice", "PO-6990");
            // The test expects PO-6990 to be order 1004, with this seeded PDF as its only voucher.
            Assert.True(app.Get(() => vm.VoucherCount == 1 && vm.IsVisibleViewVoucher));
            app.Tap(vm.DownloadVoucherCommand, "1");
            var page = await app.PageAsync<PdfWebPage>();
            var pdf = app.Get(() => page.FindByName<SfPdfViewer>("pdfViewerControl"));
            await app.UntilAsync(() => pdf.IsVisible && pdf.InputFileStream is MemoryStream s && s.ToArray().AsSpan().StartsWith("%PDF"u8), "voucher pages in the viewer");
        }

        [Fact]
        public async Task BackOfficeCancelsOrderOnlyWithReasonAndAcceptedTerms()
        {
            using var app = AppSession.Start();
            var vm = await OpenAsync(app, "backoffice", "PO-7001");
            Assert.True(app.Get(() => vm.CanCancelOrder && vm.ShowCancellationReasons && !vm.ShowTermsAndConditions));
            app.Tap(vm.CancelOrderCommand);
            // With neither a reason nor accepted terms, both messages come in one dialog, joined
            // by Environment.NewLine in that order.
            Assert.Equal("Please provide a cancellation reason." + Environment.NewLine + "Please accept terms and conditions.", await app.DialogAsync());
            app.Do(() => vm.SelectedCancellationReason = vm.CancellationReasons[2]);
            // The terms checkbox is expected to become visible once a reason is chosen, as the
            // earlier check showed it hidden.
            Assert.True(app.Get(() => vm.ShowTermsAndConditions));
            app.Tap(vm.CancelOrderCommand);
            Assert.Equal("Please accept terms and conditions.", await app.DialogAsync());
            // After the refused taps the backend order must still be "Pending", so refusals send
            // nothing.
            Assert.Equal("Pending", Order(app, "PO-7001", o => o.Status));

            app.Do(() => vm.TermsAccepted = true);
            app.Tap(vm.CancelOrderCommand);
            Assert.Equal("Order was sucessfully cancelled.", await app.DialogAsync());
            // Reason index 2 is stored as "Wrong depot selected". After the cancel the app returns
            // to the search page.
            Assert.Equal(("Canceled", "Wrong depot selected"), Order(app, "PO-7001", o => (o.Status, o.CancellationReason)));
            await app.PageAsync<OrderSearchPage>();
        }

        [Fact]
        public async Task CustomerReadsCancellationTermsAndRequestsCancellation()
        {
            using var app = AppSession.Start();
            var vm = await OpenAsync(app, "customer", "PO-7002");
            Assert.True(app.Get(() => vm.CanRequestOrderCancellation && !vm.CanCancelOrder));
            app.Do(() => vm.SelectedCancellationReason = vm.CancellationReasons[0]);
            // ViewCancelOrderTerms is tapped directly, with no "Command" suffix, and opens the
            // cancellation terms in the viewer.
            app.Tap(vm.ViewCancelOrderTerms);
            var terms = await ViewerAsync(app);
            Assert.Equal("Terms and Conditions", app.Get(() => terms.Title));
            Assert.True(app.Get(() => terms.IsVoucherVisible));
            // The viewer's WebViewSource must end with the cancellation terms file name held in
            // ExcecutionContext.
            Assert.EndsWith(app.Get(() => ViewModelLocator.Resolve<ExcecutionContext>().TermsAndConditionsCancelOrderFileName), app.Get(() => terms.WebViewSource));
            Back(app);
            await app.PageAsync<OrderDetailsPage>();

            app.Do(() => vm.TermsAccepted = true);
            app.Tap(vm.RequestOrderCancellationCommand);
            Assert.Equal("Your cancellation was submitted successfully.", await app.DialogAsync());
            // A customer's request does not cancel outright. The order becomes
            // "PendingCancellation", with reason index 0 stored as "Ordered by mistake".
            Assert.Equal(("PendingCancellation", "Ordered by mistake"), Order(app, "PO-7002", o => (o.Status, o.RequestedCancellationReason)));
        }

        [Fact]
        public async Task BackOfficeReinstatesDepotRejectedIssueWithReason()
        {
            using var app = AppSession.Start();
            var vm = await OpenAsync(app, "backoffice", "PO-6998");
            Assert.True(app.Get(() => vm.IssuedOrderRejectedMode && vm.IsVisibleDepotRejectReason));
            app.Tap(vm.ReinstateOrderCommand);
            // An empty reinstate reason is refused before anything is sent. The reason is then set
            // on SelectedOrder, not on the view model itself.
            Assert.Equal("Reinstate Reason is required.", await app.DialogAsync());
            app.Do(() => vm.SelectedOrder.ReinstateReason = "Voucher checked again");
            app.Tap(vm.ReinstateOrderCommand);
            Assert.Equal("Order has been Reinstated.", await app.DialogAsync());
            // Reinstating moves the order back to "IssuedAwaitingApproval" and stores the typed
            // reason.
            Assert.Equal(("IssuedAwaitingApproval", "Voucher checked again"), Order(app, "PO-6998", o => (o.Status, o.ReinstateReason)));
        }

        [Theory]
        [InlineData("attendant", "Please rate driver Dumisani Driver")]
        [InlineData("driver", "Please rate attendant Thabo")]
        public async Task IssuedOrderIsRatedByItsDepotIssuerOrItsDriver(string user, string message)
        {
            using var app = AppSession.Start();
            var vm = await OpenAsync(app, user, "PO-6990");
            // Each role is asked to rate the other party: the attendant rates the driver, and the
            // driver rates the attendant.
            Assert.Equal((true, message), app.Get(() => (vm.ShowRating, vm.RatingMessage)));
            app.Do(() => vm.Rating = 4);
            app.Tap(vm.RateOrderCommand);
            Assert.Equal("Successfully rated.", await app.DialogAsync());
            // The backend field checked depends on who rated. A driver's 4 lands in
            // AttendantRating, and an attendant's in DriverRating.
            Assert.Equal(4.0, Order(app, "PO-6990", o => user == "driver" ? o.AttendantRating : o.DriverRating));
            await app.PageAsync<OrderSearchPage>();
        }

        /// <summary>The actions SetUISecurity offers on the page, by name.</summary>
        static string Actions(OrderDetailsViewModel vm) => string.Join(" ", new (bool On, string Name)[]
        {
            (vm.CanIssueOrder, "issue"), (vm.IsVisibleQRCode, "qr"), (vm.IsVisibleViewInvoice, "invoice"),
            (vm.IsVisibleCaptureVoucher, "capture"), (vm.CanCancelOrder, "cancel"), (vm.CanRequestOrderCancellation, "request"),
            (vm.ShowRating, "rate"), (vm.IssuedOrderRejectedMode, "reinstate"), (vm.DepotSafeModeIsVisible, "safemode"),
        }.Where(a => a.On).Select(a => a.Name));

        /// <summary>
        /// Each row is a role, a seeded order and the exact action string Actions must produce. An
        /// extra or missing visible action changes the string and fails the row.
        /// </summary>
        [Theory]
        [InlineData("customer", "PO-7001", "request")]                         // pending
        [InlineData("customer", "PO-6950", "qr invoice")]                      // invoiced
        [InlineData("foreign", "NAM-101", "qr")]                               // approved; customer may not cancel
        [InlineData("driver", "PO-7001", "")]                                  // the driver's pending order
        [InlineData("depot.manager", "PO-7002", "issue qr")]                   // approved fuel order
        [InlineData("depot.manager", "PO-7005", "qr")]                         // approved service order
        [InlineData("depot.manager", "PO-6990", "qr capture")]                 // issued by the attendant
        [InlineData("backoffice", "PO-6995", "cancel safemode")]               // cancellation requested
        [InlineData("backoffice", "PO-6950", "qr invoice capture safemode")]
        [InlineData("backoffice", "PO-6998", "invoice capture cancel reinstate safemode")] // issue rejected by the depot
        [InlineData("backoffice", "PO-6960", "safemode")]                      // cancelled
        public async Task ActionsFollowRoleAndStatus(string user, string orderNumber, string actions)
        {
            using var app = AppSession.Start();
            var vm = await OpenAsync(app, user, orderNumber);
            Assert.Equal(actions, app.Get(() => Actions(vm)));
        }
    }
}
