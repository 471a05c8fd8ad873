/*
 * Each test starts its own app session through AppSession in a using block, logs in as a seeded
 * user name and waits for the page the flow should reach. It then changes view-model state through
 * app.Do, taps commands with app.Tap, and reads results back through app.Get, app.DialogAsync and
 * app.Shown. Backend data is changed or read through app.Backend. Outgoing mail, shares and opened
 * links are checked in app.Sent and app.Output. The cases cover menus per role, refused logins,
 * login remembered across a restart, logout clearing stored and cached data, the contact,
 * forgot-password and terms pages, the manual and support links, and renewal of an expired token.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Syvelia.Mobile.Core.Models;
using Syvelia.Mobile.Core.Resx;
using Syvelia.Mobile.Core.Services;
using Syvelia.Mobile.Core.ViewModels;
using Syvelia.Mobile.Core.ViewModels.Base;
using Syvelia.Mobile.Core.Views;
using Syncfusion.SfPdfViewer.XForms;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xunit;

namespace Syvelia.Mobile.Tests
{
    /// <summary>Log in and out, auto-login, contact us, forgot password, terms, manual and support links.</summary>
    public class LoginTests
    {
        /// <summary>
        /// Every expected menu ends with this suffix, in this order. The comparison at the end of
        /// the theory is an exact, ordered join, so an entry added, dropped or moved in any role
        /// fails it.
        /// </summary>
        const string All = "Scan QR Code,Manual,Logout";

        // Job 1 and the menu rule (MainMenuViewModel.LoadData): each role and category gets its own entries.
        [Theory]
        [InlineData("customer", "Account Detail,Place Order,Manage Vehicles,Depot Info,Depot Pricing,Order History," + All)]
        [InlineData("customer.accounts", "Account Detail,Manage Vehicles,Depot Info," + All)]
        [InlineData("driver", "Depot Info,Order History,Pin Management," + All)]
        [InlineData("attendant", "Order History,Pin Management," + All)]
        [InlineData("backoffice", "Account Detail,Depot Info,Depot Pricing,Order History," + All)]
        public async Task UserLogsInToDashboardWithMenuOfTheirRole(string user, string menu)
        {
            // Because the menu is compared as one comma-joined string, both the order and the
            // count matter: "attendant" must yield exactly the five entries Order History, Pin
            // Management, Scan QR Code, Manual and Logout.
            using var app = AppSession.Start();
            await app.LoginAsync(user);
            await app.PageAsync<DashboardPage>();
            Assert.Equal(menu, string.Join(",", app.MenuNames));
        }

        // A tapped push notification: the phone's head sends "NAVIGATE" and the app returns to its root page.
        [Fact]
        public async Task NotificationReturnsToTheRootPage()
        {
            using var app = AppSession.Start();
            await app.LoginAsync("customer");
            await app.PageAsync<DashboardPage>();
            app.Menu("Order History");
            await app.PageAsync<OrderSearchPage>();
            // The message is sent through app.Do like any other state change. Waiting for
            // DashboardPage afterwards is what proves the Order History page was left.
            app.Do(() => MessagingCenter.Send(new OrderNavigationModel(), "NAVIGATE"));
            await app.PageAsync<DashboardPage>();
        }

        /// <summary>
        /// The test passes once PreloadedAsync completes after a customer login. No value is
        /// asserted beyond that wait.
        /// </summary>
        [Fact]
        public async Task CustomerLoginPreloadsTheCaches()
        {
            using var app = AppSession.Start();
            await app.LoginAsync("customer");
            await app.PageAsync<DashboardPage>();
            await app.PreloadedAsync();
        }

        [Theory]
        [InlineData("", AppSession.Password, "Username can't be empty.")]
        [InlineData("customer", "", "Password can't be empty.")]
        [InlineData("customer", "wrong", null)]
        [InlineData("inactive", AppSession.Password, "Error: your account is in-active!")]
        public async Task RefusedLoginShowsWhy(string user, string password, string message)
        {
            using var app = AppSession.Start();
            await app.LoginAsync(user, password);
            Assert.Equal(message ?? AppResources.SYVELIAIncorrectCredentials, await app.DialogAsync());
            Assert.IsType<LoginPage>(app.Shown);
        }

        [Fact]
        public async Task RememberedUserIsLoggedInOnRestart()
        {
            using var app = AppSession.Start();
            var login = await app.ShownAsync<LoginPage, LoginViewModel>();
            // AutoLogin is switched on before LoginAsync so the login is remembered. After Restart
            // the dashboard must appear with no second LoginAsync, and Place Order in the menu
            // shows it came back as the customer role.
            app.Do(() => login.AutoLogin = true);
            await app.LoginAsync("customer");
            await app.PageAsync<DashboardPage>();
            app.Restart();
            await app.PageAsync<DashboardPage>();
            Assert.Contains("Place Order", app.MenuNames);
        }

        // Logging out also drops the cached data: the next user sees their own vehicles.
        [Fact]
        public async Task LogoutReturnsToLoginAndForgetsTheUser()
        {
            using var app = AppSession.Start();
            var login = await app.ShownAsync<LoginPage, LoginViewModel>();
            // AutoLogin is set here too, so the stored "username" exists before logout and its
            // absence afterwards is meaningful.
            app.Do(() => login.AutoLogin = true);
            await app.LoginAsync("customer");
            await app.PageAsync<DashboardPage>();
            await app.PreloadedAsync();
            app.Menu("Logout");
            await app.PageAsync<LoginPage>();
            // SecureStorage is read directly. After logout "username" must return null, not an
            // empty string.
            Assert.Null(await SecureStorage.GetAsync("username"));
            Assert.Empty(app.MenuNames);
            // A second user logs in on the same session. If the customer's cached data had
            // survived logout, the vehicle list below would hold the customer's vehicles instead
            // of the single one expected here.
            await app.LoginAsync("foreign");
            await app.PageAsync<DashboardPage>();
            var vehicles = await app.Get(() => ViewModelLocator.Resolve<IVehicleService>().Vehicles(true));
            Assert.Equal(new[] { "N 1234 W" }, vehicles.Select(v => v.Vrn));
        }

        // The App's PRELOAD handler: the user logs out as the dashboard appears, while the login's preload still
        // runs, so its later calls are refused; the failure is caught and the next login works.
        [Fact]
        public async Task LogoutWhileThePreloadRunsCrashesNothing()
        {
            using var app = AppSession.Start();
            var loggedOut = false;
            // The flag makes the handler log out only on the first dashboard shown. Without it, a
            // dashboard shown before the handler is removed, or during the second login, would be
            // logged out again.
            void LogOut(Page page)
            {
                if (page is DashboardPage && !loggedOut)
                {
                    loggedOut = true;
                    app.Menu("Logout");
                }
            }
            app.Host.PageShown += LogOut;
            await app.LoginAsync("customer");
            // The wait needs both the flag and LoginPage shown, since LoginPage is also what shows
            // before the first login completes.
            await app.UntilAsync(() => loggedOut && app.Shown is LoginPage, "logged out");
            app.Host.PageShown -= LogOut;
            // The fixed half-second pause gives the still-running preload time to make its refused
            // calls before Errors is checked. Without it the empty-errors check could pass only
            // because the failure had not happened yet.
            await Task.Delay(500);
            Assert.Empty(app.Host.Errors);
            // Logging in again and waiting for the preload shows that the interrupted preload left
            // nothing behind that blocks a new session.
            await app.LoginAsync("customer");
            await app.PageAsync<DashboardPage>();
            await app.PreloadedAsync();
        }

        [Fact]
        public async Task ContactUsReachesTheBackend()
        {
            using var app = AppSession.Start();
            var login = await app.ShownAsync<LoginPage, LoginViewModel>();
            app.Tap(login.ContactCommand);
            var contact = await app.ShownAsync<ContactUsPage, ContactUsViewModel>();
            // Name, email and number are filled but the message is left empty, so the first tap
            // must be refused with the message prompt.
            app.Do(() =>
            {
                contact.ContactUs.Name = "Nomsa";
                contact.ContactUs.Email = "nomsa@example.com";
                contact.ContactUs.ContactNumber = "0821234567";
            });
            app.Tap(contact.ContactCommand);
            Assert.Equal("Please provide a message.", await app.DialogAsync());
            app.Do(() => contact.ContactUs.Message = "Please call me about an account.");
            app.Tap(contact.ContactCommand);
            Assert.Equal(AppResources.SYVELIAContactUsSuccess, await app.DialogAsync());
            // The sent item must carry both the email and the message text. The page then returns
            // to LoginPage.
            Assert.Contains(app.Sent, m => m.Contains("nomsa@example.com") && m.Contains("Please call me about an account."));
            await app.PageAsync<LoginPage>();
        }

        [Fact]
        public async Task ForgotPasswordSendsTheResetMail()
        {
            using var app = AppSession.Start();
            var login = await app.ShownAsync<LoginPage, LoginViewModel>();
            app.Tap(login.ForgotPasswordCommand);
            var forgot = await app.ShownAsync<ForgotPasswordPage, ForgotPasswordViewModel>();
            app.Tap(forgot.ForgotPasswordCommand);
            // With no email the command is refused. IsBusyInverse being true afterwards shows the
            // page is not left in a busy state after the refusal.
            Assert.Contains("Please provide an email address.", await app.DialogAsync());
            Assert.True(app.Get(() => forgot.IsBusyInverse));
            app.Do(() => forgot.ForgotPassword.Email = "customer@example.com");
            app.Tap(forgot.ForgotPasswordCommand);
            Assert.Contains("check your email", await app.DialogAsync());
            // The mail must be addressed to the typed email and start with "Password reset". The
            // flow then returns to LoginPage.
            Assert.Contains(app.Sent, m => m.StartsWith("[mail to customer@example.com] Password reset"));
            await app.PageAsync<LoginPage>();
        }

        [Fact]
        public async Task CustomerAcceptsTheTermsOnce()
        {
            using var app = AppSession.Start();
            app.Backend(s => s.Agreement.Body = s.Agreement.Body.Replace("<body>", "<head><style>h2 { color: navy; }</style></head><body>"));
            await app.LoginAsync("customer.ops");
            var terms = await app.ShownAsync<PdfWebPage, PdfWebViewModel>();
            await app.UntilAsync(() => terms.ShowTerms, "the agreement shown");
            Assert.Contains("Terms and conditions of supply", app.Get(() => terms.ViewSource.Html));
            Assert.Contains("h2 { color: navy; }", app.Get(() => terms.ViewSource.Html));
            // The web view's renderer tells the page the agreement was read to the end.
            app.Do(() => MessagingCenter.Send(new TermsAndConditionModel(), "ENABLE"));
            // CanAgreeTerms is asserted right after the ENABLE message, with no wait, so the flag
            // is expected to be set synchronously by that message.
            Assert.True(app.Get(() => terms.CanAgreeTerms));
            app.Tap(terms.AgreeTermsCommand);
            await app.PageAsync<DashboardPage>();
            app.Menu("Logout");
            // The second login as the same user goes straight to the dashboard with no terms page,
            // which is what "once" means here.
            await app.LoginAsync("customer.ops");
            await app.PageAsync<DashboardPage>();
        }

        [Fact]
        public async Task ManualShowsTheTrainingPdfAndSupportLinksOpen()
        {
            using var app = AppSession.Start();
            await app.LoginAsync("customer");
            await app.PageAsync<DashboardPage>();
            app.Menu("Manual");
            var page = await app.PageAsync<PdfWebPage>();
            // The PDF loads asynchronously, so the check sits inside the wait. The viewer's stream
            // must be a MemoryStream whose bytes begin with the "%PDF" signature.
            await app.UntilAsync(() => page.FindByName<SfPdfViewer>("pdfViewerControl").InputFileStream is MemoryStream s && s.ToArray().AsSpan().StartsWith("%PDF"u8), "the manual's PDF");

            // The menu view model is resolved from the locator, so its commands can be tapped
            // without finding the menu's views.
            var menu = ViewModelLocator.Resolve<MainMenuViewModel>();
            // The parameter "2" selects which help video opens. Only the opened link's prefix is
            // checked in Output.
            app.Tap(menu.VideoSupportCommand, "2");
            await app.UntilAsync(() => app.Output.ToString().Contains("open: https://www.youtube.com/"), "the help video opened");
            app.Tap(menu.EmailSupportCommand);
            // EmailSupportCommand is expected, by this output, to open a WhatsApp chat with a
            // fixed number and a message beginning "QUERY:".
            await app.UntilAsync(() => app.Output.ToString().Contains("[WhatsApp] chat with +15555550100: QUERY:"), "the WhatsApp chat opened");
        }

        // ServiceBase.HandleServicesError: a 401 on a session logs in again with the stored request and the caller retries.
        [Fact]
        public async Task ExpiredTokenLogsInAgainAndRetries()
        {
            using var app = AppSession.Start();
            await app.LoginAsync("customer");
            var dashboard = await app.ShownAsync<DashboardPage, DashboardViewModel>();
            // The wait for order counts comes first so the dashboard has made authenticated calls
            // before the token is replaced.
            await app.UntilAsync(() => dashboard.Samples.Count > 0, "the order counts");
            await app.PreloadedAsync();
            var ec = ViewModelLocator.Resolve<ExcecutionContext>();
            app.Do(() => ec.AuthToken = "expired");
            // OnApearingAsync is awaited through Host.RunOnMainThread, so the renewal and the
            // retried load finish before the two asserts. A changed token plus non-empty Samples
            // show that the 401 led to a new login and a successful retry.
            await app.Host.RunOnMainThread(() => dashboard.OnApearingAsync());
            Assert.NotEqual("expired", app.Get(() => ec.AuthToken));
            Assert.NotEmpty(app.Get(() => dashboard.Samples.ToList()));
        }
    }
}
