/*
 * Bindable map point holding an address, a description and a Xamarin.Forms.Maps Position. Each
 * setter ignores a value equal to the stored one; otherwise it stores the value and raises a
 * change notification through the base class.
 */
using System.Linq.Expressions;

using Xamarin.Forms.Maps;

using Syvelia.Mobile.Core.ViewModels.Base;

namespace Syvelia.Mobile.Core.Models
{
    public class MapLocation : ExtendedBindableObject
    {
        private string _address;
        private string _description;
        private Position _position;

        public MapLocation(string address, string description, Position position)
        {
            // The constructor assigns through the properties rather than the fields, so
            // construction also raises a notification for each value that differs from the
            // default.
            Address = address;
            Description = description;
            Position = position;
        }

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

        public Position Position
        {
            get => _position;
            set
            {
                // Position is compared with its equality operator, so re-assigning the same
                // coordinates raises nothing.
                if (_position == value)
                    return;

                _position = value;
                RaisePropertyChanged(() => Position);
            }
        }
    }
}
