/*
 * Checks the issue-order form: litres, odometer reading and voucher number must be non-empty, and
 * the issue date must not be later than the current local time.
 */
namespace Syvelia.Mobile.Core.Validators
{
    using System;
    using FluentValidation;
    using Syvelia.Mobile.Core.Models;
    using Syvelia.Mobile.Core.ViewModels;

    public class IssueOrderValidations : AbstractValidator<IssueOrderViewModel>
    {
        public IssueOrderValidations()
        {
            RuleFor(vm => vm.IssueOrder.LitresIssued)
                .NotEmpty().WithMessage("Litres issued can't be empty.");
                    

            RuleFor(vm => vm.IssueOrder.OdReading)
               .NotEmpty().WithMessage("Odo Reading can't be empty(0 if not available).");
                  

            RuleFor(vm => vm.IssueOrder.IssueDate)
              .Must(date => BeAValidDate(date)).WithMessage("Issue date can't be in the future.");
               

            RuleFor(vm => vm.IssueOrder.VoucherNumber)
                .NotEmpty().WithMessage("Voucher number can't be empty.");
        }

        /// <summary>
        /// Compares against DateTime.Now, so a date equal to the moment of the check still passes.
        /// For example, yesterday passes and tomorrow fails.
        /// </summary>
        private bool BeAValidDate(DateTime date)
        {
            return date <= DateTime.Now; 
        }
    }
}
