/*
 * Holds what a new customer user types, namely first and last name, email entered twice and cell
 * number, as bindable properties. Each setter stores the value and then raises PropertyChanged
 * through ExtendedBindableObject, so bound entries and the code reading the model see every edit.
 * The class checks nothing itself, and it does not compare ConfirmEmailAddress with EmailAddress.
 */
using Syvelia.Mobile.Core.ViewModels.Base;

namespace Syvelia.Mobile.Core.Models
{
    /// <summary>
    /// The registration form of a new customer user, sent by IIdentityService.Register.
    /// </summary>
    public class CustomerUserRegistrationModel : ExtendedBindableObject
    {
        private string _firstName;
        public string FirstName
        {
            get => _firstName;
            set
            {
                // String == is ordinal and case-sensitive, so replacing "a@x" with "A@x" counts as
                // a change and raises the event, while setting the same text again, or null over
                // null, raises nothing.
                if (_firstName == value)
                {
                    return;
                }
                _firstName = value;
                RaisePropertyChanged(() => FirstName);
            }
        }

        private string _lastName;
        public string LastName
        {
            get => _lastName;
            set
            {
                if (_lastName == value)
                {
                    return;
                }
                _lastName = value;
                RaisePropertyChanged(() => LastName);
            }
        }

        private string _emailAddress;
        public string EmailAddress
        {
            get => _emailAddress;
            set
            {
                if (_emailAddress == value)
                {
                    return;
                }
                _emailAddress = value;
                RaisePropertyChanged(() => EmailAddress);
            }
        }

        private string _confirmEmailAddress;
        public string ConfirmEmailAddress
        {
            get => _confirmEmailAddress;
            set
            {
                if (_confirmEmailAddress == value)
                {
                    return;
                }
                _confirmEmailAddress = value;
                RaisePropertyChanged(() => ConfirmEmailAddress);
            }
        }

        private string _cellNo;
        public string CellNo
        {
            get => _cellNo;
            set
            {
                if (_cellNo == value)
                {
                    return;
                }
                _cellNo = value;
                RaisePropertyChanged(() => CellNo);
            }
        }
    }
}
