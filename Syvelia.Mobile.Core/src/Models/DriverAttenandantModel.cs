/*
 * Bundles lists of drivers and attendants, each paired with a validation flag, as bindable
 * properties. Both collections start empty rather than null. Their setters compare by reference,
 * so only assigning a different collection instance raises a notification.
 */
using Syvelia.Mobile.Core.Helpers;
using Syvelia.Mobile.Core.ViewModels.Base;

namespace Syvelia.Mobile.Core.Models
{
    public class DriverAttenandantModel: ExtendedBindableObject
    {
        /// <summary>
        /// Adding or removing items changes this same instance and never runs the Drivers setter,
        /// so no Drivers property notification is raised for those changes.
        /// </summary>
        private ObservableRangeCollection<DriverAttendantItem> _drivers = new ObservableRangeCollection<DriverAttendantItem>();
        public ObservableRangeCollection<DriverAttendantItem> Drivers
        {
            get => _drivers;set
            {
                if (_drivers == value)
                    return;

                _drivers = value;
                RaisePropertyChanged(() => Drivers);
            }
        }

        /// <summary>
        /// ValidateDriver and ValidateAttendant are independent, and setting one never notifies the
        /// other.
        /// </summary>
        private bool _validateDriver;
        public bool ValidateDriver
        {
            get => _validateDriver;
            set
            {
                if (_validateDriver == value)
                    return;

                _validateDriver = value;
                RaisePropertyChanged(() => ValidateDriver);
            }
        }

        /// <summary>
        /// Like Drivers, this starts as an empty instance. Assigning the same instance again
        /// returns early, even if its contents changed.
        /// </summary>
        private ObservableRangeCollection<DriverAttendantItem> _attendants = new ObservableRangeCollection<DriverAttendantItem>();
        public ObservableRangeCollection<DriverAttendantItem> Attendants
        {
            get => _attendants; set
            {
                if (_attendants == value)
                    return;

                _attendants = value;
                RaisePropertyChanged(() => Attendants);
            }
        }

        private bool _validateAttendant;
        public bool ValidateAttendant
        {
            get => _validateAttendant;
            set
            {
                if (_validateAttendant == value)
                    return;

                _validateAttendant = value;
                RaisePropertyChanged(() => ValidateAttendant);
            }
        }
    }
}
