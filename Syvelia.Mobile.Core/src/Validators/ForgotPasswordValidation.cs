/*
 * Checks the forgot-password form, requiring a present, well-formed email address.
 */
namespace Syvelia.Mobile.Core.Validators
{
    using FluentValidation;
    using Syvelia.Mobile.Core.ViewModels;
    
    public class ForgotPasswordValidation : AbstractValidator<ForgotPasswordViewModel>
    {

        public ForgotPasswordValidation()

        {

            // The lambda dereferences ForgotPassword, so that object must be set before validation
            // runs.
            RuleFor(vm => vm.ForgotPassword.Email)

                 .NotEmpty().WithMessage("Please provide an email address.")

                   .EmailAddress().WithMessage("Invalid email.");

        }
    }
}
