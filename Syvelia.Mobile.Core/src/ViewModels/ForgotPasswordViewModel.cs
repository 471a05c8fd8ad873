/*
 * ForgotPasswordAsync validates the form through ForgotPasswordValidation and sends the email and
 * user name to IIdentityService.ForgotPassword. On success it shows a success dialog and then pops
 * the page. Any exception goes to TrackErrorShowDialog.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;
using Syvelia.Mobile.Core.Models;
using Syvelia.Mobile.Core.Resx;
using Syvelia.Mobile.Core.Services;
using Syvelia.Mobile.Core.Validators;

namespace Syvelia.Mobile.Core.ViewModels
{
    /// <summary>
    /// Asks for a password reset for the email the user enters.
    /// </summary>
    public class ForgotPasswordViewModel : Base.ViewModelBase
    {
        private readonly ForgotPasswordValidation _validations;
        private readonly IIdentityService _identityService;
        private ForgotPasswordModel _forgotPassword;

        public ICommand ForgotPasswordCommand => new Command(async () => await ForgotPasswordAsync());

        public ForgotPasswordViewModel(IIdentityService identityService,
            ForgotPasswordValidation validations)
        {
            _identityService = identityService;
            _validations = validations;
        }

        private async Task ForgotPasswordAsync()
        {
            try
            {
                IsBusy = true;

                // The validator is given the whole view model and reads the form through its
                // ForgotPassword property.
                var validationResult = await _validations.ValidateAsync(this);

                // When the form is invalid, the errors are joined with line breaks, so two
                // failures show as two lines in one warning dialog.
                if (validationResult.IsValid)
                {
                    var model = new PasswordModel()
                    {
                        Email = ForgotPassword.Email,
                        Username = ForgotPassword.Username
                    };

                    await _identityService.ForgotPassword(model, false);
                    // Busy is cleared before the dialog, and the page is popped only after the
                    // dialog's task completes.
                    IsBusy = false;
                    await ShowSimpleDialog(NotificationType.Success, "Please check your email for the instructions to reset your password.");
                    await NavigationService.PopAsync();
                }
                else
                    await ShowSimpleDialog(NotificationType.Warning, string.Join(Environment.NewLine, validationResult.Errors));
            }
            catch (Exception ex)
            {
                await TrackErrorShowDialog(ex, AppResources.SYVELIAGeneralScreenLoadError);
            }
        }

        public ForgotPasswordModel ForgotPassword
        {
            get
            {
                // Created lazily, so bindings never read null; after null is assigned, the next
                // read makes a fresh empty model.
                if (_forgotPassword == null)
                    _forgotPassword = new ForgotPasswordModel();

                return _forgotPassword;
            }
            set
            {
                if (_forgotPassword == value)
                    return;

                _forgotPassword = value;
                RaisePropertyChanged(() => ForgotPassword);
            }
        }
    }
}
