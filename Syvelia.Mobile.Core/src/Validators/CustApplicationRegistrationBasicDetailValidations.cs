/*
 * Validates the basic-detail step of a customer application held in CustomerApplicationViewModel,
 * using FluentValidation rules declared in the constructor. Field rules cover the two company
 * names, the telephone number, the company email and the registration number. Three model-level
 * predicates add VAT and director checks, and each of them passes a PERSONAL application outright.
 */
using FluentValidation;
using Syvelia.Mobile.Core.ViewModels;

namespace Syvelia.Mobile.Core.Validators
{
    public class CustApplicationRegistrationBasicDetailValidations : AbstractValidator<CustomerApplicationViewModel>
    {
        public CustApplicationRegistrationBasicDetailValidations()
        {
            // Messages are built at validation time from the view model's *BasicDisplay
            // properties, so the label text comes from the model rather than from this class.
            RuleFor(vm => vm.Application.RegisteredCompanyName).NotEmpty().WithMessage(vm => $"{vm.NameBasicDisplay} can't be empty.");
            RuleFor(vm => vm.Application.TradingName).NotEmpty().WithMessage(vm => $"{vm.SurnameBasicDisplay} can't be empty.");
            // NotEmpty and MinimumLength are separate rules on the same property, so an empty
            // string reports both messages, while a value like "12345" reports only the length
            // message.
            RuleFor(vm => vm.Application.TelNumber).NotEmpty().WithMessage("Telephone Number can't be empty.");
            RuleFor(vm => vm.Application.TelNumber).MinimumLength(10).WithMessage("Telephone Number must be at least 10 digits.");
            // Only the format is checked here; no NotEmpty rule is attached to CompanyEmail.
            RuleFor(vm => vm.Application.CompanyEmail).EmailAddress().WithMessage(vm => $"{vm.EmailBasicDisplay} is not valid.");
            RuleFor(vm => vm.Application.RegNumber).NotEmpty().WithMessage(vm => $"{vm.IDBasicDisplay} can't be empty.");
            // Rules on vm itself let each predicate read ApplicationTypeId alongside the field it
            // checks, which a rule on a single property could not do.
            RuleFor(vm => vm).Must(BeAValidVatNumber).WithMessage("Vat number must be at least 4 digits.");
            RuleFor(vm => vm).Must(BeAValidDirectorName).WithMessage("Director name can't be empty.");
            RuleFor(vm => vm).Must(BeAValidDirectorID).WithMessage("Director ID must be at least 5 digits.");
        }

        private bool BeAValidVatNumber(CustomerApplicationViewModel vm)
        {
            if (vm.Application.ApplicationTypeId == (int)Models.EnumCustomerApplicationType.PERSONAL)
            {
                return true;
            }
            else
            {
                // A blank VAT number is accepted; a filled one needs four or more characters, so
                // "123" fails and "1234" passes.
                return (string.IsNullOrEmpty(vm.Application.VatNumber) ||
                    (!string.IsNullOrEmpty(vm.Application.VatNumber) &&
                    vm.Application.VatNumber.Length >= 4));
            }
        }

        private bool BeAValidDirectorName(CustomerApplicationViewModel vm)
        {
            if (vm.Application.ApplicationTypeId == (int)Models.EnumCustomerApplicationType.PERSONAL)
            {
                return true;
            }
            else
            {
                // For non-personal applications the name must be non-null and non-empty; a name of
                // only spaces passes, since IsNullOrEmpty does not trim.
                return (!string.IsNullOrEmpty(vm.Application.DirectorName));
            }
        }

        private bool BeAValidDirectorID(CustomerApplicationViewModel vm)
        {
            if (vm.Application.ApplicationTypeId == (int)Models.EnumCustomerApplicationType.PERSONAL)
            {
                return true;
            }
            else
            {
                // Unlike the VAT number, a director ID is required for non-personal applications
                // and needs at least five characters: "1234" fails, "12345" passes. The null check
                // runs first, so Length is never read on null.
                return (!string.IsNullOrEmpty(vm.Application.DirectorID) &&
                    vm.Application.DirectorID.Length >= 5);
            }
        }
    }
}
