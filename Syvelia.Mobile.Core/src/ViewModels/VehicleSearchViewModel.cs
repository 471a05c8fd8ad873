/*
 * State and commands for the vehicle search page. The partial part holds the search and paging
 * logic. OnApearingAsync either redirects to the customer application flow while an application is
 * pending, or clears the selection and runs a first search. That first search runs only when no
 * vehicles are cached yet, so returning to the page keeps the current filter and page. The
 * commands map view actions onto SearchVehicleAsync with a PageOperation, onto VehicleSelectAsync,
 * or onto AddVehicleAsync. Paging uses a fixed page size and a page number that only
 * SearchVehicleAsync changes.
 */
using Syvelia.Mobile.Core.Models;
using Syvelia.Mobile.Core.Services;
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Syvelia.Mobile.Core.Helpers;
using Xamarin.Forms;

namespace Syvelia.Mobile.Core.ViewModels
{
    public partial class VehicleSearchViewModel : Syvelia.Mobile.Core.ViewModels.Base.ViewModelBase
    {
        /// <summary>
        /// Vehicle source that SearchVehicleAsync calls to fill the AllVehicles cache.
        /// </summary>
        private readonly IVehicleService _lookups;

        /// <summary>
        /// Full cached list, which is filled once and then filtered.
        /// </summary>
        private ObservableRangeCollection<VehicleSearchItemsModel> _allVehicles =
            new ObservableRangeCollection<VehicleSearchItemsModel>();
        /// <summary>
        /// Every vehicle matching SearchText. FilteredVehicles is sliced from it page by page.
        /// </summary>
        private ObservableRangeCollection<VehicleSearchItemsModel> _allFilteredVehicles =
           new ObservableRangeCollection<VehicleSearchItemsModel>();

        public VehicleSearchViewModel(IVehicleService lookups)
        {
            _lookups = lookups;
        }

        public ICommand SearchVehicleCommand
        {
            get
            {
                // Each command getter builds a new Command on every read. This one restarts at
                // page 1 with the current SearchText.
                return new Command(async () =>
                {
                    await SearchVehicleAsync(PageOperation.DEFAULT);
                });
            }
        }
        public ICommand VehicleSelectCommand
        {
            get
            {
                // The tapped item is passed through unchanged to VehicleSelectAsync.
                return new Command<object>(async (selectedVehicle) =>
                {
                    await VehicleSelectAsync(selectedVehicle);
                });
            }
        }
        public ICommand VehicleNextCommand
        {
            get
            {
                // The parameter is ignored; the command moves one page forward using the existing
                // matches.
                return new Command<object>(async (selectedVehicle) =>
                {
                    await SearchVehicleAsync(PageOperation.NEXT);
                });
            }
        }
        public ICommand VehiclePreviousCommand
        {
            get
            {
                // The parameter is ignored; the command moves one page back.
                return new Command<object>(async (selectedVehicle) =>
                {
                    await SearchVehicleAsync(PageOperation.PREVIOUS);
                });
            }
        }
        public ICommand AddVehicleCommand
        {
            get
            {
                return new Command(async () =>
                {
                    await AddVehicleAsync();
                });
            }
        }

        public async Task OnApearingAsync()
        {
            try
            {
                TrackEventPageViews("VEHICLE_SEARCH");

                // While a customer application is pending, the page goes straight to its business
                // and personal step instead of searching.
                if (!IsCustomerApplicationPending)
                {
                    IsBusy = true;
                    // Clears the previous choice before the list is shown again.
                    SelectedVehicle = null;

                    // Searches only when nothing is cached, which keeps the existing filter and
                    // page on return.
                    if (AllVehicles.Count() == 0)
                    {
                        await SearchVehicleAsync(PageOperation.DEFAULT);
                    }

                    IsBusy = false;
                }
                else
                {
                    await NavigationService.PushAsync<CustomerApplicationViewModel>(CustomerApplicationSteps.BUSINESSPERSONAL);
                }
            }
            catch (Exception ex)
            {
                // Any failure in the search or the navigation lands here with a fixed message.
                await TrackErrorShowDialog(ex, "Error searching vehicles.");
            }
        }

        /// <summary>
        /// Recreated empty if it is ever set to null, so SearchVehicleAsync can always call Count
        /// and Clear.
        /// </summary>
        public ObservableRangeCollection<VehicleSearchItemsModel> AllVehicles
        {
            get
            {
                if (_allVehicles == null)
                {
                    _allVehicles = new ObservableRangeCollection<VehicleSearchItemsModel>();
                }
                return _allVehicles;
            }
            set
            {
                if (_allVehicles == value)
                    return;

                _allVehicles = value;
                RaisePropertyChanged(() => AllVehicles);
            }
        }

