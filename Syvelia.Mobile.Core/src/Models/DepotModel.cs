/*
 * Describes a depot for binding: ids, name, stock state, descriptive text, address lines, map and
 * hours text, and contact details. Most setters return early when the value is unchanged, and
 * otherwise store it and raise a change notification. Id, DirectionId and Name raise on every
 * assignment. ServiceId is a plain auto-property that raises nothing. No property derives from
 * another, so each setter notifies only itself.
 */
using Syvelia.Mobile.Core.ViewModels.Base;

namespace Syvelia.Mobile.Core.Models
{
    public class DepotModel : ExtendedBindableObject
    {
        /// <summary>
        /// Backing fields hold their defaults (0, false or null) until set; none is initialised
        /// here.
        /// </summary>
        private int _Id;
        private int _directionId;
        private string _name;
        private bool _allowFill;
        private bool _active;
        private bool _isDepotOutOfStock;
        private string _outOfStockMessage;
        private string _description;
        private string _location;
        private string _address;
        private string _pastelCode;
        private string _itemCode;
        private string _itemDescription;
        private string _address1;
        private string _address2;
        private string _address3;
        private string _address4;
        private string _geo;
        private string _googleMaps;
        private string _hoursText;
        private string _extraInfo;
        private string _directions;
        private string _contact;
        private string _contactNumber;
        private string _email;
        private string _orderSmsNotification;

        /// <summary>
        /// With no equality check, assigning the same id again still raises a notification, so
        /// bindings re-read it on every set.
        /// </summary>
        public int Id { get => _Id; set { _Id = value; RaisePropertyChanged(() => Id); } }
        /// <summary>
        /// Follows the same unguarded pattern as Id, so a direction id such as 2 assigned twice
        /// raises two notifications.
        /// </summary>
        public int DirectionId { get => _directionId; set { _directionId = value; RaisePropertyChanged(() => DirectionId); } }
        /// <summary>
        /// An auto-property with no notification, so a bound view is not told when this value
        /// changes.
        /// </summary>
        public int ServiceId { get; set; }
        /// <summary>
        /// Also unguarded, so each assignment of Name raises a notification even when the text is
        /// identical.
        /// </summary>
        public string Name { get => _name; set { _name = value; RaisePropertyChanged(() => Name); } }
        /// <summary>
        /// A guarded setter, so only a true/false flip raises a notification.
        /// </summary>
        public bool AllowFill
        {
            get => _allowFill;
            set
            {
                if (_allowFill == value)
                    return;
                _allowFill = value;
                RaisePropertyChanged(() => AllowFill);
            }
        }
        public bool Active
        {
            get => _active;
            set
            {
                if (_active == value)
                    return;
                _active = value;
                RaisePropertyChanged(() => Active);
            }
        }
        /// <summary>
        /// IsDepotOutOfStock and OutOfStockMessage are set independently. Nothing here clears the
        /// message when the flag turns false or requires one when it turns true.
        /// </summary>
        public bool IsDepotOutOfStock
        {
            get => _isDepotOutOfStock;
            set
            {
                if (_isDepotOutOfStock == value)
                    return;
                _isDepotOutOfStock = value;
                RaisePropertyChanged(() => IsDepotOutOfStock);
            }
        }
        public string OutOfStockMessage
        {
            get => _outOfStockMessage;
            set
            {
                // Strings are compared by content, so assigning null over null, or the same
                // message text, returns without notifying.
                if (_outOfStockMessage == value)
                    return;
                _outOfStockMessage = value;
                RaisePropertyChanged(() => OutOfStockMessage);
            }
        }
        public string Description
        {
            get => _description;
            set
            {
                if (_description == value)
                    return;
                _description = value;
                RaisePropertyChanged(() => Description);
            }
        }
        public string Location
        {
            get => _location;
            set
            {
                if (_location == value)
                    return;
                _location = value;
                RaisePropertyChanged(() => Location);
            }
        }

