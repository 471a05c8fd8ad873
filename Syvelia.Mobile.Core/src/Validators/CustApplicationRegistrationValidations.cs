/*
 * Validates the first registration step: the cell number, first name, last name and both email
 * fields must be filled. The emails also get format checks, and the cell number must be at least
 * ten characters long.
 */
using FluentValidation;
using Syvelia.Mobile.Core.ViewModels;

namespace Syvelia.Mobile.Core.Validators
{
    public class CustApplicationRegistrationValidations : AbstractValidator<CustomerApplicationViewModel>
    {
        public CustApplicationRegistrationValidations()
        {
            RuleFor(vm => vm.CustomerRegistration.CellNo).NotEmpty().WithMessage("Cell No can't be empty.");
            RuleFor(vm => vm.CustomerRegistration.CellNo).MinimumLength(10).WithMessage("Cell No must be at least 10 characters.");
            RuleFor(vm => vm.CustomerRegistration.FirstName).NotEmpty().WithMessage("Firstname can't be empty.");
            RuleFor(vm => vm.CustomerRegistration.LastName).NotEmpty().WithMessage("LastName can't be empty.");
            // Format is checked before emptiness and both checks run, so a blank address can show
            // both messages. No rule here compares the two emails.
            RuleFor(vm => vm.CustomerRegistration.EmailAddress).EmailAddress().WithMessage("Email address is not valid.")
                .NotEmpty().WithMessage("Email address can't be empty.");
            RuleFor(vm => vm.CustomerRegistration.ConfirmEmailAddress).EmailAddress().WithMessage("Confirm email address is not valid.")
                .NotEmpty().WithMessage("Email address can't be empty.");
        }
    }
}
