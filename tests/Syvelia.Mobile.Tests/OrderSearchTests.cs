/*
 * Tests the dashboard tiles, Order History search with its filters and paging, opening an order
 * from the results, QR scanning and a stored redirect order. Most expected result lists are not
 * hard-coded. Held computes them from the backend's seed with the same newest-first order, so seed
 * changes move both sides together. SearchAsync is the synchronisation point for every search: it
 * clears Title, runs the action, and waits until Title is set again and IsBusy is false.
 * HistoryAsync and ScannerAsync log in and open the page a group of tests starts from.
 */
extern alias api;
using System;
using System.Linq;
using System.Threading.Tasks;
using Rg.Plugins.Popup.Services;
using Syvelia.Mobile.Core;
using Syvelia.Mobile.Core.Models;
using Syvelia.Mobile.Core.Services;
using Syvelia.Mobile.Core.ViewModels;
using Syvelia.Mobile.Core.ViewModels.Base;
using Syvelia.Mobile.Core.Views;
using Xamarin.Forms;
using Xunit;
using ZXing.Net.Mobile.Forms;

namespace Syvelia.Mobile.Tests
{
    /// <summary>Dashboard counts, order history search, opening an order, QR scan and the push redirect.</summary>
    public class OrderSearchTests
    {
        static async Task LoginAsync(AppSession app, string user)
        {
            await app.LoginAsync(user);
            await app.PageAsync<DashboardPage>();
        }

        /// <summary>Logs in, taps the menu's Order History and waits for the first search.</summary>
        static async Task<OrderSearchViewModel> HistoryAsync(AppSession app, string user)
        {
            await LoginAsync(app, user);
            app.Menu("Order History");
            var search = await app.ShownAsync<OrderSearchPage, OrderSearchViewModel>();
            // The first search counts as done once Title starts with "PAGE" and IsBusy is false.
            // Title stays null until a search has set it.
            await app.UntilAsync(() => search.Title != null && search.Title.StartsWith("PAGE") && !search.IsBusy, "first search");
            return search;
        }

        /// <summary>Runs a search (a command or a filter set on the page) and waits until its results are in.</summary>
        internal static async Task SearchAsync(AppSession app, OrderSearchViewModel search, Action act)
        {
            // Title is cleared first so the wait below cannot pass on the previous search's title.
            // This relies on every search setting Title again, including one with no results.
            app.Do(() => search.Title = null);
            app.Do(act);
            await app.UntilAsync(() => search.Title != null && !search.IsBusy, "search");
        }

        static string[] Numbers(AppSession app, OrderSearchViewModel search) => app.Get(() => search.AllOrders.Select(o => o.OrderNumber).ToArray());

        /// <summary>The order numbers the backend holds for a test, newest first (as it lists them).</summary>
        static string[] Held(AppSession app, Func<api::SyveliaApi.Order, bool> which) =>
            app.Backend(s => s.Orders.Where(which).OrderByDescending(o => o.DateCreated).ThenByDescending(o => o.Id).Select(o => o.OrderNumber).ToArray());

        /// <summary>Taps the row of that order number in the results list.</summary>
        static void TapRow(AppSession app, OrderSearchViewModel search, string orderNumber) => app.Do(() =>
        {
            // Selecting the CollectionView item named "ordersList" stands in for a tap on the row.
            // Single requires the number to appear once in the current results.
            var list = (CollectionView)app.Shown.FindByName("ordersList");
            list.SelectedItem = search.AllOrders.Single(o => o.OrderNumber == orderNumber);
        });

