/*
 * Drives the order-placing screen end to end through an AppSession. OpenAsync logs a user in,
 * opens Place Order from the menu and waits for the depot, vehicle and service lists; each test
 * then sets the view model, taps its command and reads the dialog text the app shows. Placed
 * orders are read back from Order History, which HistoryAsync waits for. The validator theory
 * skips the screens and runs both order validators on a view model resolved from the app's
 * container. Litres go through the page's numeric box via TypeLitres, so the page's own handler
 * runs instead of the model being set directly.
 */
using System.Linq;
using System.Threading.Tasks;
using Syncfusion.SfNumericTextBox.XForms;
using Syvelia.Mobile.Core.Models;
using Syvelia.Mobile.Core.Validators;
using Syvelia.Mobile.Core.ViewModels;
using Syvelia.Mobile.Core.ViewModels.Base;
using Syvelia.Mobile.Core.Views;
using Xamarin.Forms;
using Xunit;

namespace Syvelia.Mobile.Tests
{
    public class PlaceOrderTests
    {
        [Fact]
        public async Task FuelOrderIsStoredAndShownInOrderHistory()
        {
            // The tuple is split at once, and the using declaration disposes the session when the
            // test ends, so every later step runs against this one session.
            var (app, page, vm) = await OpenAsync("foreign");
            using var _ = app;
            // The page must carry exactly one toolbar item, or Single fails the test. Tapping it
            // passes the item's own CommandParameter, and its effect is visible only as a line the
            // session writes to Output.
            var help = app.Get(() => page.ToolbarItems.Single());
            app.Tap(help.Command, help.CommandParameter);
            Assert.Contains("open: https://www.youtube.com/", app.Output.ToString());
            // This login has one customer price, matching the single price the pricing page shows
            // for the same user.
            Assert.Equal(1, app.Get(() => vm.CustomerDepotPrices.Count));
            app.Do(() =>
            {
                vm.SelectedDepot = vm.Depots.Single(d => d.Name == "Harrismith Depot");
                vm.SelectedVehicle = vm.Vehicles.Single(v => v.Vrn == "N 1234 W");
                vm.PlaceOrder.OrderNumber = "NAM-200";
                TypeLitres(page, 300);
            });
            // No assertion runs until the dialog appears; DialogAsync returns the text of whatever
            // message the command raised, whether success or refusal.
            app.Tap(vm.PlaceOrderCommand);
            Assert.Equal("Your order was placed successfully.", await app.DialogAsync());

            var history = await HistoryAsync(app);
            // The order is looked up by the number set above; Single fails if the list holds it
            // twice or not at all.
            var order = app.Get(() => history.AllOrders.Single(o => o.OrderNumber == "NAM-200"));
            // Depot name, vehicle registration and quantity are compared as one tuple, so a
            // failure reports all three together.
            Assert.Equal(("Harrismith Depot", "N 1234 W", 300d), (order.DepotName, order.TruckRegistrationNumber, order.OrderedQuantity));
        }

        [Fact]
        public async Task EstimateFollowsTypedLitresAndChosenDepot()
        {
            var (app, page, vm) = await OpenAsync("customer");
            using var _ = app;
            app.Do(() => vm.SelectedDepot = vm.Depots.Single(d => d.Name == "Midrand Depot"));
            app.Do(() => TypeLitres(page, 400));
            // The expected totals fit a price of 21.45 per litre at this depot for this user: 400
            // × 21.45 = 8580 and 200 × 21.45 = 4290. The total follows each new value without any
            // command being tapped.
            Assert.Equal("R 8580", app.Get(() => vm.PlaceOrder.TotalPrice));
            app.Do(() => TypeLitres(page, 200));
            Assert.Equal("R 4290", app.Get(() => vm.PlaceOrder.TotalPrice));
            app.Do(() => vm.SelectedDepot = vm.Depots.Single(d => d.Name == "Harrismith Depot"));
            // At this depot 700 × 21.10 = 14770, so the total uses the chosen depot's price and
            // not only the litres.
            app.Do(() => TypeLitres(page, 700));
            Assert.Equal("R 14770", app.Get(() => vm.PlaceOrder.TotalPrice));
            app.Do(() => vm.SelectedDepot = null);
            // With no depot chosen there is no price, and the total is the empty string rather
            // than a zero amount.
            Assert.Equal("", app.Get(() => vm.PlaceOrder.TotalPrice));
            app.Do(() => vm.SelectedDepot = vm.Depots.Single(d => d.Name == "Beaufort West Depot"));
            // Choosing a depot that carries an out-of-stock message turns IsVisibleOutOfStock on;
            // the refused-order theory below uses the same depot for its no-stock refusal.
            Assert.Equal((true, "No diesel until the next delivery"), app.Get(() => (vm.IsVisibleOutOfStock, vm.SelectedDepot.OutOfStockMessage)));
        }

