/*
 * Checks that the registration email on CustomerApplicationViewModel is present and well formed;
 * both checks report the same message, so the user sees one wording for either failure.
 */
using FluentValidation;
using Syvelia.Mobile.Core.ViewModels;

namespace Syvelia.Mobile.Core.Validators
{
    public class CustApplicationRegistrationContApplicationValidations : AbstractValidator<CustomerApplicationViewModel>
    {
        public CustApplicationRegistrationContApplicationValidations()
        {
            RuleFor(vm => vm.CustomerRegistration.EmailAddress).NotEmpty().WithMessage("Email address is not valid.")
                .EmailAddress().WithMessage("Email address is not valid.");
        }
    }
}
