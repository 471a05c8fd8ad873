/*
 * Requires the accounts and operations contacts of a customer application, each with first name,
 * last name, email and contact. Both email fields are also checked for address format. Every rule
 * reads through vm.Application, which must be non-null when validation runs.
 */
using FluentValidation;
using Syvelia.Mobile.Core.ViewModels;

namespace Syvelia.Mobile.Core.Validators
{
    public class CustApplicationPersonsValidations : AbstractValidator<CustomerApplicationViewModel>
    {
        public CustApplicationPersonsValidations() 
        {
            RuleFor(vm => vm.Application.AccountsFirstName)
             .NotEmpty().WithMessage("Accounts first name can't be empty.");

            RuleFor(vm => vm.Application.AccountsLastName)
              .NotEmpty().WithMessage("Accounts last name address can't be empty.");

            // Format and emptiness for the same email are separate rules, so each one adds its own
            // failure message independently of the other.
            RuleFor(vm => vm.Application.AccountsEmail)
              .EmailAddress().WithMessage("Accounts email not valid.");

            RuleFor(vm => vm.Application.AccountsContact)
              .NotEmpty().WithMessage("Accounts contact can't be empty.");

            RuleFor(vm => vm.Application.AccountsEmail)
              .NotEmpty().WithMessage("Accounts email can't be empty.");

            // The Ops rules mirror the Accounts rules above, field for field.
            RuleFor(vm => vm.Application.OpsFirstName)
             .NotEmpty().WithMessage("Ops first name can't be empty.");

            RuleFor(vm => vm.Application.OpsLastName)
              .NotEmpty().WithMessage("Ops last name can't be empty.");

            RuleFor(vm => vm.Application.OpsEmail)
              .EmailAddress().WithMessage("Ops email not valid.");

            RuleFor(vm => vm.Application.OpsEmail)
              .NotEmpty().WithMessage("Ops email can't be empty.");

            RuleFor(vm => vm.Application.OpsContact)
              .NotEmpty().WithMessage("Ops contact can't be empty.");
        }
    }
}
