/*
 * Sends a contact form. ContactAsync validates this view model with the injected
 * ContactUsValidations, and on success passes the ContactUs model to the identity service, shows a
 * success dialog and returns to the root page. Failed validation shows a warning with the errors
 * joined one per line, and exceptions show the contact error dialog.
 */
using FluentValidation;
using System.Threading.Tasks;
using Xamarin.Forms;
using Syvelia.Mobile.Core.Models;
using Syvelia.Mobile.Core.Resx;
using Syvelia.Mobile.Core.Services;
using Syvelia.Mobile.Core.Validators;
using System;
using System.Linq;

namespace Syvelia.Mobile.Core.ViewModels
{
    public class ContactUsViewModel : Base.ViewModelBase
    {

        private readonly ContactUsValidations _validations;
        private ContactUsModel _contactUs;
        private readonly IIdentityService _identityService;

        public System.Windows.Input.ICommand ContactCommand => new Command(async () => await ContactAsync());


       

        public ContactUsViewModel(IIdentityService identityService, 
            ContactUsValidations validations)
        {
            _identityService = identityService;
            _validations = validations;
            
            // Records a page view as soon as the view model is constructed, before the page is
            // shown.
            TrackEventPageViews("CONTACT_US");
        }

        

        private async Task ContactAsync()
        {
            try
            {
                IsBusy = true;

                // The validator receives the whole view model, not just the ContactUs model.
                var validationResult = await _validations.ValidateAsync(this);

                if (validationResult.IsValid)
                {
                    await _identityService.ContactUs(ContactUs);
                    IsBusy = false;
                    await ShowSimpleDialog(NotificationType.Success, AppResources.SYVELIAContactUsSuccess);
                    await NavigationService.PopToRootAsync(true);
                }
                else
                    await ShowSimpleDialog(NotificationType.Warning, string.Join(Environment.NewLine, validationResult.Errors));
            }
            catch (Exception ex)
            {
                await TrackErrorShowDialog(ex, AppResources.SYVELIAErrorContactUsError);
            }




        }

        /// <summary>
        /// The lazy getter never returns null, so bindings and the service call always have a model
        /// to work on.
        /// </summary>
        public ContactUsModel ContactUs
        {
            get
            {
                if (_contactUs == null)
                    _contactUs = new ContactUsModel();

                return _contactUs;
            }
            set
            {
                if (_contactUs == value)
                    return;

                _contactUs = value;
                RaisePropertyChanged(() => ContactUs);
            }
        }


    }

}
