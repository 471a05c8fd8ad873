/*
 * Requires a non-empty OTP on CustomerApplicationViewModel; NotEmpty rejects null, empty and
 * whitespace-only strings with a single message.
 */
using FluentValidation;
using Syvelia.Mobile.Core.ViewModels;

namespace Syvelia.Mobile.Core.Validators
{
    public class CustApplicationRegistrationOTPValidations : AbstractValidator<CustomerApplicationViewModel>
    {
        public CustApplicationRegistrationOTPValidations()
        {
            RuleFor(vm => vm.OTP).NotEmpty().WithMessage("OTP must not be empty.");
        }
    }
}
