/*
 * Represents one driver or attendant with a numeric id, a user name and a display name. Each
 * property raises a change notification only when its value changes.
 */
using Syvelia.Mobile.Core.ViewModels.Base;

namespace Syvelia.Mobile.Core.Models
{
    public class DriverAttendantItem : ExtendedBindableObject
    {
        private int _id;
        private string _userName;
        private string _displayName;

        public int Id
        {
            get => _id;
            set
            {
                if (_id == value)
                    return;

                _id = value;
                RaisePropertyChanged(() => Id);
            }
        }

        public string UserName
        {
            get => _userName;
            set
            {
                if (_userName == value)
                    return;

                _userName = value;
                RaisePropertyChanged(() => UserName);
            }
        }

        /// <summary>
        /// Kept separately from UserName. Setting one never updates or notifies the other, so a
        /// view showing DisplayName sees no change when only UserName is set.
        /// </summary>
        public string DisplayName
        {
            get => _displayName;
            set
            {
                if (_displayName == value)
                    return;

                _displayName = value;
                RaisePropertyChanged(() => DisplayName);
            }
        }
    }
}
