/*
 * Wraps one account-type name in a bindable object, settable by constructor or property.
 */
using Syvelia.Mobile.Core.ViewModels.Base;

namespace Syvelia.Mobile.Core.Models
{
    public class AccountType : ExtendedBindableObject
    {
        string _AccountTypeName;
        public AccountType()
        {

        }

        public AccountType(string accountType)
        {
            // Goes through the property setter, so construction also calls RaisePropertyChanged.
            AccountTypeName = accountType;
        }

        public string AccountTypeName
        {
            get
            {
                return _AccountTypeName;
            }
            set
            {
                // There is no equality check, so assigning the current name still raises the
                // notification.
                _AccountTypeName = value;
                RaisePropertyChanged(() => AccountTypeName);
            }
        }
    }
}
