/*
 * Validates the new password on the forgot-password screen: a strength chain on Password, then a
 * model-level check that it equals ConfirmPassword.
 */
using FluentValidation;
using Syvelia.Mobile.Core.ViewModels;

namespace Syvelia.Mobile.Core.Validators
{
    public class ForgotPasswordSetPasswordValidations : AbstractValidator<ForgotPasswordViewModel>
    {
        public ForgotPasswordSetPasswordValidations()
        {
            // NotEmpty and MinimumLength(8) use FluentValidation's default messages. Each Matches
            // looks for one hit anywhere in the string, except the last, which is anchored and so
            // scans the whole string. "Passw0rd!" passes every check.
            RuleFor(vm => vm.ForgotPassword.Password).NotEmpty().MinimumLength(8)
                .Matches("[A-Z]").WithMessage("{PropertyName} must contain one or more capital letters.")
                .Matches("[a-z]").WithMessage("{PropertyName} must contain one or more lowercase letters.")
                .Matches(@"\d").WithMessage("{PropertyName} must contain one or more digits.")
                .Matches(@"[][""!@$%^&*(){}:;<>,.?/+_=|'~\\-]").WithMessage("'{PropertyName}' must contain one or more special characters.")
                .Matches(@"^[^£# “”]*$").WithMessage("{PropertyName} must not contain the following characters £ # “” or spaces.");

            RuleFor(vm => vm).Must(PasswordMustMatch).WithMessage("Password and Confirm Password does not match");
        }

        /// <summary>
        /// Compares with ordinal ==, so case matters and two nulls count as equal.
        /// </summary>
        public bool PasswordMustMatch(ForgotPasswordViewModel model)
        {
            return model.ForgotPassword.Password == model.ForgotPassword.ConfirmPassword;
        }
    }
}