        public ObservableRangeCollection<VehicleSearchItemsModel> AllFilteredVehicles
        {
            get
            {
                if (_allFilteredVehicles == null)
                {
                    _allFilteredVehicles = new ObservableRangeCollection<VehicleSearchItemsModel>();
                }
                return _allFilteredVehicles;
            }
            set
            {
                if (_allFilteredVehicles == value)
                    return;

                _allFilteredVehicles = value;
                RaisePropertyChanged(() => AllFilteredVehicles);
            }
        }
        private ObservableRangeCollection<VehicleSearchItemsModel> _filteredVehicles =
            new ObservableRangeCollection<VehicleSearchItemsModel>();
        /// <summary>
        /// The visible page only. SearchVehicleAsync clears it and adds up to VehiclesPerPageCount
        /// items.
        /// </summary>
        public ObservableRangeCollection<VehicleSearchItemsModel> FilteredVehicles
        {
            get
            {
                if (_filteredVehicles == null)
                {
                    _filteredVehicles =
                        new ObservableRangeCollection<VehicleSearchItemsModel>();
                }
                return _filteredVehicles;
            }
            set
            {
                if (_filteredVehicles == value)
                    return;

                _filteredVehicles = value;
                RaisePropertyChanged(() => FilteredVehicles);
            }
        }

        /// <summary>
        /// Page size used both for the page count and for the start and end indexes of each page.
        /// </summary>
        const int VehiclesPerPageCount = 10;

        int _currentPageNumber = 1;
        /// <summary>
        /// Raises no change notification; the view sees the page number only through Title.
        /// </summary>
        public int CurrentPageNumber
        {
            get
            {
                return _currentPageNumber;
            }
            set
            {
                _currentPageNumber = value;
            }
        }

        VehicleSearchItemsModel _selectedVehicle;
        /// <summary>
        /// Set from the view. VehicleSelectAsync refuses to navigate while it is null.
        /// </summary>
        public VehicleSearchItemsModel SelectedVehicle
        {
            get { return _selectedVehicle; }
            set
            {
                if (_selectedVehicle == value)
                    return;

                _selectedVehicle = value;
                RaisePropertyChanged(() => SelectedVehicle);
            }
        }

        bool _isVisibleHack;
        /// <summary>
        /// Bindable flag that raises a change only when its value actually changes.
        /// </summary>
        public bool IsVisibleHack
        {
            get
            {
                return _isVisibleHack;
            }
            set
            {
                if (_isVisibleHack == value)
                    return;
                _isVisibleHack = value;
                RaisePropertyChanged(() => IsVisibleHack);
            }
        }

        bool _canPageNext;
        /// <summary>
        /// Set by SearchVehicleAsync: true only when there are more than VehiclesPerPageCount
        /// matches and the current page is not the last.
        /// </summary>
        public bool CanPageNext
        {
            get
            {
                return _canPageNext;
            }
            set
            {
                if (_canPageNext == value)
                    return;
                _canPageNext = value;
                RaisePropertyChanged(() => CanPageNext);
            }
        }

        bool _canPagePrevious;
        /// <summary>
        /// False only on page 1.
        /// </summary>
        public bool CanPagePrevious
        {
            get
            {
                return _canPagePrevious;
            }
            set
            {
                if (_canPagePrevious == value)
                    return;
                _canPagePrevious = value;
                RaisePropertyChanged(() => CanPagePrevious);
            }
        }

        string _title;
        /// <summary>
        /// Declares its own Title, hiding the base class member of the same name.
        /// SearchVehicleAsync writes the page number and match count here.
        /// </summary>
        public string Title
        {
            get
            {
                return _title;
            }
            set
            {
                if (_title == value)
                    return;

                _title = value;
                RaisePropertyChanged(() => Title);
            }
        }

        string _searchText;
        /// <summary>
        /// Changing the text does not filter anything by itself; the filter is applied on the next
        /// SearchVehicleAsync call.
        /// </summary>
        public string SearchText
        {
            get
            {
                return _searchText;
            }
            set
            {
                if (_searchText == value)
                    return;

                _searchText = value;
                RaisePropertyChanged(() => SearchText);
            }
        }

        /// <summary>
        /// Passes null instead of a vehicle to VehicleViewModel, unlike VehicleSelectAsync.
        /// </summary>
        public async Task AddVehicleAsync()
        {
            await NavigationService.PushAsync<VehicleViewModel>(null);
        }

        /// <summary>
        /// Does nothing; loading happens in OnApearingAsync.
        /// </summary>
        public override async Task InitializeAsync(object navigationData)
        {

        }
    }
}
