/*
 * Holds the fields of password forms (username, one-time code, new password and confirmation, a
 * Guid token and email) and raises a change event when each one changes. Every setter returns
 * early when the new value equals the stored one, so assigning the same value again raises
 * nothing. OTP and Email clean their input before storing it. Because of that, they throw on null
 * unless the stored value is already null.
 */
using Syvelia.Mobile.Core.ViewModels.Base;
using System;

namespace Syvelia.Mobile.Core.Models
{
    public class PasswordModel : ExtendedBindableObject
    {
        private string _username;
        public string Username
        {
            get { return _username; }
            set
            {
                if (_username == value) return;
                _username = value;
                RaisePropertyChanged(() => Username);
            }
        }

        private string _otp;
        public string OTP
        {
            get { return _otp; }
            set
            {
                if (_otp == value) return;
                // Value must not be null. Every space is removed:
                // "12  34" and "12 34" both become "1234".
                _otp = value.Replace(" ", "");
                RaisePropertyChanged(() => OTP);
            }
        }

        private string _password;
        public string Password
        {
            get { return _password; }
            set
            {
                if (_password == value) return;
                _password = value;
                RaisePropertyChanged(() => Password);
            }
        }

        private string _confirmPassword;
        public string ConfirmPassword
        {
            get { return _confirmPassword; }
            set
            {
                if (_confirmPassword == value) return;
                _confirmPassword = value;
                RaisePropertyChanged(() => ConfirmPassword);
            }
        }

        /// <summary>
        /// Guid equality compares values, so assigning an equal Guid raises no event.
        /// </summary>
        Guid _token;
        public Guid Token
        {
            get { return _token; }
            set
            {
                if (_token == value) return;
                _token = value;
                RaisePropertyChanged(() => Token);
            }
        }

        private string _email;
        public string Email
        {
            get { return _email; }
            set
            {
                if (_email == value) return;
                // Trimming happens after the equality check. With "a@b" stored, assigning " a@b "
                // passes the check, stores "a@b" again and still raises Email.
                _email = value.Trim();
                RaisePropertyChanged(() => Email);
            }
        }
    }
}