        /// <summary>
        /// Address is a single field kept apart from Address1 to Address4. Setting it neither
        /// touches nor notifies the four lines, and they do not update it.
        /// </summary>
        public string Address
        {
            get => _address;
            set
            {
                if (_address == value)
                    return;
                _address = value;
                RaisePropertyChanged(() => Address);
            }
        }
        public string PastelCode
        {
            get => _pastelCode;
            set
            {
                if (_pastelCode == value)
                    return;
                _pastelCode = value;
                RaisePropertyChanged(() => PastelCode);
            }
        }
        public string ItemCode
        {
            get => _itemCode;
            set
            {
                if (_itemCode == value)
                    return;
                _itemCode = value;
                RaisePropertyChanged(() => ItemCode);
            }
        }
        public string ItemDescription
        {
            get => _itemDescription;
            set
            {
                if (_itemDescription == value)
                    return;
                _itemDescription = value;
                RaisePropertyChanged(() => ItemDescription);
            }
        }
        public string Address1
        {
            get => _address1;
            set
            {
                if (_address1 == value)
                    return;
                _address1 = value;
                RaisePropertyChanged(() => Address1);
            }
        }
        public string Address2
        {
            get => _address2;
            set
            {
                if (_address2 == value)
                    return;
                _address2 = value;
                RaisePropertyChanged(() => Address2);
            }
        }
        public string Address3
        {
            get => _address3;
            set
            {
                if (_address3 == value)
                    return;
                _address3 = value;
                RaisePropertyChanged(() => Address3);
            }
        }
        public string Address4
        {
            get => _address4;
            set
            {
                if (_address4 == value)
                    return;
                _address4 = value;
                RaisePropertyChanged(() => Address4);
            }
        }
        /// <summary>
        /// Geo and GoogleMaps are plain strings stored as given; no format is checked or parsed
        /// here.
        /// </summary>
        public string Geo
        {
            get => _geo;
            set
            {
                if (_geo == value)
                    return;
                _geo = value;
                RaisePropertyChanged(() => Geo);
            }
        }
        public string GoogleMaps
        {
            get => _googleMaps;
            set
            {
                if (_googleMaps == value)
                    return;
                _googleMaps = value;
                RaisePropertyChanged(() => GoogleMaps);
            }
        }
        /// <summary>
        /// HoursText, ExtraInfo and Directions are free text. Directions is unrelated to
        /// DirectionId, and changing one does not notify the other.
        /// </summary>
        public string HoursText
        {
            get => _hoursText;
            set
            {
                if (_hoursText == value)
                    return;
                _hoursText = value;
                RaisePropertyChanged(() => HoursText);
            }
        }
        public string ExtraInfo
        {
            get => _extraInfo;
            set
            {
                if (_extraInfo == value)
                    return;
                _extraInfo = value;
                RaisePropertyChanged(() => ExtraInfo);
            }
        }
        public string Directions
        {
            get => _directions;
            set
            {
                if (_directions == value)
                    return;
                _directions = value;
                RaisePropertyChanged(() => Directions);
            }
        }
        public string Contact
        {
            get => _contact;
            set
            {
                if (_contact == value)
                    return;
                _contact = value;
                RaisePropertyChanged(() => Contact);
            }
        }
        public string ContactNumber
        {
            get => _contactNumber;
            set
            {
                if (_contactNumber == value)
                    return;
                _contactNumber = value;
                RaisePropertyChanged(() => ContactNumber);
            }
        }
        public string Email
        {
            get => _email;
            set
            {
                if (_email == value)
                    return;
                _email = value;
                RaisePropertyChanged(() => Email);
            }
        }
        /// <summary>
        /// Held as a string, so whatever text is assigned is kept as is; null over null returns
        /// early.
        /// </summary>
        public string OrderSmsNotification
        {
            get => _orderSmsNotification;
            set
            {
                if (_orderSmsNotification == value)
                    return;
                _orderSmsNotification = value;
                RaisePropertyChanged(() => OrderSmsNotification);
            }
        }
    }
}
