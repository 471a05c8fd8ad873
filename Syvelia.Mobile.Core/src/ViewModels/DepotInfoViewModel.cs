/*
 * OnApearingAsync loads the depot list through IDepotService and selects the first entry. The
 * SelectedDepot setter then derives everything the page shows from that depot: HasLabel and
 * CanDial, and, when the coordinates parse, MyPosition, a single map pin and ShowMap. The phone
 * and share commands read SelectedDepot at the moment they run and pass its fields to
 * Xamarin.Essentials Launcher and Share. Every property raises PropertyChanged on each set, even
 * for an unchanged value.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Maps;
using Syvelia.Mobile.Core.Models;
using Syvelia.Mobile.Core.Resx;
using Syvelia.Mobile.Core.Services;
using Syvelia.Mobile.Core.ViewModels.Base;

namespace Syvelia.Mobile.Core.ViewModels
{
    /// <summary>
    /// Lists the depots and shows the selected one's contact details, hours, address and its place
    /// on the map; the depot can be phoned and its details shared.
    /// </summary>
    public class DepotInfoViewModel : Base.ViewModelBase
    {
        /// <summary>
        /// Resolved from the container in the parameterless constructor and fixed for the view
        /// model's lifetime.
        /// </summary>
        private readonly IDepotService _depotService;
        private List<DepotModel> _depots = new List<DepotModel>();
        private DepotModel _selectedDepot;
        private Position _myPosition;
        private List<Pin> _pins = new List<Pin>();
        private bool _showMap;
        private bool _hasLabel;
        private bool _canDial;

        /// <summary>
        /// Expression-bodied, so each read of these properties builds a new Command instance.
        /// </summary>
        public ICommand PhoneDepotCommand => new Command(async () => await PhoneDepotAsync());

        public ICommand ShareDepotInfoCommand => new Command(async () => await ShareDepotInfoAsync());

        public DepotInfoViewModel()
        {
            _depotService = ViewModelLocator.Resolve<IDepotService>();
        }

        public List<DepotModel> Depots
        {
            get => _depots;
            set
            {
                // Raises even when the same list is assigned again; assigning a list by itself
                // leaves SelectedDepot as it was.
                _depots = value;
                RaisePropertyChanged(() => Depots);
            }
        }

        /// <summary>
        /// Setting a depot fills the details: the labels, whether it can be dialled and, when its
        /// Geo holds "latitude,longitude", the map position and pin.
        /// </summary>
        public DepotModel SelectedDepot
        {
            get => _selectedDepot;
            set
            {
                // There is no equality check, so reassigning the same depot recomputes every
                // detail and raises all the events again.
                _selectedDepot = value;
                RaisePropertyChanged(() => SelectedDepot);

                // True for any non-null depot, even one whose fields are all empty.
                HasLabel = value != null;
                // False for a null depot, and for a number that is null, empty or only spaces.
                CanDial = !string.IsNullOrWhiteSpace(value?.ContactNumber);

                // "12.5,-3.25" splits into two parts that parse with the invariant culture, so the
                // map shows; "12,5,-3,25" splits into four parts and hides the map.
                // NumberStyles.Float allows surrounding spaces, so "12.5, -3.25" also works.
                var geo = value?.Geo?.Split(',');
                if (geo != null && geo.Length == 2
                    && double.TryParse(geo[0], NumberStyles.Float, CultureInfo.InvariantCulture, out var latitude)
                    && double.TryParse(geo[1], NumberStyles.Float, CultureInfo.InvariantCulture, out var longitude))
                {
                    MyPosition = new Position(latitude, longitude);
                    Pins = new List<Pin>
                    {
                        new Pin { Label = value.Name, Address = value.Address, Position = MyPosition, Type = PinType.Place }
                    };
                    ShowMap = true;
                }
                else
                {
                    // MyPosition keeps the previous depot's value here; only the pins and the map
                    // flag are reset.
                    Pins = new List<Pin>();
                    ShowMap = false;
                }
            }
        }

        public Position MyPosition
        {
            get => _myPosition;
            set
            {
                _myPosition = value;
                RaisePropertyChanged(() => MyPosition);
            }
        }

        public List<Pin> Pins
        {
            get => _pins;
            set
            {
                _pins = value;
                RaisePropertyChanged(() => Pins);
            }
        }

        public bool ShowMap
        {
            get => _showMap;
            set
            {
                _showMap = value;
                RaisePropertyChanged(() => ShowMap);
            }
        }

        public bool HasLabel
        {
            get => _hasLabel;
            set
            {
                _hasLabel = value;
                RaisePropertyChanged(() => HasLabel);
            }
        }

        public bool CanDial
        {
            get => _canDial;
            set
            {
                _canDial = value;
                RaisePropertyChanged(() => CanDial);
            }
        }

        /// <summary>
        /// Loads the depots (from the cache when it holds them) and selects the first one.
        /// </summary>
        public async Task OnApearingAsync()
        {
            try
            {
                IsBusy = true;
                Depots = await _depotService.GetDepotInfo(false);
                // An empty list gives null, which clears the labels, dialling and the map. A null
                // list makes FirstOrDefault throw, and the catch below takes it.
                SelectedDepot = Depots.FirstOrDefault();
                IsBusy = false;
            }
            catch (Exception ex)
            {
                await TrackErrorShowDialog(ex, AppResources.SYVELIAGeneralScreenLoadError);
            }
        }

        private async Task PhoneDepotAsync()
        {
            // Spaces are removed so the URI is valid: "011 555 0000" becomes "tel:0115550000".
            await Launcher.OpenAsync(new Uri("tel:" + SelectedDepot.ContactNumber.Replace(" ", "")));
        }

        private async Task ShareDepotInfoAsync()
        {
            // The share icon stays visible while no depot is selected; then there is nothing to share.
            if (SelectedDepot == null)
                return;

            // Blank address lines are skipped: Address "1 Main Rd", a blank Address1 and Address2
            // "Town" join to "1 Main Rd, Town". The fields are separated by "\n".
            await Share.RequestAsync(new ShareTextRequest
            {
                Text = "DEPOT:" + SelectedDepot.Name + "\n" +
                "CONTACT NUMBER:" + SelectedDepot.ContactNumber + "\n" +
                "BUSINESS HOURS:" + SelectedDepot.HoursText + "\n" +
                "ADDRESS:" + string.Join(", ", new[] { SelectedDepot.Address, SelectedDepot.Address1, SelectedDepot.Address2, SelectedDepot.Address3 }.Where(a => !string.IsNullOrWhiteSpace(a))) + "\n" +
                "GPS COORDINATE:" + SelectedDepot.Geo,
                Title = "Depot Info"
            });
        }
    }
}