        // A refusal that names none of the reasons the app knows (here the depot's price withdrawn meanwhile) is still
        // shown, and the order can be sent again.
        [Fact]
        public async Task OtherRefusalIsShownAndTheOrderCanBeSentAgain()
        {
            var (app, page, vm) = await OpenAsync("foreign");
            using var _ = app;
            app.Do(() =>
            {
                vm.SelectedDepot = vm.Depots.Single(d => d.Name == "Harrismith Depot");
                vm.SelectedVehicle = vm.Vehicles[0];
                vm.PlaceOrder.OrderNumber = "NAM-201";
                TypeLitres(page, 100);
            });
            // The price row is read from the backend's store and kept, so the same object can be
            // put back after the refusal.
            var price = app.Backend(s => s.Prices.Single(p => p.CustomerId == 4));
            app.Backend(s => s.Prices.Remove(price));
            app.Tap(vm.PlaceOrderCommand);
            // The refusal leaves the form as it was: the second tap below resends the same depot,
            // vehicle, number and litres without setting anything again.
            Assert.Equal("Bad request.(400)", await app.DialogAsync());
            // Each Backend call here is given a lambda that returns a value, so the block that
            // re-adds the price returns it.
            app.Backend(s => { s.Prices.Add(price); return price; });
            app.Tap(vm.PlaceOrderCommand);
            Assert.Equal("Your order was placed successfully.", await app.DialogAsync());
        }

        /// <summary>
        /// Each row pairs a login and a depot with the exact refusal text expected in the dialog.
        /// The third row uses a user who may order but a depot without stock.
        /// </summary>
        [Theory]
        [InlineData("onhold", "Midrand Depot", "Please note that you are placed on hold and cannot place any orders!")]
        [InlineData("inactivecustomer", "Midrand Depot", "Customer In-active!")]
        [InlineData("customer", "Beaufort West Depot", "Your order contains a depot(Beaufort West Depot) that does not allow orders because they currently have no stock!")]
        public async Task RefusedOrderShowsTheBackendsReason(string user, string depot, string expected)
        {
            var (app, page, vm) = await OpenAsync(user);
            using var _ = app;
            app.Do(() =>
            {
                vm.SelectedDepot = vm.Depots.Single(d => d.Name == depot);
                vm.SelectedVehicle = vm.Vehicles[0];
                vm.PlaceOrder.OrderNumber = "REFUSED";
                TypeLitres(page, 100);
            });
            app.Tap(vm.PlaceOrderCommand);
            Assert.Equal(expected, await app.DialogAsync());
            // The test expects Order History to open after a refusal as well; PageAsync waits for
            // it.
            await app.PageAsync<OrderSearchPage>();
        }

        [Fact]
        public async Task ServiceOrderOffersTheServicesDepotsAndIsStored()
        {
            var (app, _, vm) = await OpenAsync("customer");
            using var __ = app;
            app.Do(() => vm.IsServiceOrder = true);
            app.Do(() => vm.SelectedService = vm.Services.Single(s => s.Value == "AdBlue"));
            // Choosing a service reloads the depot list. SequenceEqual checks the names and their
            // order, so the wait continues while the old list or a partial load is still shown.
            await app.UntilAsync(() => !vm.IsBusy && vm.Depots.Select(d => d.Name).SequenceEqual(new[] { "Harrismith Depot" }), "AdBlue's depots");
            app.Do(() =>
            {
                vm.SelectedDepot = vm.Depots[0];
                vm.SelectedVehicle = vm.Vehicles[0];
                vm.PlaceOrder.OrderNumber = "SRV-1";
                // A service order carries its amount in Quanity, set directly here; no litres are
                // typed.
                vm.PlaceOrder.Quanity = 40;
            });
            app.Tap(vm.PlaceOrderCommand);
            Assert.Equal("Your order was placed successfully.", await app.DialogAsync());

            var history = await HistoryAsync(app);
            var order = app.Get(() => history.AllOrders.Single(o => o.OrderNumber == "SRV-1"));
            // The stored order records the service name as its Category and its type as Service.
            Assert.Equal((OrderTypeInternal.Service, "AdBlue", "Harrismith Depot", 40d), (order.OrderType, order.Category, order.DepotName, order.OrderedQuantity));
        }