        [Theory]
        // The seeded orders of customer 1 (the customer's) and of depot 1 (the depot manager's).
        [InlineData("customer", "PENDING:2 EXPIRED:1 APPROVED:4 ISSUED:3 ISSUEDAWAITINGAPPROVAL:1 ISSUEDDEPOTREJECTED:1", "PO-6999 PO-7002 PO-7003 PO-7005")]
        [InlineData("depot.manager", "APPROVED:3 ISSUED:3 ISSUEDAWAITINGAPPROVAL:1 ISSUEDDEPOTREJECTED:1", "PO-7002 PO-7003 PO-7005")]
        public async Task DashboardTilesCountOrdersPerStatusAndTileOpensThatStatus(string user, string tiles, string approvedOrders)
        {
            using var app = AppSession.Start();
            await LoginAsync(app, user);
            var dashboard = await app.ShownAsync<DashboardPage, DashboardViewModel>();
            await app.UntilAsync(() => dashboard.Samples.Count > 0, "tiles");

            // Tiles are joined as Id:Name. The expected strings show the Id as the status and the
            // Name as that status's count, e.g. "APPROVED:4" for the customer.
            Assert.Equal(tiles, app.Get(() => string.Join(" ", dashboard.Samples.Select(t => t.Id + ":" + t.Name))));

            var approved = app.Get(() => dashboard.Samples.Single(t => t.Id == OrderStatus.APPROVED));
            app.Do(() => dashboard.SelectedSample = approved);
            var search = await app.ShownAsync<OrderSearchPage, OrderSearchViewModel>();
            await app.UntilAsync(() => search.AllOrders.Count > 0 && !search.IsBusy, "approved orders");
            // Opening the approved tile must preselect status Id 2 in the search. The numbers are
            // sorted before comparing because only membership is checked here.
            Assert.Equal(2, app.Get(() => search.SelectedStatus.Id));
            Assert.Equal(approvedOrders, string.Join(" ", Numbers(app, search).OrderBy(n => n)));
        }

        [Fact]
        public async Task CustomerSearchesHistoryByStatusTypeVehicleAndText()
        {
            using var app = AppSession.Start();
            var search = await HistoryAsync(app, "customer");

            await SearchAsync(app, search, () => search.SelectedStatus = search.States.Single(s => s.Id == 4));
            Assert.Equal(Held(app, o => o.Customer.Id == 1 && o.StatusId == 4), Numbers(app, search));
            // Id -1 is the "All Statuses" entry. It resets the filter so the order-type searches
            // start unfiltered.
            await SearchAsync(app, search, () => search.SelectedStatus = search.States.Single(s => s.Id == -1));

            await SearchAsync(app, search, () => search.SelectedOrderType = search.OrderTypes.Single(t => t.Name == "Service Order"));
            Assert.Equal(Held(app, o => o.Customer.Id == 1 && o.OrderTypeId == 2), Numbers(app, search));
            await SearchAsync(app, search, () => search.SelectedOrderType = search.OrderTypes.Single(t => t.Name == "All Order Types"));
            // Back to all types, the first page is the newest ten of the customer's orders.
            Assert.Equal(Held(app, o => o.Customer.Id == 1).Take(10), Numbers(app, search));

            // The VRN box looks the typed text up, then the chosen vehicle filters the orders.
            app.Do(() => search.TypedText = "654");
            // Typing "654" looks up vehicles, and the wait needs exactly one match before it is
            // selected. The chosen vehicle must filter to VehicleId 2.
            await app.UntilAsync(() => search.Vehicles.Count == 1 && !search.IsBusy, "VRN lookup");
            await SearchAsync(app, search, () => search.SelectedVehicle = search.Vehicles[0]);
            Assert.Equal(Held(app, o => o.Customer.Id == 1 && o.VehicleId == 2), Numbers(app, search));
            await SearchAsync(app, search, () => search.SelectedVehicle = null);

            await SearchAsync(app, search, () => { search.SearchText = "PO-699"; search.SearchOrderCommand.Execute(null); });
            Assert.Equal(Held(app, o => o.Customer.Id == 1 && o.OrderNumber.StartsWith("PO-699")), Numbers(app, search));

            await SearchAsync(app, search, () => { search.SearchText = "no such order"; search.SearchOrderCommand.Execute(null); });
            Assert.Empty(Numbers(app, search));
            // With no match the title still reads page 1 with a total of 0, and neither paging
            // direction is enabled.
            Assert.Equal("PAGE: 1,ORDERS TOTAL:0", app.Get(() => search.Title));
            Assert.False(app.Get(() => search.CanPageNext || search.CanPagePrevious));
        }

