/*
 * Holds one customer's price at one depot as a bindable object. Each settable property stores its
 * value and raises a change notification through the base class only when the new value differs
 * from the stored one. Two read-only labels turn the price and the currency flag into display
 * text. Changing either Price or IsForeignCurrency also notifies PriceLabel, so bound views
 * re-read the formatted text.
 */
using Syvelia.Mobile.Core.ViewModels.Base;

namespace Syvelia.Mobile.Core.Models
{
    public class CustomerDepotPriceModel : ExtendedBindableObject
    {
        private int _customerId;
        private int _depotId;
        private string _depotName;
        private int _priceTierId;
        private string _pastelCode;
        private bool isForeignCurrency;
        private string _priceLabel;
        private string _currencyLabel;
        private double _price;

        public int CustomerId
        {
            get => _customerId;
            set
            {
                if (_customerId == value)
                    return;

                _customerId = value;
                RaisePropertyChanged(() => CustomerId);
            }
        }
        public int DepotId
        {
            get => _depotId;
            set
            {
                if (_depotId == value)
                    return;

                _depotId = value;
                RaisePropertyChanged(() => DepotId);
            }
        }
        public string DepotName
        {
            get => _depotName;
            set
            {
                if (_depotName == value)
                    return;

                _depotName = value;
                RaisePropertyChanged(() => DepotName);
            }
        }
        public int PriceTierId
        {
            get => _priceTierId;
            set
            {
                if (_priceTierId == value)
                    return;

                _priceTierId = value;
                RaisePropertyChanged(() => PriceTierId);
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
        public bool IsForeignCurrency
        {
            get => isForeignCurrency;
            set
            {
                if (isForeignCurrency == value)
                    return;

                isForeignCurrency = value;
                RaisePropertyChanged(() => IsForeignCurrency);
                // PriceLabel's prefix and its number of decimals both depend on this flag, so its
                // notification is raised here as well.
                RaisePropertyChanged(() => PriceLabel);
            }
        }
        public string PriceLabel
        {
            get
            {
                // Rebuilt on every read and stored into _priceLabel. A foreign price gets a "$ "
                // prefix and three decimals, and any other price gets "R " and two. So a Price of
                // 12.5 gives "$ 12.500" or "R 12.50", with the decimal separator following the
                // current culture.
                _priceLabel = $"{(IsForeignCurrency ? "$ " : "R ")}" + $"{(IsForeignCurrency ? $"{Price:0.000}" : $"{Price:0.00}")}";
                return _priceLabel;
            }
        }
        public string CurrencyLabel
        {
            get
            {
                // Recomputed on each read from IsForeignCurrency alone; the trailing space matches
                // the prefix PriceLabel uses.
                _currencyLabel = IsForeignCurrency ? "$ " : "R ";
                return _currencyLabel;
            }
        }
        public double Price
        {
            get => _price;
            set
            {
                // This is an exact double comparison, so a recomputed price that differs only in
                // its last bit still counts as a change and raises both notifications.
                if (_price == value)
                    return;

                _price = value;
                RaisePropertyChanged(() => Price);
                // PriceLabel has no setter, so this notification is how bindings learn that its
                // text changed.
                RaisePropertyChanged(() => PriceLabel);
            }
        }
    }
}
