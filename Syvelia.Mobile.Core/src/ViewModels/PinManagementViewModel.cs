/*
 * Backs a PIN management page where the user enters a username, password and new PIN.
 * ResetPinAsync validates this view model through PinManagementValidations and, when it is valid,
 * asks IIdentityService to create the PIN, then reloads the PIN history. OnApearingAsync performs
 * the same clear-and-reload each time the page appears. Masking of the password field is toggled
 * through IsPassword, whose setter also picks the eye image name.
 */
using FluentValidation.Results;
using Syvelia.Mobile.Core.Data;
using Syvelia.Mobile.Core.Helpers;
using Syvelia.Mobile.Core.Resx;
using Syvelia.Mobile.Core.Services;
using Syvelia.Mobile.Core.Validators;
using System;
using System.Collections.Specialized;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace Syvelia.Mobile.Core.ViewModels
{
    public class PinManagementViewModel : Base.ViewModelBase
    {
        private string _userName;
        private string _password;
        private string _pin;
        private readonly IIdentityService _identityService;
        private readonly PinManagementValidations _pinManagementValidations;
        private string _passwordVisibilityImage = "pass_not_visible";
        private bool _isPassword = true;
        private ObservableRangeCollection<PinHistoryModel> _pinHistory;

        public ICommand ResetPinCommand
        {
            get
            {
                return new Command(async () => await ResetPinAsync());
            }
        }

        public ICommand TogglePasswordVisibility
        {
            get
            {
                return new Command(async () => await TogglePasswordVisibilityAsync());
            }
        }


        /// <summary>
        /// UserName, Password and Pin raise no change notification. They carry values from the view
        /// to the validator and the service, so setting them from code does not update the
        /// bindings.
        /// </summary>
        public string UserName
        {
            get { return _userName; }
            set
            {

                _userName = value;
            }
        }
        public string Password
        {
            get { return _password; }
            set
            {
                _password = value;
            }
        }
        public string Pin
        {
            get { return _pin; }
            set
            {
                _pin = value;
            }
        }

        /// <summary>
        /// Completes synchronously. Flipping IsPassword also swaps PasswordVisibilityImage through
        /// that property's setter.
        /// </summary>
        public async Task TogglePasswordVisibilityAsync()
        {
            IsPassword = !IsPassword;
        }

        public ObservableRangeCollection<PinHistoryModel> PinHistory
        {
            get
            {
                // Created lazily on first read, so the Clear and AddRange calls in the load
                // methods always have a collection to work on.
                if (_pinHistory == null)
                {
                    _pinHistory = new ObservableRangeCollection<PinHistoryModel>();
                }
                return _pinHistory;
            }
            set
            {
                if (_pinHistory == value)
                {
                    return;
                }

                _pinHistory = value;
                RaisePropertyChanged(() => PinHistory);
            }
        }

        public string PasswordVisibilityImage
        {
            get
            {
                return _passwordVisibilityImage;
            }
            set
            {
                _passwordVisibilityImage = value;
                RaisePropertyChanged(() => PasswordVisibilityImage);
            }
        }
        public bool IsPassword
        {
            get
            {
                return _isPassword;
            }
            // Unlike most setters here, this one notifies and updates the image even when the
            // value is unchanged.
            set
            {
                _isPassword = value;
                RaisePropertyChanged(() => IsPassword);

                if (IsPassword)
                {
                    PasswordVisibilityImage = "pass_not_visible";
                }
                else
                {
                    PasswordVisibilityImage = "pass_visible";
                }
            }
        }

        public async Task OnApearingAsync()
        {
            try
            {
                TrackEventPageViews("PIN_MANAGEMENT");
                IsBusy = true;
                // The list is cleared before reloading so each appearance shows the entries once.
                PinHistory.Clear();
                // The fetched history is appended in a single AddRange call, with Add passed as
                // the notification action.
                PinHistory.AddRange(await _identityService.GetPinHistory(), NotifyCollectionChangedAction.Add);
                IsBusy = false;
            }
            catch (Exception ex)
            {
                await TrackErrorShowDialog(ex, AppResources.SYVELIAGeneralScreenLoadError);
            }
        }

        public PinManagementViewModel(IIdentityService identity, PinManagementValidations pinManagementValidations)
        {
            _identityService = identity;
            _pinManagementValidations = pinManagementValidations;
        }

        private async Task ResetPinAsync()
        {
            try
            {
                // The validator receives this view model, so its rules check UserName, Password
                // and Pin as they are currently bound.
                ValidationResult results = await _pinManagementValidations.ValidateAsync(this);

                if (results.IsValid)
                {
                    IsBusy = true;
                    await _identityService.CreatePin(Pin, UserName, Password);
                    await ShowSimpleDialog(NotificationType.Success, "Pin was successfully set.");
                    PinHistory.Clear();
                    // After a successful create, the history is cleared and fetched again so the
                    // new PIN shows in the list.
                    PinHistory.AddRange(await _identityService.GetPinHistory(), NotifyCollectionChangedAction.Add);
                    IsBusy = false;
                }
                else
                {
                    // All validation failures are joined with newlines into one warning dialog.
                    await ShowSimpleDialog(NotificationType.Warning, string.Join(Environment.NewLine, results.Errors));
                }

            }
            catch (ApiException)
            {

            }
            catch (Exception ex)
            {
                // For exceptions other than ApiException, a message containing "403" anywhere is
                // shown as a wrong-credentials message. Any other message is shown as it stands.
                if (ex.Message.Contains("403"))
                {
                    await TrackErrorShowDialog(ex, "Incorrect username or password.");
                }
                else
                {
                    await TrackErrorShowDialog(ex, ex.Message);
                }
            }
        }


        /// <summary>
        /// Uses no navigation data. Loading happens in OnApearingAsync instead.
        /// </summary>
        public override Task InitializeAsync(object navigationData)
        {
            return Task.CompletedTask;
        }


    }
}
