/*
 * Checks the place-order form: order number, comment length, litres range, and that a depot and a
 * vehicle have been selected.
 */
namespace Syvelia.Mobile.Core.Validators
{
    using FluentValidation;
    using Syvelia.Mobile.Core.ViewModels;

    public class PlaceOrderValidations : AbstractValidator<PlaceOrderViewModel>
    {
        public PlaceOrderValidations()
        {
            RuleFor(vm => vm.PlaceOrder.OrderNumber)
                .NotEmpty().WithMessage("Order number can't be empty.");

            // This is a separate rule from the NotEmpty check above, so both are evaluated. A
            // 21-character order number fails only this rule.
            RuleFor(vm => vm.PlaceOrder.OrderNumber)
                .Length(1, 20).WithMessage("To many characters for order number.");

            RuleFor(vm => vm.PlaceOrder.Comment)
                .Length(0, 40).WithMessage("To many characters for comment.");

            // InclusiveBetween includes both ends, so 5000 passes and 5001 fails.
            RuleFor(vm => vm.PlaceOrder.Litres)
                .NotEmpty().WithMessage("Litres ordered can't be empty.")
                .InclusiveBetween(0, 5000).WithMessage("Litres not valid");

            RuleFor(vm => vm.SelectedDepot)
                .NotNull().WithMessage("Depot selection can't be empty.");

            RuleFor(vm => vm.SelectedVehicle)
                .NotNull().WithMessage("Vehicle selection empty or not valid.");
        }
    }
}
