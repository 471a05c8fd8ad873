/*
 * End-to-end tests of the customer application flow. Most of them start a fresh AppSession
 * (backend plus app) and drive the view models as a user would: registration with a one-time PIN
 * and password, the forgot-password continuation, password rules, business and personal
 * application steps, document uploads, WhatsApp support and logout. The helpers at the end chain
 * these steps. RegistrationAsync and ApplicationAsync reach the starting view model,
 * BusinessStepsAsync calls StepAsync once per business step, UploadAsync waits for the backend's
 * document count to grow, and Otp reads the PIN back from the backend's sent messages. Dialog
 * texts come from DialogAsync, which also closes the dialog, so the next wait does not see it
 * again.
 */
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Syvelia.Mobile.Core.Models;
using Syvelia.Mobile.Core.Validators;
using Syvelia.Mobile.Core.ViewModels;
using Syvelia.Mobile.Core.Views;
using Xamarin.Essentials;
using Xunit;

namespace Syvelia.Mobile.Tests
{
    public class CustomerApplicationTests
    {
        /// <summary>
        /// Meets every rule PasswordRules checks: its first row uses this value and expects no
        /// error.
        /// </summary>
        const string Strong = "Newpass1!";

        [Fact]
        public async Task RegisterWithOtpAndPasswordThenLogIn()
        {
            using var app = AppSession.Start();
            var vm = await RegistrationAsync(app);
            app.Do(() =>
            {
                vm.CustomerRegistration.FirstName = "Nia";
                vm.CustomerRegistration.LastName = "New";
                vm.CustomerRegistration.EmailAddress = "nia@example.com";
                vm.CustomerRegistration.ConfirmEmailAddress = "nia@example.com";
                vm.CustomerRegistration.CellNo = "082 555 1234";
            });
            app.Tap(vm.SubmitRegister);
            Assert.StartsWith("You have successfully registered", await app.DialogAsync());

            // A PIN not taken from the backend's sent messages is expected to be refused before
            // the real one is tried.
            app.Do(() => vm.OTP = "000000");
            app.Tap(vm.VerifyOTP);
            Assert.Equal("Error validating OTP", await app.DialogAsync());

            // Otp reads back the last PIN the backend sent to this address, so the test never
            // needs to know how PINs are made.
            app.Do(() => vm.OTP = Otp(app, "nia@example.com"));
            app.Tap(vm.VerifyOTP);
            Assert.StartsWith("Successfully validated OTP", await app.DialogAsync());

            // The chained assignment gives both fields the same value, so a mismatch cannot be the
            // cause of the refusal. "weakpass" lacks capitals, digits and special characters, and
            // the dialog only has to mention the first.
            app.Do(() => vm.Password = vm.ConfirmPassword = "weakpass");
            app.Tap(vm.SubmitPassword);
            Assert.Contains("capital letters", await app.DialogAsync());

            app.Do(() => vm.Password = vm.ConfirmPassword = Strong);
            app.Tap(vm.SubmitPassword);
            Assert.StartsWith("You have successfully set your password", await app.DialogAsync());
            // Logging in with the new email and password leads first to the terms page; agreeing
            // there opens the application page.
            await app.LoginAsync("nia@example.com", Strong);
            var terms = await app.ShownAsync<PdfWebPage, PdfWebViewModel>();
            app.Tap(terms.AgreeTermsCommand);
            vm = await app.ShownAsync<CustomerApplicationPage, CustomerApplicationViewModel>();
            await app.UntilAsync(() => vm.IsVisibleBusinessPersonal, "the new user's application type choice");
        }

