/*
 * Checks the PIN management form: user name and password must be present, and the PIN must be
 * present and exactly four characters long.
 */
namespace Syvelia.Mobile.Core.Validators
{
    using FluentValidation;
    using Syvelia.Mobile.Core.ViewModels;

    public class PinManagementValidations : AbstractValidator<PinManagementViewModel>
    {
        public PinManagementValidations()
        {
                   
            RuleFor(vm => vm.UserName)
                  .NotEmpty().WithMessage("Username can't be empty.");

            RuleFor(vm => vm.Password)
                 .NotEmpty().WithMessage("Password can't be empty.");

            // Length(4) means exactly four characters. For example, "123" and "12345" both fail,
            // while "1234" passes.
            RuleFor(vm => vm.Pin)
                 .NotEmpty().WithMessage("Pin can't be empty.")
                    .Length(4).WithMessage("Pin must be 4 digits.");
        }
    }
}
