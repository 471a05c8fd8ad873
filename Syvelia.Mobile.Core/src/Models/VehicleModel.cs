/*
 * Holds one vehicle's bindable fields: id, registration, description, fleet and contractor
 * details, trailer, customer and active flag. Each setter raises its own property name.
 * DisplayName joins the registration, fleet number and contractor name into one label.
 */
using Syvelia.Mobile.Core.ViewModels.Base;

namespace Syvelia.Mobile.Core.Models
{
    public class VehicleModel : ExtendedBindableObject
    {
        private int _id;

        public int Id
        {
            get { return _id; }
            // Unlike a guarded setter, these setters have no equality check, so every assignment
            // raises a change event, even when the value is unchanged.
            set { _id = value; RaisePropertyChanged(() => Id); }
        }
        private string _vrn;

        public string Vrn
        {
            get { return _vrn; }
            set { _vrn = value; RaisePropertyChanged(() => Vrn); }
        }
        private string _description;

        public string Description
        {
            get { return _description; }
            set { _description = value; RaisePropertyChanged(() => Description); }
        }
        private string _fleetNumber;

        public string FleetNumber
        {
            get { return _fleetNumber; }
            set { _fleetNumber = value; RaisePropertyChanged(() => FleetNumber); }
        }

        private string _ContractorName;

        public string ContractorName
        {
            get { return _ContractorName; }
            set { _ContractorName = value; RaisePropertyChanged(() => ContractorName); }
        }

        /// <summary>
        /// An empty or null fleet number or contractor name is dropped along with its dash. For
        /// example, Vrn "AB123", FleetNumber "F7" and ContractorName null give "AB123-F7". A null
        /// Vrn concatenates as empty, giving "-F7". DisplayName raises no event of its own; its
        /// parts' setters raise only their own names.
        /// </summary>
        public string DisplayName { get { return Vrn + (string.IsNullOrEmpty(FleetNumber) ? "" : "-" + FleetNumber) + (string.IsNullOrEmpty(ContractorName) ? "" : "-" + ContractorName); } }

        private string _trailerFleetVRN;
        public string TrailerFleetVRN
        {
            get { return _trailerFleetVRN; }
            set { _trailerFleetVRN = value; RaisePropertyChanged(() => TrailerFleetVRN); }
        }

        private int _customerId;
        public int CustomerId
        {
            get { return _customerId; }
            set { _customerId = value; RaisePropertyChanged(() => CustomerId); }
        }

        private bool _active;
        public bool Active
        {
            get { return _active; }
            set { _active = value; RaisePropertyChanged(() => Active); }
        }
    }
}
