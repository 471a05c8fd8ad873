/*
 * Checks the login form, requiring both the user name and the password to be non-empty.
 */
namespace Syvelia.Mobile.Core.Validators
{
    using FluentValidation;
    using Syvelia.Mobile.Core.ViewModels;

    public class LoginValidations : AbstractValidator<LoginViewModel>
    {
        public LoginValidations()
        {
            RuleFor(vm => vm.User.UserName)
                .NotEmpty().WithMessage("Username can't be empty.");

            RuleFor(vm => vm.User.Password)
                .NotEmpty().WithMessage("Password can't be empty.");
        }
    }
}
