/*
 * Checks the Password of a CustomerApplicationViewModel for length and character classes. Each
 * WithMessage applies only to the Matches call just before it, so NotEmpty and MinimumLength(8)
 * report the library's default messages.
 */
using FluentValidation;
using Syvelia.Mobile.Core.ViewModels;

namespace Syvelia.Mobile.Core.Validators
{
    public class CustApplicationPasswordValidations : AbstractValidator<CustomerApplicationViewModel>
    {
        public CustApplicationPasswordValidations()
        {
            // Each pattern but the last only has to match somewhere in the password; the last must
            // cover the whole string. For example, "Passw0rd!" passes: it has a capital, a
            // lowercase letter, a digit and '!', and no £, #, curly quotes or spaces.
            RuleFor(vm => vm.Password)
              .NotEmpty()
              .MinimumLength(8)
              .Matches(@"[A-Z]")
              .WithMessage("'{PropertyName}' must contain one or more capital letters.")
              .Matches(@"[a-z]")
              .WithMessage("'{PropertyName}' must contain one or more lowercase letters.")
              .Matches(@"\d")
              .WithMessage("'{PropertyName}' must contain one or more digits.")
              .Matches(@"[][""!@$%^&*(){}:;<>,.?/+_=|'~\\-]")
              .WithMessage("'{PropertyName}' must contain one or more special characters.")
              .Matches(@"^[^£# “”]*$")
              .WithMessage("'{PropertyName}' must not contain the following characters £ # “” or spaces.");
        }
    }
}
