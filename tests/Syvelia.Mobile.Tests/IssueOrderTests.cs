/*
 * These xUnit tests drive the mobile app through an AppSession to cover fuel issuing with driver
 * and attendant PINs, a depot manager approving or rejecting an issue awaiting approval, and PIN
 * management, plus direct runs of the two validators. Each test starts its own session in a using
 * declaration, so it is disposed when the test ends. The tests share one navigation path:
 * SelectOrderAsync logs in and picks an order from Order History, then OpenIssueAsync or
 * OpenAwaitingApprovalAsync carries on to the issue page. StatusInHistoryAsync reads the result
 * back from the history page the app returns to, and dialogs are checked by their exact text.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Syvelia.Mobile.Core.Services;
using Syvelia.Mobile.Core.Validators;
using Syvelia.Mobile.Core.ViewModels;
using Syvelia.Mobile.Core.ViewModels.Base;
using Syvelia.Mobile.Core.Views;
using Xamarin.Forms;
using Xunit;

namespace Syvelia.Mobile.Tests
{
    /// <summary>Issuing fuel with PINs, approving or rejecting an issue awaiting approval, PIN management.</summary>
    public class IssueOrderTests
    {
        [Fact]
        public async Task DepotIssuesApprovedOrderWithDriverAndAttendantPins()
        {
            using var app = AppSession.Start();
            var issue = await OpenIssueAsync(app, "depot.harrismith", "PO-6999");
            var picker = app.Get(() => (DatePicker)app.Shown.FindByName("IssueDatePicker"));
            // The date is set through the page's DatePicker found by name, not on the view model,
            // so the binding from the control carries it; the final assertion checks DateIssued
            // against this same day.
            app.Do(() => picker.Date = DateTime.Today);
            // With opening and closing both at 1000 the meter moved 0 litres, and 0.29 litres
            // issued is expected to give a variance of 0.29.
            app.Do(() => (issue.IssueOrder.OpeningLiters, issue.IssueOrder.ClosingLiters, issue.IssueOrder.LitresIssued) = (1000, 1000, 0.29));
            Assert.Equal(0.29, app.Get(() => issue.IssueOrder.IssueVariance));
            // Closing at 1900 gives 900 litres of meter movement, matching the 900 litres that
            // Fill enters next.
            app.Do(() => issue.IssueOrder.ClosingLiters = 1900);
            // 4321 is PO-6999's driver PIN, as the note above IssueCrossChecksStopTheIssue states.
            Fill(app, issue, "900", driverPin: "4321", attendantPin: "0468");
            // An attendant PIN without a selected attendant stops the issue, as the second
            // cross-check case shows, so the only loaded attendant is picked.
            app.Do(() => issue.SelectedAttendant = issue.DriversAttendants.Attendants.Single());

            // An empty command parameter issues the order; "approve" and "reject" are used for an
            // issue awaiting approval.
            app.Tap(issue.IssueOrderCommand, "");

            Assert.Equal("Successfully approved issue order.Please rate the Driver.", await app.DialogAsync());
            var details = await app.ShownAsync<OrderDetailsPage, OrderDetailsViewModel>();
            // The status is polled until it changes because the details page updates after the
            // dialog, not when the dialog appears.
            await app.UntilAsync(() => details.OrderDetail.Status == "Issued", "order issued");
            Assert.Equal(900, app.Get(() => details.OrderDetail.LitresIssued));
            // DateIssued is nullable, so a missing date gives null and fails the comparison.
            Assert.Equal(DateTime.Today, app.Get(() => details.OrderDetail.DateIssued?.Date));
        }

        [Fact]
        public async Task ManagerApprovesIssueAwaitingApproval()
        {
            using var app = AppSession.Start();
            var issue = await OpenAwaitingApprovalAsync(app);
            // This label shows the page opened in approve/reject mode rather than as a fresh
            // issue.
            Assert.Equal("Approve/Reject Order", app.Get(() => issue.IssueOperation));

            app.Tap(issue.IssueOrderCommand, "approve");

            Assert.Equal("Successfully approved issue order.", await app.DialogAsync());
            Assert.Equal("Issued", await StatusInHistoryAsync(app, "PO-7004"));
        }

        [Fact]
        public async Task ApprovingPreIssuedOrderApprovesThatOrder()
        {
            using var app = AppSession.Start();
            var issue = await OpenAwaitingApprovalAsync(app);
            // The cast to the concrete OrderService throws if the locator resolves another
            // IOrderService.
            var orders = (OrderService)ViewModelLocator.Resolve<IOrderService>();

            // The service is called directly, skipping the command and its dialogs.
            await app.Get(() => orders.ApprovePreIssuedOrder(issue.IssueOrder));

            // The stored backend row is checked instead of any screen.
            Assert.Equal(4, app.Backend(s => s.Orders.Single(o => o.OrderNumber == "PO-7004").StatusId));
        }

        [Fact]
        public async Task ManagerRejectsIssueOnlyWithReason()
        {
            using var app = AppSession.Start();
            var issue = await OpenAwaitingApprovalAsync(app);

            // The first reject has no reason, so it must end in the required-reason dialog with
            // the order left unchanged.
            app.Tap(issue.IssueOrderCommand, "reject");
            Assert.Equal("Rejection reason is required when rejecting order.\n", await app.DialogAsync());
            app.Do(() => issue.IssueOrder.RejectionReason = "Voucher is unreadable");
            app.Tap(issue.IssueOrderCommand, "reject");

            Assert.Equal("Successfully rejected issue order.", await app.DialogAsync());
            Assert.Equal("IssuedDepotRejected", await StatusInHistoryAsync(app, "PO-7004"));
        }

        [Fact]
        public async Task DriverSetsPinAndSeesItInHistory()
        {
            using var app = AppSession.Start();
            var pins = await OpenPinManagementAsync(app, "driver");
            // Waiting for the two seeded entries first makes the later count of 3 prove exactly
            // one entry was added.
            await app.UntilAsync(() => pins.PinHistory.Count == 2, "seeded history");
            app.Do(() => { pins.UserName = "driver"; pins.Password = AppSession.Password; pins.Pin = "9876"; });

            app.Tap(pins.ResetPinCommand);

            Assert.Equal("Pin was successfully set.", await app.DialogAsync());
            await app.UntilAsync(() => pins.PinHistory.Count == 3, "history with the new PIN");
            // Index 0 is expected to hold the entry just created, so the history lists newest
            // first.
            var newest = app.Get(() => pins.PinHistory[0]);
            Assert.Equal(DateTime.Today, newest.CreatedDateTime.Date);
            Assert.False(string.IsNullOrEmpty(newest.IpAddress));
        }

        [Fact]
        public async Task PinManagementRefusesWrongPassword()
        {
            using var app = AppSession.Start();
            var pins = await OpenPinManagementAsync(app, "attendant");
            app.Do(() => { pins.UserName = "attendant"; pins.Password = "Wrong1!"; pins.Pin = "1111"; });

            app.Tap(pins.ResetPinCommand);

            Assert.Equal("Incorrect username or password.", await app.DialogAsync());
        }

        [Theory]
        [InlineData("", "secret", "1234", "Username can't be empty.")]
        [InlineData("driver", "", "1234", "Password can't be empty.")]
        [InlineData("driver", "secret", "", "Pin can't be empty.")]
        [InlineData("driver", "secret", "123", "Pin must be 4 digits.")]
        public void PinManagementValidationsNameTheMissingField(string user, string password, string pin, string message)
        {
            using var app = AppSession.Start();
            // Null services suffice because the validator only reads the three properties.
            var vm = app.Get(() => new PinManagementViewModel(null, null) { UserName = user, Password = password, Pin = pin });

            var result = new PinManagementValidations().Validate(vm);

            // Contains allows other errors alongside the expected one.
            Assert.Contains(message, result.Errors.Select(e => e.ErrorMessage));
        }

        [Theory]
        [InlineData("", "100", "V1", 0, "Litres issued can't be empty.")]
        [InlineData("500", "", "V1", 0, "Odo Reading can't be empty(0 if not available).")]
        [InlineData("500", "100", "", 0, "Voucher number can't be empty.")]
        [InlineData("500", "100", "V1", 1, "Issue date can't be in the future.")]
        [InlineData("500", "0", "V1", 0, null)]
        public void IssueOrderValidationsNameTheMissingField(string litres, string odometer, string voucher, int daysAhead, string message)
        {
            using var app = AppSession.Start();
            var vm = app.Get(() => new IssueOrderViewModel(null, null, null));
            vm.IssueOrder.LitresIssuedProxy = litres;
            vm.IssueOrder.OdReadingProxy = odometer;
            vm.IssueOrder.VoucherNumber = voucher;
            // Zero days uses the current time today, while 1 moves the date to tomorrow and
            // triggers the future-date message.
            vm.IssueOrder.IssueDate = daysAhead == 0 ? DateTime.Now : DateTime.Today.AddDays(daysAhead);

            var result = new IssueOrderValidations().Validate(vm);

            // An exact match is required, so a null message means no errors at all; odometer "0"
            // is accepted because "0 if not available" is allowed.
            Assert.Equal(message == null ? new string[0] : new[] { message }, result.Errors.Select(e => e.ErrorMessage));
        }

        [Theory]
        // NAM-101 has no driver on the order; PO-6999 has driver (PIN 4321) and 900 litres ordered.
        [InlineData("NAM-101", "300", "4321", null, "Driver selection is required when you provide a driver pin.\n")]
        [InlineData("PO-6999", "900", "4321", "0468", "Attendant selection is required when you provide a attendant pin.\n")]
        [InlineData("PO-6999", "950", "4321", null, "Comment is required when issued litres are more than ordered litres.")]
        [InlineData("PO-6999", "900", "1111", null, "Driver pin is invalid.\n")]
        public async Task IssueCrossChecksStopTheIssue(string order, string litres, string driverPin, string attendantPin, string message)
        {
            using var app = AppSession.Start();
            var issue = await OpenIssueAsync(app, "depot.harrismith", order);
            Fill(app, issue, litres, driverPin, attendantPin);

            app.Tap(issue.IssueOrderCommand, "");

            Assert.Equal(message, await app.DialogAsync());
            // The issue page still being shown confirms the failed check did not navigate away.
            Assert.IsType<IssueOrderPage>(app.Shown);
        }

        /// <summary>
        /// The odometer and voucher are fixed valid values, so only litres and the PINs vary
        /// between callers.
        /// </summary>
        static void Fill(AppSession app, IssueOrderViewModel issue, string litres, string driverPin, string attendantPin) => app.Do(() =>
        {
            issue.IssueOrder.LitresIssuedProxy = litres;
            issue.IssueOrder.OdReadingProxy = "120500";
            issue.IssueOrder.VoucherNumber = "V-9001";
            issue.IssueOrder.DriverPinProxy = driverPin;
            issue.IssueOrder.AttendantPinProxy = attendantPin;
        });

        // Capturing a voucher from the issue page on a listed device: back from the camera page, its button shows.
        [Fact]
        public async Task ListedDeviceCapturesVoucherForTheIssue()
        {
            using var app = AppSession.Start();
            var issue = await OpenIssueAsync(app, "depot.harrismith", "PO-6999");
            // The device model is set before the tap so the capture command sees it.
            app.Host.DeviceModel = "AGS2-L09";
            app.Tap(issue.CaptureVoucherCommand);
            var camera = await app.ShownAsync<CameraPage, CameraViewModel>();
            app.Do(() => CameraPage.OnPhotoCaptured(new byte[] { 1, 2, 3 }));   // as the native renderer does
            app.Tap(camera.UploadVoucherCommand);
            Assert.Equal("Successfully uploaded voucher.", await app.DialogAsync());
            // After the upload the app returns to the issue page, where the voucher count and view
            // button are awaited.
            await app.PageAsync<IssueOrderPage>();
            await app.UntilAsync(() => issue.VoucherCount == 1 && issue.IsVisibleViewVoucher, "voucher counted");
        }

        /// <summary>Logs in, opens Order History and taps the order; returns the history view model.</summary>
        static async Task<OrderSearchViewModel> SelectOrderAsync(AppSession app, string user, string orderNumber)
        {
            // The dashboard must show before the menu can be used.
            await app.LoginAsync(user);
            await app.PageAsync<DashboardPage>();
            app.Menu("Order History");
            var search = await app.ShownAsync<OrderSearchPage, OrderSearchViewModel>();
            // The history loads asynchronously, so the order is awaited before First is used,
            // which would otherwise throw.
            await app.UntilAsync(() => search.AllOrders.Any(o => o.OrderNumber == orderNumber), orderNumber + " listed");
            var order = app.Get(() => search.AllOrders.First(o => o.OrderNumber == orderNumber));
            // Selecting the order navigates; callers await the page it opens, which differs with
            // the order's state.
            app.Do(() => search.SelectedOrder = order);
            return search;
        }

        /// <summary>Order History → Order Details → Issue Order, with the drivers and attendants loaded.</summary>
        static async Task<IssueOrderViewModel> OpenIssueAsync(AppSession app, string user, string orderNumber)
        {
            // The history view model is not needed here, only the navigation it triggers.
            await SelectOrderAsync(app, user, orderNumber);
            var details = await app.ShownAsync<OrderDetailsPage, OrderDetailsViewModel>();
            // Issue Order is tapped only once the details report it can be issued.
            await app.UntilAsync(() => details.CanIssueOrder, "Issue Order offered");
            app.Tap(details.IssueOrderCommand);
            var issue = await app.ShownAsync<IssueOrderPage, IssueOrderViewModel>();
            // Attendants must be loaded before a test selects one or enters an attendant PIN.
            await app.UntilAsync(() => issue.DriversAttendants.Attendants.Count > 0, "attendants loaded");
            return issue;
        }

        /// <summary>The depot manager taps the issue awaiting approval (seeded PO-7004) in Order History.</summary>
        static async Task<IssueOrderViewModel> OpenAwaitingApprovalAsync(AppSession app)
        {
            await SelectOrderAsync(app, "depot.manager", "PO-7004");
            // An order awaiting approval opens the issue page straight from history, without the
            // details page.
            var issue = await app.ShownAsync<IssueOrderPage, IssueOrderViewModel>();
            // LitresIssuedProxy reaching "520" marks the form as filled from the stored issue
            // before any command is tapped.
            await app.UntilAsync(() => issue.IssueOrder.LitresIssuedProxy == "520", "approve form filled");
            return issue;
        }

        /// <summary>The order's status in the Order History the app returns to.</summary>
        static async Task<string> StatusInHistoryAsync(AppSession app, string orderNumber)
        {
            // The returned page is awaited first, so the status is read after the approve or
            // reject finished.
            var search = await app.ShownAsync<OrderSearchPage, OrderSearchViewModel>();
            await app.UntilAsync(() => search.AllOrders.Any(o => o.OrderNumber == orderNumber), orderNumber + " listed again");
            return app.Get(() => search.AllOrders.First(o => o.OrderNumber == orderNumber).Status);
        }

        /// <summary>
        /// Logs in as the given user and opens Pin Management from the dashboard menu; returns its
        /// view model.
        /// </summary>
        static async Task<PinManagementViewModel> OpenPinManagementAsync(AppSession app, string user)
        {
            await app.LoginAsync(user);
            await app.PageAsync<DashboardPage>();
            app.Menu("Pin Management");
            return await app.ShownAsync<PinManagementPage, PinManagementViewModel>();
        }
    }
}
