/*
 * Validates an order-details view model before cancelling: a cancellation reason must be selected
 * and the terms accepted, with each failure giving its own message.
 */
using Syvelia.Mobile.Core.ViewModels;
using FluentValidation;

namespace Syvelia.Mobile.Core.Validators
{
    public class CancelOrderValidations : AbstractValidator<OrderDetailsViewModel>
    {
        public CancelOrderValidations()
        {
            RuleFor(vm => vm.SelectedCancellationReason).NotNull().WithMessage("Please provide a cancellation reason.");
            // Only a value of true passes.
            RuleFor(vm => vm.TermsAccepted).Must(x => x == true).WithMessage("Please accept terms and conditions.");
        }
    }
}
