/*
 * Checks the vehicle edit form: Vrn is required, and each text field is capped at a fixed number
 * of characters.
 */
namespace Syvelia.Mobile.Core.Validators
{
    using FluentValidation;
    using Syvelia.Mobile.Core.ViewModels;

    public class VehicleValidator : AbstractValidator<VehicleViewModel>
    {
        public VehicleValidator()
        {
            // Vrn is the only required field here. For example, a Vrn of 201 characters fails with
            // the limit message, while an empty Vrn fails with the required message.
            RuleFor(vm => vm.Vehicle.Vrn)
                .NotEmpty()
                    .WithMessage("Vehicle registration number required.")
                .MaximumLength(200)
                    .WithMessage("Vrn character limit(200) exceeded.");

            // Description, FleetNumber and TrailerFleetVRN have no NotEmpty rule, so they may be
            // left blank and are only length-capped.
            RuleFor(vm => vm.Vehicle.Description)
                .MaximumLength(500)
                    .WithMessage("Description character limit(500) exceeded.");

            RuleFor(vm => vm.Vehicle.FleetNumber)
                .MaximumLength(200)
                    .WithMessage("Fleet# character limit(200) exceeded.");

            RuleFor(vm => vm.Vehicle.TrailerFleetVRN)
                .MaximumLength(200)
                    .WithMessage("Fleet Vrn# limit(200) exceeded.");

        }

    }
}