        [Fact]
        public async Task ContinueWithForgotPasswordSetsNewPassword()
        {
            using var app = AppSession.Start();
            var login = await app.ShownAsync<LoginPage, LoginViewModel>();
            // The parameter picks the forgot-password branch, which the step text then confirms.
            app.Tap(login.ContinueCustomerApplicationCommand, "forgotpassword");
            var vm = await app.ShownAsync<CustomerApplicationPage, CustomerApplicationViewModel>();
            Assert.Equal("Forgot Password", app.Get(() => vm.StepText));
            // An email the backend does not know: the request fails and the step stays.
            app.Do(() => vm.CustomerRegistration.EmailAddress = "nobody@example.com");
            app.Tap(vm.VerifyOTP);
            Assert.Equal("Error requesting OTP, please try again.", await app.DialogAsync());
            Assert.Equal(CustomerApplicationSteps.CONTINUE_APPLICATION, app.Get(() => vm.CurrentStep));
            app.Do(() =>
            {
                vm.CustomerRegistration.EmailAddress = "applicant@example.com";
                // The test sets the property directly, so the handler the entry would run is
                // called by hand before IsEnabledRequestOtp is checked.
                vm.CanRequestOtpAsync(); // the email entry's TextChanged
            });
            Assert.True(app.Get(() => vm.IsEnabledRequestOtp));
            app.Tap(vm.VerifyOTP);
            Assert.Equal("Please check your email or SMS for your OTP to continue.", await app.DialogAsync());

            app.Do(() => vm.OTP = Otp(app, "applicant@example.com"));
            app.Tap(vm.VerifyOTP);
            Assert.StartsWith("Successfully validated OTP. Please set password to continue.", await app.DialogAsync());
            app.Do(() => vm.Password = vm.ConfirmPassword = Strong);
            app.Tap(vm.SubmitPassword);
            Assert.Equal("You have successfully set your password.\nPlease login to continue.", await app.DialogAsync());

            // The new password is expected to work under the seeded user name. The email above and
            // this name must therefore be one account in the backend.
            await app.LoginAsync("applicant", Strong);
            await app.PageAsync<CustomerApplicationPage>();
        }

        [Fact]
        public async Task RegistrationRefusesEmailsThatDoNotMatch()
        {
            using var app = AppSession.Start();
            var vm = await RegistrationAsync(app);
            app.Do(() =>
            {
                (vm.CustomerRegistration.FirstName, vm.CustomerRegistration.LastName, vm.CustomerRegistration.CellNo) = ("Nia", "New", "0825551234");
                vm.CustomerRegistration.EmailAddress = "nia@example.com";
                vm.CustomerRegistration.ConfirmEmailAddress = "nia@example.org";
            });
            app.Tap(vm.SubmitRegister);
            Assert.Equal("Email addresses do not match. Re-enter and try again.", await app.DialogAsync());
            // Reading the backend shows that no user with the first email was created, so the
            // mismatch stops the submit before any registration reaches the backend.
            Assert.False(app.Backend(s => s.Users.Any(u => u.Email == "nia@example.com")));
        }

        [Theory]
        [InlineData("Newpass1!", null)]
        [InlineData("Short1!", "at least 8 characters")]
        [InlineData("newpass1!", "capital letters")]
        [InlineData("NEWPASS1!", "lowercase letters")]
        [InlineData("Newpass!!", "digits")]
        [InlineData("Newpass11", "special characters")]
        [InlineData("New pass1!", "must not contain")]
        public void PasswordRules(string password, string fault)
        {
            using var app = AppSession.Start();
            // The view model is built inside Get, so it is made on the main thread. Only Password
            // is set, and each faulty row must give exactly one error (Assert.Single). Each row
            // therefore breaks a single rule: "New pass1!" has length, both cases, a digit and a
            // special character, and only its space fails.
            var vm = app.Get(() => new CustomerApplicationViewModel { Password = password });
            var errors = new CustApplicationPasswordValidations().Validate(vm).Errors;
            if (fault == null)
                Assert.Empty(errors);
            else
                Assert.Contains(fault, Assert.Single(errors).ErrorMessage);
        }

