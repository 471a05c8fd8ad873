/*
 * Requires only that the registration email on CustomerApplicationViewModel is non-empty, without
 * checking its format, and reports the shared "not valid" message on failure.
 */
using FluentValidation;
using Syvelia.Mobile.Core.ViewModels;

namespace Syvelia.Mobile.Core.Validators
{
    public class CustApplicationRegistrationContApplicationEmptyValidation : AbstractValidator<CustomerApplicationViewModel>
    {
        public CustApplicationRegistrationContApplicationEmptyValidation()
        {
            RuleFor(vm => vm.CustomerRegistration.EmailAddress).NotEmpty().WithMessage("Email address is not valid.");
        }
    }
}