        [Fact]
        public async Task HistoryPagesTenAtATimeWithNextOnlyBeforeTheLastPageAndPreviousOnlyAfterTheFirst()
        {
            using var app = AppSession.Start();
            var search = await HistoryAsync(app, "customer");
            var held = Held(app, o => o.Customer.Id == 1);
            // Holding between 11 and 20 orders guarantees exactly two pages. Page two must then be
            // everything after the first ten, and Next must be off there.
            Assert.InRange(held.Length, 11, 20);

            Assert.Equal(held.Take(10), Numbers(app, search));
            Assert.True(app.Get(() => search.CanPageNext));
            Assert.False(app.Get(() => search.CanPagePrevious));

            await SearchAsync(app, search, () => search.OrderNextCommand.Execute(null));
            Assert.Equal(held.Skip(10), Numbers(app, search));
            Assert.False(app.Get(() => search.CanPageNext));
            Assert.True(app.Get(() => search.CanPagePrevious));

            await SearchAsync(app, search, () => search.OrderPreviousCommand.Execute(null));
            Assert.Equal(held.Take(10), Numbers(app, search));
            Assert.False(app.Get(() => search.CanPagePrevious));
        }

        [Theory]
        [InlineData("customer", 1, 0)]
        [InlineData("depot.manager", 0, 1)]
        [InlineData("backoffice", 0, 0)]
        public async Task HistoryIsScopedToTheUsersCustomerOrDepot(string user, int customer, int depot)
        {
            using var app = AppSession.Start();
            var search = await HistoryAsync(app, user);
            // The back office's default search is expected to cover only the last 30 days from
            // midnight today. The customer and depot manager searches are expected with no date
            // limit.
            var from = DateTime.Now.Date.AddDays(-30);
            var held = Held(app, o => (customer == 0 || o.Customer.Id == customer) && (depot == 0 || o.DepotId == depot)
                && (user != "backoffice" || o.DateCreated >= from));
            Assert.Equal(held.Take(10), Numbers(app, search));
            Assert.Equal("PAGE: 1,ORDERS TOTAL:" + held.Length, app.Get(() => search.Title));
            // Only the back office sees its extra filters.
            Assert.Equal(user == "backoffice", app.Get(() => search.IsVisibleBackOffice));
        }

        [Fact]
        public async Task BackOfficeFiltersByDepotCustomerAndDates()
        {
            using var app = AppSession.Start();
            var search = await HistoryAsync(app, "backoffice");
            var from = DateTime.Now.Date.AddDays(-30);

            await SearchAsync(app, search, () => { search.SelectedDepot = search.Depots.Single(d => d.Id == 2); search.SearchOrderCommand.Execute(null); });
            // The depot 2 search keeps the default 30-day window.
            Assert.Equal(Held(app, o => o.DepotId == 2 && o.DateCreated >= from), Numbers(app, search));

            await SearchAsync(app, search, () =>
            {
                // Id -1 clears the depot filter before the customer filter is applied.
                search.SelectedDepot = search.Depots.Single(d => d.Id == -1);
                search.SelectedCustomer = search.Customers.Single(c => c.Id == 4);
                search.SearchOrderCommand.Execute(null);
            });
            Assert.Equal(Held(app, o => o.Customer.Id == 4), Numbers(app, search));

            // Widening the dates brings in the order placed 40 days ago.
            await SearchAsync(app, search, () =>
            {
                search.SelectedCustomer = search.Customers.Single(c => c.Id == 1);
                // A minimum date 60 days back includes the order placed 40 days ago. The total
                // must then equal all of customer 1's orders.
                search.MinDate = DateTime.Now.AddDays(-60);
                search.SearchOrderCommand.Execute(null);
            });
            Assert.Equal("PAGE: 1,ORDERS TOTAL:" + Held(app, o => o.Customer.Id == 1).Length, app.Get(() => search.Title));

            // A range that ends before it starts is sent as it is: nothing matches, no message.
            await SearchAsync(app, search, () =>
            {
                search.MinDate = DateTime.Now;
                search.MaxDate = DateTime.Now.AddDays(-10);
                search.SearchOrderCommand.Execute(null);
            });
            Assert.Empty(Numbers(app, search));
            // An empty PopupStack shows that no message popup was raised for the reversed range.
            Assert.Equal(0, app.Get(() => PopupNavigation.Instance.PopupStack.Count));
        }

