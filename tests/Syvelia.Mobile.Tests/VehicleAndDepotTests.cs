/*
 * Tests the vehicle, depot info, pricing and account detail screens. Screen tests log in through
 * an AppSession, open a menu entry and wait on the shown page's view model. They pick entries
 * through AutoSuggestBox and DataGrid controls found by walking the page's logical tree. The
 * vehicle search tests instead build VehicleSearchViewModel over GivenVehicles, a fixed in-memory
 * IVehicleService, and call SearchVehicleAsync directly to check matching, paging and the title.
 * The constructor registers the app's container before each test; the view models built without a
 * session depend on it.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using dotMorten.Xamarin.Forms;
using Syvelia.Mobile.Core;
using Syvelia.Mobile.Core.Models;
using Syvelia.Mobile.Core.Resx;
using Syvelia.Mobile.Core.Services;
using Syvelia.Mobile.Core.Validators;
using Syvelia.Mobile.Core.ViewModels;
using Syvelia.Mobile.Core.ViewModels.Base;
using Syvelia.Mobile.Core.Views;
using UXDivers.Grial;
using Xamarin.Forms;
using Xunit;

namespace Syvelia.Mobile.Tests
{
    public class VehicleAndDepotTests
    {
        // The app's models and view models resolve their services from its container, even outside a running app.
        public VehicleAndDepotTests() => ViewModelLocator.RegisterAll();

        /// <summary>
        /// Every vehicle screen test starts here as the customer user. The list's Title, as in
        /// "PAGE: 1,VEHICLES TOTAL:n", is set once the vehicles are listed, so a non-null Title
        /// marks the end of the first load.
        /// </summary>
        static async Task<VehicleSearchViewModel> VehiclesAsync(AppSession app)
        {
            await app.LoginAsync("customer");
            await app.PageAsync<DashboardPage>();
            app.Menu("Manage Vehicles");
            var vm = await app.ShownAsync<VehicleSearchPage, VehicleSearchViewModel>();
            await app.UntilAsync(() => vm.Title != null, "vehicles listed");
            return vm;
        }

        /// <summary>The first element of type T under root, as the page's layout holds it.</summary>
        static T Find<T>(Element root) where T : Element =>
            Walk(root).OfType<T>().First();

        /// <summary>
        /// Yields e first and then each descendant depth-first in order, so Find returns the first
        /// match in pre-order. First throws if the tree holds no T.
        /// </summary>
        static IEnumerable<Element> Walk(Element e) =>
            new[] { e }.Concat(((IElementController)e).LogicalChildren.SelectMany(Walk));

        /// <summary>The user focuses the box, types, and picks the suggestion whose Name is name.</summary>
        static void Choose(AppSession app, AutoSuggestBox box, string typed, string name) => app.Do(() =>
        {
            // IsFocused is read-only outside a renderer, so it is set through its property key.
            // The box is marked focused before any text is typed, as a user's tap would leave it.
            box.SetValueFromRenderer(VisualElement.IsFocusedPropertyKey, true);
            box.TypeText(typed);
            // Suggestions are untyped objects, so each one's Name property is read by reflection.
            // Single fails the test unless exactly one suggestion has that name.
            var item = box.ItemsSource.Cast<object>().Single(i => (string)i.GetType().GetProperty("Name").GetValue(i) == name);
            box.ChooseSuggestion(item);
        });

        [Fact]
        public async Task CustomerSearchesVehiclesAndOpensOne()
        {
            using var app = AppSession.Start();
            var vm = await VehiclesAsync(app);
            // Each row pairs a VRN with its status text, in the order the list shows them, with
            // the inactive vehicle first.
            Assert.Equal(new[] { "HHL 001 GP Inactive", "ND 654-321 Active", "ND 123-456 Active" },
                app.Get(() => vm.FilteredVehicles.Select(v => v.VRN + " " + v.Status).ToArray()));

            app.Do(() => vm.SearchText = "volvo");
            app.Tap(vm.SearchVehicleCommand);
            // The search runs when the command is tapped; the wait ends when one vehicle is left,
            // and that vehicle is opened below.
            await app.UntilAsync(() => vm.FilteredVehicles.Count == 1, "one vehicle found");

            var page = await app.PageAsync<VehicleSearchPage>();
            // Selecting a grid row opens the vehicle form in update mode.
            app.Do(() => Find<DataGrid>(page).SelectItem(vm.FilteredVehicles[0]));
            var edit = await app.ShownAsync<VehiclePage, VehicleViewModel>();
            await app.UntilAsync(() => edit.Title == "Update Vehicle", "edit form");
            Assert.Equal("ND 654-321", app.Get(() => edit.Vehicle.Vrn));
            // In update mode the VRN is locked; in add mode, as the next test checks, it can be
            // edited.
            Assert.False(app.Get(() => edit.CanEditVRN));
        }

        [Fact]
        public async Task CustomerAddsThenEditsVehicle()
        {
            using var app = AppSession.Start();
            var vm = await VehiclesAsync(app);

            app.Tap(vm.AddVehicleCommand);
            var add = await app.ShownAsync<VehiclePage, VehicleViewModel>();
            await app.UntilAsync(() => add.Title == "Add Vehicle", "add form");
            Assert.True(app.Get(() => add.CanEditVRN));
            app.Do(() =>
            {
                add.Vehicle.Vrn = "GP 999-000";
                add.Vehicle.FleetNumber = "H09";
                add.Vehicle.Description = "Iveco Stralis";
            });
            // The same command saves a new vehicle and an edited one; the dialog text shows which
            // one ran.
            app.Tap(add.AddVehicleCommand);
            Assert.Equal("Successfully added vehicle.", await app.DialogAsync());
            var list = await app.ShownAsync<VehicleSearchPage, VehicleSearchViewModel>();
            // After a save the app returns to the list, so the list's view model is fetched again
            // from ShownAsync rather than reused.
            await app.UntilAsync(() => list.FilteredVehicles.Any(v => v.VRN == "GP 999-000"), "new vehicle listed");

            var added = app.Get(() => list.FilteredVehicles.First(v => v.VRN == "GP 999-000"));
            // app.Shown is the page now on display, which is the list opened after the save.
            app.Do(() => Find<DataGrid>(app.Shown).SelectItem(added));
            var edit = await app.ShownAsync<VehiclePage, VehicleViewModel>();
            await app.UntilAsync(() => edit.Title == "Update Vehicle", "edit form");
            app.Do(() => { edit.Vehicle.FleetNumber = "H10"; edit.Vehicle.Active = false; });
            app.Tap(edit.AddVehicleCommand);
            Assert.Equal("Successfully updated vehicle.", await app.DialogAsync());
            list = await app.ShownAsync<VehicleSearchPage, VehicleSearchViewModel>();
            // Setting Active to false appears in the list as the Inactive status.
            await app.UntilAsync(() => list.FilteredVehicles.Any(v => v.VRN == "GP 999-000" && v.FleetNumber == "H10" && v.Status == "Inactive"), "edit listed");
        }

        [Fact]
        public async Task AddVehicleRefusesMissingAndDuplicateVrn()
        {
            using var app = AppSession.Start();
            var vm = await VehiclesAsync(app);
            app.Tap(vm.AddVehicleCommand);
            var add = await app.ShownAsync<VehiclePage, VehicleViewModel>();
            await app.UntilAsync(() => add.Title == "Add Vehicle", "add form");

            // Saving with no VRN is refused before anything else is checked.
            app.Tap(add.AddVehicleCommand);
            Assert.Equal("Vehicle registration number required.", await app.DialogAsync());

            // This VRN differs from an existing one only in case and is still refused as a
            // duplicate; the message repeats the text as typed.
            app.Do(() => add.Vehicle.Vrn = "nd 123-456");
            app.Tap(add.AddVehicleCommand);
            Assert.Equal("Vehicle with VRN nd 123-456 already exists.", await app.DialogAsync());
            // A refused save leaves the form open.
            Assert.IsType<VehiclePage>(app.Shown);
        }

        [Theory]
        [InlineData("ND 1", 200, null)]
        [InlineData("ND 1", 201, "Fleet# character limit(200) exceeded.")]
        public async Task VehicleValidatorNeedsVrnOnlyAndCapsFleetNumber(string vrn, int fleetNumberLength, string message)
        {
            // The form is built with both constructor arguments null and no session; only Vehicle
            // is set.
            var form = new VehicleViewModel(null, null) { Vehicle = new VehicleModel { Vrn = vrn, FleetNumber = new string('F', fleetNumberLength) } };
            var result = await new VehicleValidator().ValidateAsync(form);
            // SingleOrDefault yields null when there are no errors and fails when there are
            // several, so each row expects at most one message. A fleet number of 200 characters
            // passes and 201 do not.
            Assert.Equal(message, result.Errors.Select(e => e.ErrorMessage).SingleOrDefault());
        }

        /// <summary>The search page's view model over the given vehicles, as the service hands them.</summary>
        static async Task<VehicleSearchViewModel> SearchOverAsync(IEnumerable<VehicleModel> vehicles)
        {
            // The DEFAULT operation loads the first page of whatever the service returns.
            var vm = new VehicleSearchViewModel(new GivenVehicles(vehicles.ToList()));
            await vm.SearchVehicleAsync(PageOperation.DEFAULT);
            return vm;
        }

        /// <summary>
        /// Returns the list it was given whatever searchText or activeOnly is, and adding or
        /// updating does nothing. Every narrowing and page seen in these tests therefore comes from
        /// the view model itself.
        /// </summary>
        sealed class GivenVehicles : IVehicleService
        {
            readonly List<VehicleModel> _vehicles;
            public GivenVehicles(List<VehicleModel> vehicles) { _vehicles = vehicles; }
            public Task<List<VehicleModel>> Vehicles(bool activeOnly, bool loadFromServer = false) => Task.FromResult(_vehicles);
            public Task AddVehicle(VehicleModel model) => Task.CompletedTask;
            public Task UpdateVehicle(VehicleModel model) => Task.CompletedTask;
            public Task<List<VehicleModel>> VehiclesSearch(string searchText, bool activeOnly = true) => Task.FromResult(_vehicles);
        }

        /// <summary>
        /// "TRL-7" matches only the trailer TRL-77. "h09" matches fleet number H09 despite the
        /// case. "11" matches id 11 and VRN A11, which belong to the same vehicle. "nothing"
        /// matches none.
        /// </summary>
        [Theory]
        [InlineData("TRL-7", 7)]
        [InlineData("h09", 9)]
        [InlineData("11", 11)]
        [InlineData("nothing", 0)]
        public async Task VehicleSearchMatchesTextInVrnTrailerFleetDescriptionOrId(string text, int expectedId)
        {
            // Vehicle 7 is inactive and is still found, so this search does not drop inactive
            // vehicles.
            var vm = await SearchOverAsync(new[]
            {
                new VehicleModel { Id = 2, Vrn = "ND 654-321", Active = true },
                new VehicleModel { Id = 3, Vrn = "A3", Description = "Volvo FH", Active = true },
                new VehicleModel { Id = 7, Vrn = "A7", TrailerFleetVRN = "TRL-77", Active = false },
                new VehicleModel { Id = 9, Vrn = "A9", FleetNumber = "H09", Active = true },
                new VehicleModel { Id = 11, Vrn = "A11", Active = true },
            });
            vm.SearchText = text;
            await vm.SearchVehicleAsync(PageOperation.DEFAULT);
            Assert.Equal(expectedId == 0 ? new int[0] : new[] { expectedId }, vm.FilteredVehicles.Select(v => v.Id).ToArray());
        }

        /// <summary>
        /// Ten vehicles fill page one exactly and leave no next page; an eleventh keeps ten on
        /// screen and offers next. Previous is never offered on page one.
        /// </summary>
        [Theory]
        [InlineData(10, 10, false)]
        [InlineData(11, 10, true)]
        public async Task VehicleSearchShowsTenAPageAndOffersNextOnlyWhenMoreFollow(int count, int shown, bool canNext)
        {
            var vm = await SearchOverAsync(Enumerable.Range(1, count).Select(i => new VehicleModel { Id = i, Vrn = "V" + i, Active = true }));
            Assert.Equal((shown, canNext, false), (vm.FilteredVehicles.Count, vm.CanPageNext, vm.CanPagePrevious));
            // The title gives the page number and the count of all matching vehicles, not only
            // those on the page.
            Assert.Equal("PAGE: 1,VEHICLES TOTAL:" + count, vm.Title);
        }

        [Fact]
        public async Task VehicleSearchPagesForwardAndBackAndSearchReturnsToPageOne()
        {
            // 23 vehicles make pages of 10, 10 and 3. Two NEXT steps reach page 3, which starts at
            // id 21 and offers no further page.
            var vm = await SearchOverAsync(Enumerable.Range(1, 23).Select(i => new VehicleModel { Id = i, Vrn = "V" + i, Active = true }));
            await vm.SearchVehicleAsync(PageOperation.NEXT);
            await vm.SearchVehicleAsync(PageOperation.NEXT);
            Assert.Equal((3, 21, false, true), (vm.CurrentPageNumber, vm.FilteredVehicles.First().Id, vm.CanPageNext, vm.CanPagePrevious));
            Assert.Equal(3, vm.FilteredVehicles.Count);

            await vm.SearchVehicleAsync(PageOperation.PREVIOUS);
            // PREVIOUS goes back to page 2, which starts at id 11.
            Assert.Equal((2, 11, true, true), (vm.CurrentPageNumber, vm.FilteredVehicles.First().Id, vm.CanPageNext, vm.CanPagePrevious));

            vm.SearchText = "V2";
            // A new search with DEFAULT returns to page 1. "V2" matches V2 and V20 to V23, five
            // vehicles in all; V12 does not contain it.
            await vm.SearchVehicleAsync(PageOperation.DEFAULT);
            Assert.Equal((1, "PAGE: 1,VEHICLES TOTAL:5"), (vm.CurrentPageNumber, vm.Title));
        }

        [Fact]
        public async Task CustomerSeesDepotInfoCallsAndShares()
        {
            using var app = AppSession.Start();
            await app.LoginAsync("customer");
            await app.PageAsync<DashboardPage>();
            app.Menu("Depot Info");
            var page = await app.PageAsync<DepotInfoPage>();
            var vm = page.vm;
            await app.UntilAsync(() => vm.Depots.Count > 0, "depots loaded");
            // This user sees the three depots in this order.
            Assert.Equal(new[] { "Beaufort West Depot", "Harrismith Depot", "Midrand Depot" }, app.Get(() => vm.Depots.Select(d => d.Name).ToArray()));
            // The page opens on the first depot: its name in the box, its details shown.
            await app.UntilAsync(() => Find<AutoSuggestBox>(page).Text == "Beaufort West Depot", "the first depot's name in the box");
            Assert.Equal("Beaufort West Depot", app.Get(() => vm.SelectedDepot?.Name));

            // Typing part of the name in lower case still offers the depot. Choosing it makes that
            // depot the selected one and moves the map.
            Choose(app, Find<AutoSuggestBox>(page), "harri", "Harrismith Depot");
            Assert.Equal("Mon-Sat 05:00-22:00, Sun 06:00-18:00", app.Get(() => vm.SelectedDepot.HoursText));
            var map = Find<BindableMap>(page);
            // The map is centred on the chosen depot and carries one pin labelled with the depot's
            // name.
            Assert.Equal(-28.2726, app.Get(() => map.MapPosition.Latitude));
            Assert.Equal("Harrismith Depot", app.Get(() => map.Pins.Single().Label));

            app.Tap(vm.PhoneDepotCommand);
            // Calling the depot shows up only as an open request written to Output.
            Assert.Contains("open: tel:0580000102", app.Output.ToString());
            app.Tap(vm.ShareDepotInfoCommand);
            // Output holds everything the session wrote, so the shared text is whatever follows
            // the first share marker. Indexing fails if nothing was shared.
            var shared = app.Output.ToString().Split("share: text ")[1];
            Assert.Contains("CONTACT NUMBER:0580000102", shared);
            // Each field of the shared text sits on its own labelled line, and the address line
            // ends with a line feed.
            Assert.Contains("ADDRESS:N3 Truck Stop, Harrismith, Free State, 9880\n", shared);
        }

        [Fact]
        public async Task BackOfficeSeesOnlyActiveDepots()
        {
            using var app = AppSession.Start();
            await app.LoginAsync("backoffice");
            await app.PageAsync<DashboardPage>();
            // With the session expired the load fails: the page says so, leaves the box empty and nothing crashes.
            app.Do(() => ViewModelLocator.Resolve<ExcecutionContext>().AuthToken = "expired");
            app.Menu("Depot Info");
            var failed = await app.PageAsync<DepotInfoPage>();
            // The failed load is reported with the app's general screen-load error text from its
            // resources.
            Assert.Equal(AppResources.SYVELIAGeneralScreenLoadError, await app.DialogAsync());
            await app.UntilAsync(() => !failed.vm.IsBusy, "the failed load");
            Assert.True(string.IsNullOrEmpty(app.Get(() => Find<AutoSuggestBox>(failed).Text)));
            // Host.Errors stays empty, so no error escaped to the host.
            Assert.Empty(app.Host.Errors);

            app.Menu("Depot Info");
            // Opening the menu again creates a new page instance, compared by reference with the
            // failed one. The new page's load then succeeds.
            await app.UntilAsync(() => app.Shown is DepotInfoPage again && again != failed, "depot info opened again");
            var vm = ((DepotInfoPage)app.Shown).vm;
            await app.UntilAsync(() => vm.Depots.Count > 0, "depots loaded");
            Assert.Equal(new[] { "Beaufort West Depot", "Harrismith Depot", "Midrand Depot" }, app.Get(() => vm.Depots.Select(d => d.Name).ToArray()));
        }

        [Fact]
        public async Task BackOfficePicksCustomerAndSeesItsPrices()
        {
            using var app = AppSession.Start();
            await app.LoginAsync("backoffice");
            await app.PageAsync<DashboardPage>();
            app.Menu("Depot Pricing");
            var vm = await app.ShownAsync<PricingPage, PricingViewModel>();
            await app.UntilAsync(() => vm.Customers.Count > 0, "customers loaded");

            // A back-office user must pick a customer before any prices appear; the list then
            // holds that customer's prices only.
            Choose(app, Find<AutoSuggestBox>(app.Shown), "karoo", "Karoo Transport");
            Assert.Equal(new[] { "Harrismith Depot R 21.25", "Midrand Depot R 21.60" },
                app.Get(() => vm.FilteredCustomerDepotPrices.Select(p => p.DepotName + " " + p.PriceLabel).ToArray()));
        }

        [Fact]
        public async Task CustomerSeesOwnPrices()
        {
            using var app = AppSession.Start();
            await app.LoginAsync("foreign");
            await app.PageAsync<DashboardPage>();
            app.Menu("Depot Pricing");
            var vm = await app.ShownAsync<PricingPage, PricingViewModel>();
            await app.UntilAsync(() => vm.FilteredCustomerDepotPrices.Count > 0, "prices shown");
            // This customer's single price uses a different currency symbol and three decimals,
            // while the labels in the test above have two.
            Assert.Equal("Harrismith Depot $ 1.180", app.Get(() => vm.FilteredCustomerDepotPrices.Select(p => p.DepotName + " " + p.PriceLabel).Single()));
        }

        [Fact]
        public async Task BackOfficePicksCustomerAndSeesAccountDetail()
        {
            using var app = AppSession.Start();
            await app.LoginAsync("backoffice");
            await app.PageAsync<DashboardPage>();
            app.Menu("Account Detail");
            var vm = await app.ShownAsync<CustomerAccountDetailPage, CustomerAccountDetailViewModel>();
            await app.UntilAsync(() => vm.Customers.Count > 0, "customers loaded");

            Choose(app, Find<AutoSuggestBox>(app.Shown), "namib", "Namib Cross-Border");
            // Choosing a customer starts the account load, and AccountDetail stays null until it
            // arrives.
            await app.UntilAsync(() => vm.AccountDetail != null, "account loaded");
            // Amounts come back as formatted strings; for this customer they have three decimals
            // and no grouping.
            Assert.Equal("2500.000", app.Get(() => vm.AccountDetail.CreditLimit));
            Assert.Equal("-300.000", app.Get(() => vm.AccountDetail.LedgerBalance));

            // The info command takes a key naming the field to explain and answers with a dialog.
            app.Tap(vm.InfoCommand, "available_credit");
            Assert.StartsWith("This value will always be the most accurate", await app.DialogAsync());
        }

        [Fact]
        public async Task CustomerSeesOwnAccountDetail()
        {
            using var app = AppSession.Start();
            await app.LoginAsync("customer");
            await app.PageAsync<DashboardPage>();
            app.Menu("Account Detail");
            var vm = await app.ShownAsync<CustomerAccountDetailPage, CustomerAccountDetailViewModel>();
            await app.UntilAsync(() => vm.AccountDetail != null, "account loaded");
            // A customer user picks no one; on opening, the selected customer is already their own
            // account.
            Assert.Equal("Highveld Haulage", app.Get(() => vm.SelectedCustomer.Name));
            // Here the amounts use thousands grouping and two decimals, unlike the back-office
            // view of another customer above.
            Assert.Equal("250,000.00", app.Get(() => vm.AccountDetail.CreditLimit));
            Assert.Equal("5,000.00", app.Get(() => vm.AccountDetail.PaidNotProcessed));
        }
    }
}
