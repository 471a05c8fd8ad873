// Stand-in for Xamarin.Forms.Maps (Position, Distance, MapSpan, Pin, Map), which no registry here
// serves. The map keeps its pins; it draws nothing.
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Xamarin.Forms.Maps
{
    /// <summary>Compared by value: the app's MapLocation compares positions with ==.</summary>
    public record struct Position(double Latitude, double Longitude);

    public struct Distance
    {
        public static Distance FromKilometers(double kilometers)
        {
            return new Distance();
        }
    }

    /// <summary>A region of the map; a stand-in draws no map, so it keeps nothing.</summary>
    public sealed class MapSpan
    {
        public static MapSpan FromCenterAndRadius(Position center, Distance radius)
        {
            return new MapSpan();
        }
    }

    public enum MapType
    {
        Street
    }

    public enum PinType
    {
        Place
    }

    public class Pin : Element
    {
        public static readonly BindableProperty LabelProperty =
            BindableProperty.Create(nameof(Label), typeof(string), typeof(Pin), default(string));

        public static readonly BindableProperty AddressProperty =
            BindableProperty.Create(nameof(Address), typeof(string), typeof(Pin), default(string));

        public static readonly BindableProperty PositionProperty =
            BindableProperty.Create(nameof(Position), typeof(Position), typeof(Pin), default(Position));

        public static readonly BindableProperty TypeProperty =
            BindableProperty.Create(nameof(Type), typeof(PinType), typeof(Pin), PinType.Place);

        public string Label
        {
            get => (string)GetValue(LabelProperty);
            set => SetValue(LabelProperty, value);
        }

        public string Address
        {
            get => (string)GetValue(AddressProperty);
            set => SetValue(AddressProperty, value);
        }

        public Position Position
        {
            get => (Position)GetValue(PositionProperty);
            set => SetValue(PositionProperty, value);
        }

        public PinType Type
        {
            get => (PinType)GetValue(TypeProperty);
            set => SetValue(TypeProperty, value);
        }
    }

    public class Map : View
    {
        public static readonly BindableProperty MapTypeProperty =
            BindableProperty.Create(nameof(MapType), typeof(MapType), typeof(Map), MapType.Street);

        private readonly ObservableCollection<Pin> _pins = new ObservableCollection<Pin>();

        public MapType MapType
        {
            get => (MapType)GetValue(MapTypeProperty);
            set => SetValue(MapTypeProperty, value);
        }

        public IList<Pin> Pins => _pins;

        /// <summary>Moving the map is drawing, which a stand-in leaves out.</summary>
        public void MoveToRegion(MapSpan mapSpan)
        {
        }
    }
}
