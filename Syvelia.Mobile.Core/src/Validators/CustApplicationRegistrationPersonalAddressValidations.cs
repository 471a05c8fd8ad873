/*
 * Validates the address step of a customer application: every registered and postal address field
 * must be non-empty, and both postal codes need at least four characters. Registered and postal
 * addresses are checked independently, so each set must be filled in on its own.
 */
using FluentValidation;
using Syvelia.Mobile.Core.ViewModels;

namespace Syvelia.Mobile.Core.Validators
{
    public class CustApplicationRegistrationPersonalAddressValidations : AbstractValidator<CustomerApplicationViewModel>
    {
        public CustApplicationRegistrationPersonalAddressValidations()
        {
            RuleFor(vm => vm.Application.RegisteredStreetAddress).NotEmpty().WithMessage("Registered Street address can't be empty.");
            RuleFor(vm => vm.Application.RegisteredCityAddress).NotEmpty().WithMessage("Registered city address can't be empty.");
            RuleFor(vm => vm.Application.RegisteredProvinceAddress).NotEmpty().WithMessage("Registered province address can't be empty.");
            RuleFor(vm => vm.Application.RegisteredPostalCodeAddress).NotEmpty().WithMessage("Registered postal code address can't be empty.");
            // The length rule sits apart from NotEmpty, so "" reports both messages, "123" reports
            // only this one, and "1234" passes.
            RuleFor(vm => vm.Application.RegisteredPostalCodeAddress).MinimumLength(4).WithMessage("Registered postal code address must be at least 4 digits.");
            RuleFor(vm => vm.Application.PostalStreetAddress).NotEmpty().WithMessage("Postal street address can't be empty.");
            RuleFor(vm => vm.Application.PostlCityAddress).NotEmpty().WithMessage("Postal city address can't be empty.");
            RuleFor(vm => vm.Application.PostalProvinceAddress).NotEmpty().WithMessage("Postal province address can't be empty.");
            RuleFor(vm => vm.Application.PostalPostalCodeAddress).NotEmpty().WithMessage("Postal code address can't be empty.");
            RuleFor(vm => vm.Application.PostalPostalCodeAddress).MinimumLength(4).WithMessage("Postal code address must be at least 4 digits.");
        }
    }
}
