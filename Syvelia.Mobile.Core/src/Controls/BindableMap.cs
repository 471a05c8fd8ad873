/*
 * Keeps a map in step with bound data: each of the two bindable properties has a property-changed
 * callback, one recentring the map on a new position and the other rebuilding the pin list, while
 * the wrapper properties only read and write those stores.
 */
using System.Collections.Generic;
using Xamarin.Forms;
using Xamarin.Forms.Maps;

namespace Syvelia.Mobile.Core
{
    /// <summary>
    /// A map whose region and pins can be bound: setting MapPosition moves the map there, setting
    /// MapPins replaces its pins.
    /// </summary>
    public class BindableMap : Map
    {
        /// <summary>
        /// Each new position becomes a span of 1 km radius around it, so every move also resets the
        /// zoom.
        /// </summary>
        public static readonly BindableProperty MapPositionProperty =
            BindableProperty.Create(nameof(MapPosition), typeof(Position), typeof(BindableMap), default(Position),
                propertyChanged: (bindable, oldValue, newValue) =>
                    ((BindableMap)bindable).MoveToRegion(MapSpan.FromCenterAndRadius((Position)newValue, Distance.FromKilometers(1))));

        public static readonly BindableProperty MapPinsProperty =
            BindableProperty.Create(nameof(MapPins), typeof(IEnumerable<Pin>), typeof(BindableMap),
                propertyChanged: (bindable, oldValue, newValue) =>
                {
                    var map = (BindableMap)bindable;
                    // Old pins are cleared first, so a null collection leaves the map empty; the
                    // collection is read once, so later changes inside it are not picked up.
                    map.Pins.Clear();
                    if (newValue != null)
                        foreach (var pin in (IEnumerable<Pin>)newValue)
                            map.Pins.Add(pin);
                });

        public Position MapPosition
        {
            get => (Position)GetValue(MapPositionProperty);
            set => SetValue(MapPositionProperty, value);
        }

        public IEnumerable<Pin> MapPins
        {
            get => (IEnumerable<Pin>)GetValue(MapPinsProperty);
            set => SetValue(MapPinsProperty, value);
        }
    }
}
