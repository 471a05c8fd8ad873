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
                // Equal values return early, so bound views get no change notification.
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
                _email = value.Trim();
                RaisePropertyChanged(() => Email);
            }
        }
    }
}
