/*
 * Holds the typed user name and password as bindable properties; each setter raises
 * PropertyChanged through ExtendedBindableObject only when the text actually changes.
 */
using Syvelia.Mobile.Core.ViewModels.Base;

namespace Syvelia.Mobile.Core.Models
{
    /// <summary>
    /// The login form: the user name and password the user types.
    /// </summary>
    public class UserModel : ExtendedBindableObject
    {
        private string _userName;
        public string UserName
        {
            get => _userName;
            set
            {
                if (_userName == value)
                {
                    return;
                }
                _userName = value;
                RaisePropertyChanged(() => UserName);
            }
        }

        /// <summary>
        /// The password is kept as plain text for as long as the model lives.
        /// </summary>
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
    }
}