        [Theory]
        [InlineData("customer", new[] { 2, 4, 11, 12, 5, 1, 6, 8, 9 })]
        [InlineData("depot.manager", new[] { 2, 11, 12, 6, 4, 8, 5 })]
        public async Task StatusListDependsOnTheRole(string user, int[] statuses)
        {
            using var app = AppSession.Start();
            var search = await HistoryAsync(app, user);
            // The status list always starts with -1 ("All Statuses"), followed by the role's
            // statuses in this exact order.
            Assert.Equal(new[] { -1 }.Concat(statuses), app.Get(() => search.States.Select(s => s.Id).ToArray()));
            Assert.Equal("All Statuses", app.Get(() => search.SelectedStatus.Name));
        }

        [Theory]
        [InlineData("customer", "PO-6990", typeof(OrderDetailsPage))]
        [InlineData("customer", "PO-6996", typeof(PlaceOrderPage))]
        [InlineData("depot.manager", "PO-7004", typeof(IssueOrderPage))]
        [InlineData("attendant", "PO-7004", typeof(OrderDetailsPage))]
        public async Task TappingAnOrderOpensThePageForItsStatusAndTheUsersFunctions(string user, string orderNumber, Type page)
        {
            using var app = AppSession.Start();
            var search = await HistoryAsync(app, user);
            // The number search narrows the results to one order, whose Id is kept to check what
            // opens.
            await SearchAsync(app, search, () => { search.SearchText = orderNumber; search.SearchOrderCommand.Execute(null); });
            var id = app.Get(() => search.AllOrders.Single().Id);

            TapRow(app, search, orderNumber);
            // Which page opens depends on the order's status and the user's role. The wait uses
            // the page type from the test row.
            await app.UntilAsync(() => page.IsInstanceOfType(app.Shown), page.Name);
            // Each kind of page is checked for the order it received. A details or issue page
            // loads asynchronously and is waited on. The place-order page must be replacing that
            // same order.
            switch (app.Get(() => app.Shown.BindingContext))
            {
                case OrderDetailsViewModel details:
                    await app.UntilAsync(() => details.OrderDetail?.Id == id && details.OrderDetail.OrderNumber == orderNumber, "order details");
                    break;
                case IssueOrderViewModel issue:
                    await app.UntilAsync(() => issue.OrderDetail?.Id == id && issue.OrderDetail.ApproveIssuedOrderMode, "order to approve");
                    break;
                case PlaceOrderViewModel place:
                    Assert.Equal(id, app.Get(() => place.OrderToReplace.Id));
                    break;
            }
            Assert.IsType(page, app.Shown);
        }

        // An order awaiting approval that fails to load (the session expired) shows the error and opens nothing.
        [Fact]
        public async Task ApprovalOrderThatFailsToLoadShowsTheError()
        {
            using var app = AppSession.Start();
            var search = await HistoryAsync(app, "depot.manager");
            await SearchAsync(app, search, () => { search.SearchText = "PO-7004"; search.SearchOrderCommand.Execute(null); });
            // The token is replaced just before the tap, so loading the order awaiting approval
            // fails with a 401.
            app.Do(() => ViewModelLocator.Resolve<ExcecutionContext>().AuthToken = "expired");
            TapRow(app, search, "PO-7004");
            // Here the 401 is shown as a dialog "Token Expired(401)". The app stays on the search
            // page and records no host error.
            Assert.Equal("Token Expired(401)", await app.DialogAsync());
            Assert.IsType<OrderSearchPage>(app.Shown);
            Assert.Empty(app.Host.Errors);
        }

