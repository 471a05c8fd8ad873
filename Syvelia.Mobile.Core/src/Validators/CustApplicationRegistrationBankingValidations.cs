/*
 * Requires the banking details of a customer application: bank name, account name, account number,
 * branch code and account type must each be non-empty. No format or length is checked, so any
 * non-blank text passes. vm.Application must be set before validation.
 */
using FluentValidation;
using Syvelia.Mobile.Core.ViewModels;

namespace Syvelia.Mobile.Core.Validators
{
    public class CustApplicationRegistrationBankingValidations : AbstractValidator<CustomerApplicationViewModel>
    {
        public CustApplicationRegistrationBankingValidations()
        {
            RuleFor(vm => vm.Application.BankName)
              .NotEmpty().WithMessage("Bank name can't be empty.");

            RuleFor(vm => vm.Application.BankAccountName)
              .NotEmpty().WithMessage("Bank account name can't be empty.");

            RuleFor(vm => vm.Application.BankAccountNumber)
              .NotEmpty().WithMessage("Account number can't be empty.");

            RuleFor(vm => vm.Application.BranchCode)
              .NotEmpty().WithMessage("Branch code can't be empty.");

            RuleFor(vm => vm.Application.AccountType)
              .NotEmpty().WithMessage("Account type can't be empty.");
        }
    }
}