        [Fact]
        public async Task BusinessApplicationStepsAreSavedAndReadBack()
        {
            using var app = AppSession.Start();
            var vm = await ApplicationAsync(app);
            // Choosing the type loads the seeded draft, which is why the company name is already
            // filled.
            app.Tap(vm.BusinessOrPersonalCommand); // the seeded draft is a business one
            Assert.Equal("Applicant Logistics", app.Get(() => vm.Application.RegisteredCompanyName));
            // Tapping Next before the director is given must be refused with the director error.
            app.Tap(vm.BasicDetailCommand);
            Assert.Contains("Director name can't be empty.", await app.DialogAsync());
            Assert.True(await BusinessStepsAsync(app, vm));

            // Restart keeps the backend and the data folder but builds a new app, so the values
            // read afterwards must have been saved by the steps, not left in memory.
            app.Restart();
            vm = await ApplicationAsync(app);
            Assert.Equal(("Amy Applicant", "1 Head Street", "Savings", "otto@applog.example.com"),
                app.Get(() => (vm.Application.DirectorName, vm.Application.HeadOfficePostalStreetAddress, vm.Application.SelectedAccountType?.AccountTypeName, vm.Application.OpsEmail)));
        }

        // Ticking "same as" copies the other section's fields, empty ones included.
        [Fact]
        public void SameAsCopiesEmptyContactFields()
        {
            var application = new CustomerApplicationModel { OpsContact = "0820000002", OpsEmail = "otto@applog.example.com" };
            application.AccountsSameAsOps = true;
            // A new model leaves the Accounts fields null, and ticking the box replaces the Ops
            // values given with them.
            Assert.Equal((null, null), (application.OpsContact, application.OpsEmail));
        }

        [Theory]
        [InlineData(nameof(CustomerApplicationModel.DirectorID), "Director ID must be at least 5 digits.")]
        [InlineData(nameof(CustomerApplicationModel.HeadOfficePostalStreetAddress), "Head Office postal street address can't be empty.")]
        [InlineData(nameof(CustomerApplicationModel.BankName), "Bank name can't be empty.")]
        [InlineData(nameof(CustomerApplicationModel.OpsContact), "Ops contact can't be empty.")]
        public async Task EachBusinessStepStopsAMissingField(string field, string message)
        {
            using var app = AppSession.Start();
            var vm = await ApplicationAsync(app);
            app.Tap(vm.BusinessOrPersonalCommand);
            // BusinessStepsAsync returns false at the step that did not move on and leaves its
            // dialog open, so DialogAsync below reads that step's message.
            Assert.False(await BusinessStepsAsync(app, vm, field));
            Assert.Equal(message, await app.DialogAsync());
        }

        [Fact]
        public async Task PersonalApplicationNeedsNoHeadOfficeBankingOrCompanyDocument()
        {
            using var app = AppSession.Start();
            var vm = await ApplicationAsync(app);
            app.Tap(vm.PersonalApplicationCommand);
            // A personal application has three steps instead of the business path's longer list.
            Assert.Equal(("Basic Details", "Step 1 of 3"), app.Get(() => (vm.StepText, vm.StepSubText)));
            Assert.True(await StepAsync(app, vm, vm.BasicDetailCommand, "Address"));
            app.Do(() => FillPostal(vm));
            Assert.True(await StepAsync(app, vm, vm.BankingDetailCommand, "Document Upload"));
            // The company registration upload is hidden for a personal application.
            Assert.False(app.Get(() => vm.IsVisibleCK12Upload));
            await UploadAsync(app, vm, "FICACAPTURE");
            await UploadAsync(app, vm, "DIRIDCAPTURE");
            Assert.True(await StepAsync(app, vm, vm.CompleteCommand, "Application Complete"));
            // The submitted application is found by the seeded company name; its type and status
            // are read under the backend's lock.
            Assert.Equal((1, 2), app.Backend(s => { var a = s.Applications.Single(x => x.CompanyName == "Applicant Logistics"); return ((int)a.ApplicationType, a.StatusId); }));
        }