        static async Task<ZXingScannerView> ScannerAsync(AppSession app, string user)
        {
            await LoginAsync(app, user);
            app.Menu("Scan QR Code");
            var page = await app.PageAsync<QRCodePage>();
            // The scanner is found by its name "_scanView" on the QR page, so a scan can be
            // simulated on it.
            return app.Get(() => (ZXingScannerView)page.FindByName("_scanView"));
        }

        [Fact]
        public async Task ScanningAnOrdersQrCodeOpensTheOrder()
        {
            using var app = AppSession.Start();
            var scanner = await ScannerAsync(app, "driver");
            // The scanned text is the order's QrCodeId as a string. A driver scanning it must land
            // on that order's details.
            var (id, qr) = app.Backend(s => s.Orders.Where(o => o.OrderNumber == "PO-6990").Select(o => (o.Id, o.QrCodeId.ToString())).Single());

            Assert.True(app.Get(() => scanner.RaiseScanResult(qr)));
            var details = await app.ShownAsync<OrderDetailsPage, OrderDetailsViewModel>();
            await app.UntilAsync(() => details.OrderDetail?.Id == id && details.OrderDetail.OrderNumber == "PO-6990", "scanned order");
        }

        [Theory]
        [InlineData("not a QR code of ours")]
        [InlineData("0b5d4a8e-0000-4000-8000-000000000000")]
        public async Task AnUnknownCodeAsksAndYesOpensOrderHistory(string code)
        {
            using var app = AppSession.Start();
            var scanner = await ScannerAsync(app, "customer");

            Assert.True(app.Get(() => scanner.RaiseScanResult(code)));
            await app.UntilAsync(() => app.Shown is SYVELIAYesNoSimpleDialog, "the yes/no question");
            var dialog = (SYVELIAYesNoSimpleDialog)app.Shown;
            Assert.Equal("No order was found matching this order number.", app.Get(() => dialog.Message));

            // "Search" is the answer that opens Order History, which must then list orders.
            app.Do(() => FindButton(dialog, "Search").SendClicked());
            var search = await app.ShownAsync<OrderSearchPage, OrderSearchViewModel>();
            await app.UntilAsync(() => search.AllOrders.Count > 0, "order history");
        }

        static Button FindButton(Element root, string text)
        {
            // Depth-first over logical children, returning the first Button whose Text matches
            // exactly, or null when none does.
            if (root is Button b && b.Text == text)
                return b;
            foreach (var child in ((IElementController)root).LogicalChildren)
                if (FindButton(child, text) is Button found)
                    return found;
            return null;
        }

        [Fact]
        public async Task AStoredRedirectOrderOpensAfterLoginOnce()
        {
            using var app = AppSession.Start();
            var id = app.Backend(s => s.Orders.Single(o => o.OrderNumber == "PO-7002").Id);
            // The order Id is stored under "redirectorder" before login, so the login opens that
            // order instead of stopping on the dashboard.
            await Xamarin.Essentials.SecureStorage.SetAsync("redirectorder", id.ToString());

            await app.LoginAsync("customer");
            var details = await app.ShownAsync<OrderDetailsPage, OrderDetailsViewModel>();
            await app.UntilAsync(() => details.OrderDetail?.Id == id && details.OrderDetail.OrderNumber == "PO-7002", "redirected order");
            // After use the stored value is expected to be an empty string, not removed. That is
            // what keeps the redirect from happening a second time.
            Assert.Equal("", await Xamarin.Essentials.SecureStorage.GetAsync("redirectorder"));

            // The redirected order carries its QR code: View QR opens it.
            app.Tap(details.DownloadQRCodeCommand);
            var viewer = await app.ShownAsync<PdfWebPage, PdfWebViewModel>();
            await app.UntilAsync(() => viewer.IsImageView, "QR image shown");
            Assert.EndsWith("QR_1002.png", app.Get(() => viewer.ViewSource.Html).Split('\'').Single(p => p.StartsWith("http")));
        }
    }
}
