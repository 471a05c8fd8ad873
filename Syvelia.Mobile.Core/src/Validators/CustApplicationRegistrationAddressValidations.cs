/*
 * Requires three address blocks on a customer application: registered, postal and head office.
 * Each block has a street, city, province and postal code, and every one of these fields must be
 * non-empty. Each postal code also has a separate rule setting a minimum length of four
 * characters. All rules read through vm.Application, so it must be set before validation.
 */
using FluentValidation;
using Syvelia.Mobile.Core.ViewModels;

namespace Syvelia.Mobile.Core.Validators
{
    public class CustApplicationRegistrationAddressValidations : AbstractValidator<CustomerApplicationViewModel>
    {
        public CustApplicationRegistrationAddressValidations() 
        {
            RuleFor(vm => vm.Application.RegisteredStreetAddress)
              .NotEmpty().WithMessage("Registered Street address can't be empty.");

            RuleFor(vm => vm.Application.RegisteredCityAddress)
              .NotEmpty().WithMessage("Registered city address can't be empty.");

            RuleFor(vm => vm.Application.RegisteredProvinceAddress)
              .NotEmpty().WithMessage("Registered province address can't be empty.");

            RuleFor(vm => vm.Application.RegisteredPostalCodeAddress)
              .NotEmpty().WithMessage("Registered postal address can't be empty.");

            // MinimumLength counts characters, not digits, so "0001" and "AB12" both pass while
            // "123" fails. Because this is its own rule, an empty string fails both it and the
            // rule above, which gives two messages.
            RuleFor(vm => vm.Application.RegisteredPostalCodeAddress)
              .MinimumLength(4).WithMessage("Registered postal address must be at least 4 digits.");

            // The postal block repeats the registered pattern, including the separate
            // four-character check on its postal code.
            RuleFor(vm => vm.Application.PostalStreetAddress)
              .NotEmpty().WithMessage("Postal street address can't be empty.");

            RuleFor(vm => vm.Application.PostlCityAddress)
              .NotEmpty().WithMessage("Postal city address can't be empty.");

            RuleFor(vm => vm.Application.PostalProvinceAddress)
              .NotEmpty().WithMessage("Postal province address can't be empty.");

            RuleFor(vm => vm.Application.PostalPostalCodeAddress)
              .NotEmpty().WithMessage("Postal code address can't be empty.");

            RuleFor(vm => vm.Application.PostalPostalCodeAddress)
              .MinimumLength(4).WithMessage("Postal code address must be at least 4 digits.");

            // The head office fields follow the same pattern as the registered and postal blocks.
            RuleFor(vm => vm.Application.HeadOfficePostalStreetAddress)
              .NotEmpty().WithMessage("Head Office postal street address can't be empty.");

            RuleFor(vm => vm.Application.HeadOfficePostalCityAddress)
              .NotEmpty().WithMessage("Head Office postal city address can't be empty.");

            RuleFor(vm => vm.Application.HeadOfficePostalProvinceAddress)
              .NotEmpty().WithMessage("Head Office postal province address can't be empty.");

            RuleFor(vm => vm.Application.HeadOfficePostalPostalCodeAddress)
              .NotEmpty().WithMessage("Head Office postal code address can't be empty.");

            RuleFor(vm => vm.Application.HeadOfficePostalPostalCodeAddress)
              .MinimumLength(4).WithMessage("Head Office postal code address must be at least 4 digits.");
        }
    }
}