        // After an order placed from the menu, the app lands on Order History; a replacement from there is a new order.
        [Fact]
        public async Task ReplacementOrderIsPlacedFromOrderHistoryAndClosesTheOldOne()
        {
            var (app, page, vm) = await OpenAsync("customer");
            using var _ = app;
            app.Do(() =>
            {
                vm.SelectedDepot = vm.Depots.Single(d => d.Name == "Harrismith Depot");
                vm.SelectedVehicle = vm.Vehicles[0];
                vm.PlaceOrder.OrderNumber = "PO-NEW";
                TypeLitres(page, 100);
            });
            app.Tap(vm.PlaceOrderCommand);
            Assert.Equal("Your order was placed successfully.", await app.DialogAsync());
            var history = await HistoryAsync(app);
            // The search must leave exactly one order, which Single below requires.
            await OrderSearchTests.SearchAsync(app, history, () => { history.SearchText = "PO-6996"; history.SearchOrderCommand.Execute(null); });
            var old = app.Get(() => history.AllOrders.Single());
            // Selecting an order in history reopens Place Order for that order.
            app.Do(() => history.SelectedOrder = old);

            page = await app.PageAsync<PlaceOrderPage>();
            vm = app.Get(() => (PlaceOrderViewModel)page.BindingContext);
            // The form fills itself after it opens; a selected vehicle shows that the old order
            // has been loaded.
            await app.UntilAsync(() => !vm.IsBusy && vm.SelectedVehicle != null, "the order to replace shown");
            // Depot, vehicle and litres come from the old order, and all three controls are
            // disabled, so the resent order cannot change them.
            Assert.Equal(("Midrand Depot", "ND 654-321", 700d, false, false, false),
                app.Get(() => (vm.SelectedDepot.Name, vm.SelectedVehicle.Vrn, vm.PlaceOrder.Litres, vm.IsDepotSelectionEnabled, vm.IsVehicleEnabled, vm.IsEnabledOrderLitres)));
            app.Tap(vm.PlaceOrderCommand);
            Assert.Equal("Your order was placed successfully.", await app.DialogAsync());

            history = await HistoryAsync(app);
            // Two orders now share this number, so First is used instead of Single; the test
            // expects the new one to be listed first.
            var replacement = app.Get(() => history.AllOrders.First(o => o.OrderNumber == "PO-6996"));
            Assert.NotEqual(old.Id, replacement.Id);
            Assert.Equal(("Approved", 700d), (replacement.Status, replacement.OrderedQuantity));
            await OrderSearchTests.SearchAsync(app, history, () => { history.SearchText = "PO-6996"; history.SearchOrderCommand.Execute(null); });
            // A second search is needed to see the old order, whose status is now Canceled.
            Assert.Equal("Canceled", app.Get(() => history.AllOrders.Single(o => o.Id == old.Id).Status));
        }

