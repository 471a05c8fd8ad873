/*
 * Carries one order as the user builds it as bindable properties: depot, vehicle, amount, optional
 * direction, service and driver, reference number, comment and price text. Each setter skips the
 * event when the value is unchanged and otherwise raises PropertyChanged through
 * ExtendedBindableObject. Nothing here ties the properties together: IsServiceOrder, Fill, Litres
 * and Quanity are set independently, and TotalPrice is only stored text, never computed from the
 * amounts.
 */
using Syvelia.Mobile.Core.ViewModels.Base;

namespace Syvelia.Mobile.Core.Models
{
    /// <summary>
    /// The order form of PlaceOrderViewModel, sent by IOrderService.PlaceOrder. Quanity is the number of
    /// units of a service order; Litres is the amount of a fuel order.
    /// </summary>
    public class PlaceOrderModel : ExtendedBindableObject
    {
        private int _depotId;
        public int DepotId
        {
            get => _depotId;
            set
            {
                // Setting 0 on a fresh model raises nothing, since the field already holds the
                // default 0.
                if (_depotId == value)
                {
                    return;
                }
                _depotId = value;
                RaisePropertyChanged(() => DepotId);
            }
        }

        private int _vehicleId;
        public int VehicleId
        {
            get => _vehicleId;
            set
            {
                if (_vehicleId == value)
                {
                    return;
                }
                _vehicleId = value;
                RaisePropertyChanged(() => VehicleId);
            }
        }

        private double _litres;
        public double Litres
        {
            get => _litres;
            set
            {
                // Doubles compare exactly, so going from 40 to 40.0 raises nothing, but going from
                // 40 to 40.000001 raises the event.
                if (_litres == value)
                {
                    return;
                }
                _litres = value;
                RaisePropertyChanged(() => Litres);
            }
        }

        private int _quanity;
        public int Quanity
        {
            get => _quanity;
            set
            {
                // Quanity is an int, so fractional units cannot be held here; Litres is the only
                // fractional amount.
                if (_quanity == value)
                {
                    return;
                }
                _quanity = value;
                RaisePropertyChanged(() => Quanity);
            }
        }

        private string _orderNumber;
        public string OrderNumber
        {
            get => _orderNumber;
            set
            {
                if (_orderNumber == value)
                {
                    return;
                }
                _orderNumber = value;
                RaisePropertyChanged(() => OrderNumber);
            }
        }

        private string _comment;
        public string Comment
        {
            get => _comment;
            set
            {
                if (_comment == value)
                {
                    return;
                }
                _comment = value;
                RaisePropertyChanged(() => Comment);
            }
        }

        /// <summary>
        /// The price is held and compared as text, so "10.0" replacing "10.00" raises the event
        /// although the amounts match.
        /// </summary>
        private string _totalPrice;
        public string TotalPrice
        {
            get => _totalPrice;
            set
            {
                if (_totalPrice == value)
                {
                    return;
                }
                _totalPrice = value;
                RaisePropertyChanged(() => TotalPrice);
            }
        }

        /// <summary>
        /// A plain flag: setting it neither clears nor sets Litres.
        /// </summary>
        private bool _fill;
        public bool Fill
        {
            get => _fill;
            set
            {
                if (_fill == value)
                {
                    return;
                }
                _fill = value;
                RaisePropertyChanged(() => Fill);
            }
        }

        /// <summary>
        /// Nullable, so unlike DepotId and VehicleId these can be left empty as null instead of 0.
        /// </summary>
        private int? _directionId;
        public int? DirectionId
        {
            get => _directionId;
            set
            {
                // Lifted equality on int?: null over null and 3 over 3 raise nothing, while null
                // to 3 or 3 to null raise the event.
                if (_directionId == value)
                {
                    return;
                }
                _directionId = value;
                RaisePropertyChanged(() => DirectionId);
            }
        }

        private int? _serviceId;
        public int? ServiceId
        {
            get => _serviceId;
            set
            {
                if (_serviceId == value)
                {
                    return;
                }
                _serviceId = value;
                RaisePropertyChanged(() => ServiceId);
            }
        }

        private int? _driverId;
        public int? DriverId
        {
            get => _driverId;
            set
            {
                if (_driverId == value)
                {
                    return;
                }
                _driverId = value;
                RaisePropertyChanged(() => DriverId);
            }
        }

        /// <summary>
        /// Only a stored flag; deciding whether Litres or Quanity applies is left to the code that
        /// reads the model.
        /// </summary>
        private bool _isServiceOrder;
        public bool IsServiceOrder
        {
            get => _isServiceOrder;
            set
            {
                if (_isServiceOrder == value)
                {
                    return;
                }
                _isServiceOrder = value;
                RaisePropertyChanged(() => IsServiceOrder);
            }
        }
    }
}