        [Fact]
        public async Task DocumentsPickedOrCapturedReachTheBackendThenApplicationIsSubmitted()
        {
            using var app = AppSession.Start();
            var vm = await ApplicationAsync(app);
            app.Tap(vm.BusinessOrPersonalCommand);
            Assert.True(await BusinessStepsAsync(app, vm));
            app.Tap(vm.CompleteCommand);
            // Completing with nothing uploaded lists each missing document on its own line, each
            // line ending in a newline.
            Assert.Equal("Please upload Company registration document.\nPlease upload FICA document.\nPlease upload Director ID document.\n", await app.DialogAsync());

            // One file in the app's data folder serves every pick and every capture, offered
            // through the host's PickedFile.
            var file = Path.Combine(app.Host.DataFolder, "scan.pdf");
            File.WriteAllText(file, "%PDF-1.4 scanned document");
            app.Host.PickedFile = file;
            foreach (var source in new[] { "CK12PICK", "CK12CAPTURE", "DIRIDPICK", "DIRIDCAPTURE", "FICAPICK", "FICACAPTURE" })
                await UploadAsync(app, vm, source);
            // One document per upload, in upload order. Pick and capture of the same document give
            // the same type, so the six sources give three pairs.
            Assert.Equal(new[] { 3, 3, 13, 13, 14, 14 }, app.Backend(s => s.Docs.Select(d => d.DocumentType).ToArray()));

            Assert.True(await StepAsync(app, vm, vm.CompleteCommand, "Application Complete"));
            Assert.Contains(app.Sent, m => m.Contains("Customer application submitted"));
        }

        [Fact]
        public async Task WhatsAppSupportThenLogOut()
        {
            using var app = AppSession.Start();
            var login = await app.ShownAsync<LoginPage, LoginViewModel>();
            // With AutoLogin set, the login stores the user name in SecureStorage; the asserts
            // then show that logout removes it.
            app.Do(() => login.AutoLogin = true);
            var vm = await ApplicationAsync(app);
            app.Tap(vm.EmailSupportCommand);
            // The chat stub's line is expected in the session's Output, the text the host printed.
            Assert.Contains("[WhatsApp] chat with +27000000000: QUERY:", app.Output.ToString());
            Assert.Equal("applicant", await SecureStorage.GetAsync("username"));
            app.Tap(vm.LogoutCommand);
            await app.PageAsync<LoginPage>();
            Assert.Null(await SecureStorage.GetAsync("username"));
        }

        /// <summary>Login page → Start application → the registration step.</summary>
        static async Task<CustomerApplicationViewModel> RegistrationAsync(AppSession app)
        {
            var login = await app.ShownAsync<LoginPage, LoginViewModel>();
            app.Tap(login.StartCustomerApplicationCommand);
            var vm = await app.ShownAsync<CustomerApplicationPage, CustomerApplicationViewModel>();
            // NavRegister moves the application page to its registration step.
            app.Tap(vm.NavRegister);
            return vm;
        }

