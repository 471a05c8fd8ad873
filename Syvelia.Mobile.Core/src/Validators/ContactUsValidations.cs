/*
 * Validates the contact form held in ContactUsViewModel.ContactUs. Name, email, contact number and
 * message are all required, the email must have an address format, and the number must be 10 to 13
 * characters long. Every rule reads through vm.ContactUs, so that object must be set before
 * validation runs.
 */
using FluentValidation;
using Syvelia.Mobile.Core.ViewModels;

namespace Syvelia.Mobile.Core.Validators
{
    public class ContactUsValidations : AbstractValidator<ContactUsViewModel>
    {
        public ContactUsValidations() 
        {
            RuleFor(vm => vm.ContactUs.Name)
              .NotEmpty()
              .WithMessage("Please provide your name.");

            RuleFor(vm => vm.ContactUs.Email)
              .NotEmpty()
              .WithMessage("Please provide an email address.")
              .EmailAddress()
              .WithMessage("Invalid email.");

            // Only the length is checked, and both bounds are inclusive: the 10-character
            // "0123456789" passes, while a 14-character value fails. Each WithMessage replaces the
            // message of the validator just before it.
            RuleFor(vm => vm.ContactUs.ContactNumber)
              .NotEmpty()
              .WithMessage("Please provide a contact number.")
              .MinimumLength(10)
              .WithMessage("Contact number must be minumum 10 characters.")
              .MaximumLength(13)
              .WithMessage("Contact number can be a maximum of 13 characters.");

            RuleFor(vm => vm.ContactUs.Message)
              .NotEmpty()
              .WithMessage("Please provide a message.");
        }

        private bool IsNumber(string contactNumber)
        {
            return !string.IsNullOrEmpty(contactNumber) && int.TryParse(contactNumber, out var number);
        }
    }
}
