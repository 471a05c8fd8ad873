/*
 * Validates the same PlaceOrderViewModel as PlaceOrderValidations, but with service-order limits.
 * Comments may be up to 1000 characters, Quanity is checked instead of Litres, and a selected
 * service is also required.
 */
namespace Syvelia.Mobile.Core.Validators
{
    using FluentValidation;
    using Syvelia.Mobile.Core.ViewModels;

    public class PlaceServiceOrderValidations : AbstractValidator<PlaceOrderViewModel>
    {
        public PlaceServiceOrderValidations()
        {
            RuleFor(vm => vm.PlaceOrder.OrderNumber)
                .NotEmpty().WithMessage("Order number can't be empty.");

            RuleFor(vm => vm.PlaceOrder.OrderNumber)
                .Length(1, 20).WithMessage("To many characters for order number.");

            RuleFor(vm => vm.PlaceOrder.Comment)
                .Length(0, 1000).WithMessage("To many characters for comment.");

            // Both bounds are inclusive, so 1 and 72 pass while 0 and 73 fail.
            RuleFor(vm => vm.PlaceOrder.Quanity)
                .NotEmpty().WithMessage("Quantity ordered can't be empty.")
                .InclusiveBetween(1, 72).WithMessage("Quantity not valid");

            RuleFor(vm => vm.SelectedDepot)
                .NotNull().WithMessage("Depot selection can't be empty.");

            RuleFor(vm => vm.SelectedVehicle)
                .NotNull().WithMessage("Vehicle selection empty or not valid.");
            // This rule has no counterpart in PlaceOrderValidations and is the main difference
            // between the two validators.
            RuleFor(vm => vm.SelectedService)
                .NotNull().WithMessage("Service selection empty or not valid.");
        }
    }
}