        /// <summary>
        /// Fills the business steps after basic detail (director given), leaving the field named blank, and steps on
        /// to document upload; returns whether it got there (it stops at a step that does not move on).
        /// </summary>
        static async Task<bool> BusinessStepsAsync(AppSession app, CustomerApplicationViewModel vm, string blank = null)
        {
            // The director is given before the first step, so basic detail passes unless its own
            // field is the one blanked.
            app.Do(() => { vm.Application.DirectorName = "Amy Applicant"; vm.Application.DirectorID = "8001015009087"; });
            // StepAsync blanks the named field before every step, so the first step whose Next
            // checks it after it was filled is the one that stops. With "BankName", the field is
            // still empty through basic detail and address; it is filled, blanked again before the
            // contact step, and refused there.
            if (!await StepAsync(app, vm, vm.BasicDetailCommand, "Address", blank))
                return false;
            app.Do(() =>
            {
                var a = vm.Application;
                FillPostal(vm);
                (a.HeadOfficePostalStreetAddress, a.HeadOfficePostalCityAddress, a.HeadOfficePostalProvinceAddress, a.HeadOfficePostalPostalCodeAddress) = ("1 Head Street", "Pretoria", "Gauteng", "0001");
            });
            if (!await StepAsync(app, vm, vm.BankingDetailCommand, "Banking", blank))
                return false;
            app.Do(() =>
            {
                var a = vm.Application;
                (a.BankName, a.BankAccountName, a.BankAccountNumber, a.BranchCode) = ("First Bank", "Applicant Logistics", "62000000001", "250655");
                // First throws unless AccountTypes holds an entry named Savings; the read-back
                // test expects that name after restart.
                a.SelectedAccountType = a.AccountTypes.First(t => t.AccountTypeName == "Savings");
            });
            if (!await StepAsync(app, vm, vm.ContactOrDocumentUploadDetailCommand, "Contact Details", blank))
                return false;
            app.Do(() =>
            {
                var a = vm.Application;
                (a.AccountsFirstName, a.AccountsLastName, a.AccountsEmail, a.AccountsContact) = ("Ann", "Counts", "ann@applog.example.com", "0820000001");
                (a.OpsFirstName, a.OpsLastName, a.OpsEmail, a.OpsContact) = ("Otto", "Ops", "otto@applog.example.com", "0820000002");
            });
            return await StepAsync(app, vm, vm.DocumentUploadCommand, "Document Upload", blank);
        }

        /// <summary>Taps a document's Choose File or Take Photo button and waits for the backend to hold it.</summary>
        static async Task UploadAsync(AppSession app, CustomerApplicationViewModel vm, string source)
        {
            // The count is taken before the tap, so the wait below sees this upload's document.
            // Waiting for IsBusy to clear as well keeps the next upload from starting while this
            // one is still running.
            var before = app.Backend(s => s.Docs.Count);
            app.Tap(vm.PickFileCommand, source);
            await app.UntilAsync(() => app.Backend(s => s.Docs.Count) > before && !vm.IsBusy, source + " upload");
        }

        static void FillPostal(CustomerApplicationViewModel vm)
        {
            var a = vm.Application;
            (a.PostalStreetAddress, a.PostlCityAddress, a.PostalProvinceAddress, a.PostalPostalCodeAddress) = ("PO Box 14", "Centurion", "Gauteng", "0046");
        }

        /// <summary>Logs in as the pending applicant, who is taken to the application's type choice.</summary>
        static async Task<CustomerApplicationViewModel> ApplicationAsync(AppSession app)
        {
            await app.LoginAsync("applicant");
            var vm = await app.ShownAsync<CustomerApplicationPage, CustomerApplicationViewModel>();
            await app.UntilAsync(() => vm.IsVisibleBusinessPersonal, "the application type choice");
            return vm;
        }

        /// <summary>Taps a step's Next (first blanking the field named, if any) and waits for the next step or a dialog; returns whether it moved on.</summary>
        static async Task<bool> StepAsync(AppSession app, CustomerApplicationViewModel vm, System.Windows.Input.ICommand next, string stepText, string blank = null)
        {
            if (blank != null)
                app.Do(() => typeof(CustomerApplicationModel).GetProperty(blank).SetValue(vm.Application, ""));
            app.Tap(next);
            // && binds tighter than ||: the wait ends either on the wanted step with the view
            // model idle, or as soon as any popup shows. Re-reading StepText then turns a dialog
            // into false, and the dialog is left open for the caller.
            await app.UntilAsync(() => vm.StepText == stepText && !vm.IsBusy || Rg.Plugins.Popup.Services.PopupNavigation.Instance.PopupStack.Count > 0, stepText);
            return app.Get(() => vm.StepText) == stepText;
        }

        /// <summary>The last one-time PIN the backend sent to that address.</summary>
        static string Otp(AppSession app, string email) =>
            Regex.Match(app.Sent.Last(m => m.Contains(email) && m.Contains("One-time PIN")), @"(\d+)$").Groups[1].Value;
    }
}
