/*
 * Holds the fields of a password reset form as bindable properties. Each setter returns early when
 * the value is unchanged; otherwise it stores the value and raises a change notification, so bound
 * views refresh. Email is trimmed as it is stored.
 */
using System;
using Syvelia.Mobile.Core.ViewModels.Base;

namespace Syvelia.Mobile.Core.Models
{
    public class ForgotPasswordModel : ExtendedBindableObject
    {
        private string _username;
        public string Username
        {
            get => _username;
            set
            {
                // The early return keeps repeated assignments of the same value from raising
                // notifications.
                if (_username == value)
                {
                    return;
                }
                _username = value;
                RaisePropertyChanged(() => Username);
            }
        }

        private string _email;
        public string Email
        {
            get => _email;
            set
            {
                if (_email == value)
                {
                    return;
                }
                // A null value stays null rather than throwing.
                _email = value?.Trim();
                RaisePropertyChanged(() => Email);
            }
        }

        private string _password;
        public string Password
        {
            get => _password;
            set
            {
                if (_password == value)
                {
                    return;
                }
                _password = value;
                RaisePropertyChanged(() => Password);
            }
        }

        private string _confirmPassword;
        public string ConfirmPassword
        {
            get => _confirmPassword;
            set
            {
                if (_confirmPassword == value)
                {
                    return;
                }
                _confirmPassword = value;
                RaisePropertyChanged(() => ConfirmPassword);
            }
        }
    }
}