        /// <summary>
        /// Each row breaks one rule of a valid baseline: a four-character order number, a short
        /// comment, 5000 litres, quantity 72, and depot, vehicle and service all set. A
        /// 21-character order number is refused. A 41-character comment fails the fuel validator
        /// but passes the service one, which refuses 1001 characters. 5001 litres and quantity 73
        /// are refused. Where one change breaks two rules, the messages are joined with '|'.
        /// </summary>
        [Theory]
        [InlineData(false, "valid", null)]
        [InlineData(false, "no order number", "Order number can't be empty.")]
        [InlineData(false, "long order number", "To many characters for order number.")]
        [InlineData(false, "comment 41", "To many characters for comment.")]
        [InlineData(false, "litres 0", "Litres ordered can't be empty.")]
        [InlineData(false, "litres 5001", "Litres not valid")]
        [InlineData(false, "no depot", "Depot selection can't be empty.")]
        [InlineData(false, "no vehicle", "Vehicle selection empty or not valid.")]
        [InlineData(true, "comment 41", null)]
        [InlineData(true, "comment 1001", "To many characters for comment.")]
        [InlineData(true, "quantity 0", "Quantity ordered can't be empty.|Quantity not valid")]
        [InlineData(true, "quantity 73", "Quantity not valid")]
        [InlineData(true, "no service", "Service selection empty or not valid.")]
        [InlineData(true, "no vehicle", "Vehicle selection empty or not valid.")]
        public void OrderValidatorsReportEachBrokenRule(bool service, string change, string expected)
        {
            // The session is started only so the container can resolve the view model; no page is
            // opened.
            using var app = AppSession.Start();
            var errors = app.Get(() =>
            {
                var vm = ViewModelLocator.Resolve<PlaceOrderViewModel>();
                // A field takes its broken value only when change names it, so every row differs
                // from the baseline in a single field.
                vm.PlaceOrder.OrderNumber = change == "no order number" ? null : change == "long order number" ? new string('1', 21) : "PO-1";
                vm.PlaceOrder.Comment = change == "comment 41" ? new string('c', 41) : change == "comment 1001" ? new string('c', 1001) : "ok";
                vm.PlaceOrder.Litres = change == "litres 0" ? 0 : change == "litres 5001" ? 5001 : 5000;
                vm.PlaceOrder.Quanity = change == "quantity 0" ? 0 : change == "quantity 73" ? 73 : 72;
                vm.SelectedDepot = change == "no depot" ? null : new DepotModel { Id = 1, Name = "Midrand Depot" };
                vm.SelectedVehicle = change == "no vehicle" ? null : new VehicleModel { Id = 1 };
                vm.SelectedService = change == "no service" ? null : new ServiceModel { Id = 1 };
                // Both validators read the same view model; service alone decides which one runs.
                var result = service ? new PlaceServiceOrderValidations().Validate(vm) : new PlaceOrderValidations().Validate(vm);
                return result.Errors.Select(e => e.ErrorMessage).ToArray();
            });
            // A null expectation means no errors at all; otherwise the messages must come back in
            // the listed order.
            Assert.Equal(expected?.Split('|') ?? new string[0], errors);
        }

        /// <summary>Logs in, opens Place Order from the menu and waits for its lists.</summary>
        static async Task<(AppSession, PlaceOrderPage, PlaceOrderViewModel)> OpenAsync(string user)
        {
            // The session is returned still open; the caller owns it and disposes it.
            var app = AppSession.Start();
            await app.LoginAsync(user);
            await app.PageAsync<DashboardPage>();
            app.Menu("Place Order");
            var page = await app.PageAsync<PlaceOrderPage>();
            var vm = app.Get(() => (PlaceOrderViewModel)page.BindingContext);
            // Tests pick from Depots and Vehicles with Single or index 0, so all three lists must
            // be filled and the view model idle before the form is touched.
            await app.UntilAsync(() => !vm.IsBusy && vm.Depots.Count > 0 && vm.Vehicles.Count > 0 && vm.Services.Count > 0, "Place Order's lists");
            return (app, page, vm);
        }

        /// <summary>After an order, the app opens Order History; waits for its first search.</summary>
        static async Task<OrderSearchViewModel> HistoryAsync(AppSession app)
        {
            // ShownAsync returns the view model of the page now shown. The wait needs at least one
            // listed order, so a history that shows none never satisfies it.
            var history = await app.ShownAsync<OrderSearchPage, OrderSearchViewModel>();
            await app.UntilAsync(() => !history.IsBusy && history.AllOrders.Count > 0, "Order History's orders");
            return history;
        }

        /// <summary>Types into the page's litres box, which raises its ValueChanged handler.</summary>
        static void TypeLitres(Page page, double litres) => Find<SfNumericTextBox>(page).Value = litres;

        /// <summary>
        /// Depth-first: returns e if it is already a T, otherwise the first match under its logical
        /// children in order, or null if the tree has none. FirstOrDefault stops the lazy search at
        /// the first hit. TypeLitres depends on the page having a numeric box.
        /// </summary>
        static T Find<T>(Element e) where T : Element =>
            e as T ?? ((IElementController)e).LogicalChildren.Select(Find<T>).FirstOrDefault(x => x != null);
    }
}
