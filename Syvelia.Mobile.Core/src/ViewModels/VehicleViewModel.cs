/*
 * Backs the add/edit vehicle screen: navigation data of type VehicleSearchItemsModel puts it in
 * edit mode, and anything else leaves it in add mode. OnApearingAsync reads SelectedVehicle, which
 * InitializeAsync sets, so it must run after initialisation to fill the form, title and VRN lock.
 * AddVehicleAsync validates the whole view model and then adds or updates through the vehicle
 * service. It then shows a success popup and resets navigation to the vehicle search page.
 */
using FluentValidation;
using Syvelia.Mobile.Core.Models;
using Syvelia.Mobile.Core.Services;
using Syvelia.Mobile.Core.Validators;
using Syvelia.Mobile.Core.ViewModels;
using Syvelia.Mobile.Core.ViewModels.Base;
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace Syvelia.Mobile.Core.ViewModels
{
    public class VehicleViewModel : ViewModelBase
    {
        /// <summary>
        /// Starts active for a new vehicle; in edit mode OnApearingAsync replaces the whole model.
        /// </summary>
        private VehicleModel _vehicle = new VehicleModel() { Active = true };
        private readonly IVehicleService _vehicleService;
        private readonly VehicleValidator _validations;
        private bool _canEditVRN = false;
        private VehicleSearchItemsModel _selectedVehicle;

        public ICommand AddVehicleCommand =>
            new Command(async () => await AddVehicleAsync());

        public VehicleModel Vehicle
        {
            // A null assignment is replaced by a fresh model on the next read, and that model
            // lacks the Active = true default of the initial one.
            get => this._vehicle ?? (this._vehicle = new VehicleModel());
            set
            {
                this._vehicle = value;
                this.RaisePropertyChanged(() => Vehicle);
            }
        }

        public bool CanEditVRN
        {
            get => _canEditVRN;
            set
            {
                if (_canEditVRN == value)
                {
                    return;  // avoid change notification when equal            
                }

                _canEditVRN = value;
                RaisePropertyChanged(() => CanEditVRN);
            }
        }

        public VehicleViewModel(IVehicleService vehicleService, VehicleValidator validations)
        {
            this._vehicleService = vehicleService;
            this._validations = validations;
        }

        public async Task AddVehicleAsync()
        {
            try
            {
                // The validator gets this view model, not just Vehicle, so its rules can check any
                // property here; failures are joined one per line into a warning.
                var validations = await this._validations.ValidateAsync(this);
                if (validations.IsValid)
                {
                    IsBusy = true;
                    // Add or update is chosen by whether a search result was passed in, not by the
                    // vehicle's Id.
                    if (SelectedVehicle == null)
                    {
                        TrackEventPageViews("VEHICLE_ADDED");
                        await _vehicleService.AddVehicle(Vehicle);
                        await ShowSimpleDialog(NotificationType.Success, "Successfully added vehicle.");
                    }
                    else
                    {
                        TrackEventPageViews("VEHICLE_UPDATED");
                        await _vehicleService.UpdateVehicle(Vehicle);
                        await ShowSimpleDialog(NotificationType.Success, "Successfully updated vehicle.");
                    }
                    // Popping to root before pushing leaves the stack as root then search, so
                    // going back from search does not return to this form.
                    await this.NavigationService.PopToRootAsync(true);
                    await this.NavigationService.PushAsync<VehicleSearchViewModel>(null);

                    IsBusy = false;
                }
                else
                {
                    await ShowSimpleDialog(NotificationType.Warning,
                        String.Join(Environment.NewLine, validations.Errors));
                }
            }
            catch (Exception e)
            {
                // Only an error whose message contains "already exists" gets the duplicate VRN
                // dialog; any other error is tracked and shown.
                if (e.Message.Contains("already exists"))
                    await ShowSimpleDialog(NotificationType.Warning,
                        String.Join(Environment.NewLine, $"Vehicle with VRN {Vehicle.Vrn} already exists."));
                else
                    await TrackErrorShowDialog(e, e.Message);
            }
        }

        public VehicleSearchItemsModel SelectedVehicle
        {
            get => _selectedVehicle;
            set
            {
                if (_selectedVehicle == value)
                {
                    return;  // avoid change notification when equal            
                }

                _selectedVehicle = value;
                RaisePropertyChanged(() => SelectedVehicle);
            }
        }

        public override async Task InitializeAsync(object navigationData)
        {
            // Any other navigation data, or none, leaves SelectedVehicle unchanged, so a fresh
            // view model stays in add mode.
            if (navigationData != null)
            {
                if (navigationData is VehicleSearchItemsModel)
                {
                    SelectedVehicle = ((VehicleSearchItemsModel)navigationData);
                }
            }
        }

        public async Task OnApearingAsync()
        {
            try
            {
                IsBusy = true;
                if (SelectedVehicle == null)
                {
                    CanEditVRN = true;
                    Title = "Add Vehicle";
                    TrackEventPageViews("VEHICLE_ADD");
                }
                else
                {
                    // Copies the search row into a new model; Active is true only for the exact
                    // status "Active", so "Inactive" or "active" both give false.
                    Vehicle = new VehicleModel
                    {
                        Active = SelectedVehicle?.Status == "Active",
                        Description = SelectedVehicle?.Description,
                        FleetNumber = SelectedVehicle?.FleetNumber,
                        TrailerFleetVRN = SelectedVehicle?.TrailerFleetVRN,
                        Vrn = SelectedVehicle?.VRN,
                        Id = SelectedVehicle.Id
                    };
                    // The VRN is locked when editing; the add path unlocks it.
                    CanEditVRN = false;

                    Title = "Update Vehicle";
                    TrackEventPageViews("VEHICLE_UPDATE");
                }

                IsBusy = false;
            }
            catch (Exception ex)
            {
                // "Vehicles" is the message shown to the user, while the heading carries the error
                // code.
                await TrackErrorShowDialog(ex, "Vehicles");
            }
        }
    }
}
