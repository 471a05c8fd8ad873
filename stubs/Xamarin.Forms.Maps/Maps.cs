// Stand-in for Xamarin.Forms.Maps (Position, Distance, MapSpan, Pin, Map), which no registry here
// serves. The map keeps its pins and the region it was moved to; it draws nothing.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Xamarin.Forms.Maps
{
    public struct Position : IEquatable<Position>
    {
        public Position(double latitude, double longitude)
        {
            Latitude = latitude;
            Longitude = longitude;
        }

        public double Latitude { get; }

        public double Longitude { get; }

        public bool Equals(Position other)
        {
            return Latitude.Equals(other.Latitude) && Longitude.Equals(other.Longitude);
        }

        public override bool Equals(object obj)
        {
            return obj is Position other && Equals(other);
        }

        public override int GetHashCode()
        {
            return (Latitude.GetHashCode() * 397) ^ Longitude.GetHashCode();
        }

        public static bool operator ==(Position left, Position right)
        {
            return left.Equals(right);
        }

        public static bool operator !=(Position left, Position right)
        {
            return !left.Equals(right);
        }

        public override string ToString()
        {
            return Latitude + ", " + Longitude;
        }
    }

    public struct Distance
    {
        private Distance(double meters)
        {
            Meters = meters;
        }

        public double Meters { get; }

        public double Kilometers => Meters / 1000;

        public static Distance FromMeters(double meters)
        {
            return new Distance(meters);
        }

        public static Distance FromKilometers(double kilometers)
        {
            return new Distance(kilometers * 1000);
        }
    }

    public sealed class MapSpan
    {
        // Length of one degree of latitude, in kilometres.
        private const double KilometersPerDegree = 111.32;

        public MapSpan(Position center, double latitudeDegrees, double longitudeDegrees)
        {
            Center = center;
            LatitudeDegrees = latitudeDegrees;
            LongitudeDegrees = longitudeDegrees;
        }

        public Position Center { get; }

        public double LatitudeDegrees { get; }

        public double LongitudeDegrees { get; }

        /// <summary>Half the smaller side of the span.</summary>
        public Distance Radius
        {
            get
            {
                var latitudeKm = LatitudeDegrees * KilometersPerDegree;
                var longitudeKm = LongitudeDegrees * KilometersPerDegree * Math.Cos(Center.Latitude * Math.PI / 180);
                return Distance.FromKilometers(Math.Min(latitudeKm, longitudeKm) / 2);
            }
        }

        /// <summary>The span centred on center that reaches radius in every direction.</summary>
        public static MapSpan FromCenterAndRadius(Position center, Distance radius)
        {
            var latitudeDegrees = 2 * radius.Kilometers / KilometersPerDegree;
            var longitudeDegrees = latitudeDegrees / Math.Cos(center.Latitude * Math.PI / 180);
            return new MapSpan(center, latitudeDegrees, longitudeDegrees);
        }
    }

    public enum MapType
    {
        Street,
        Satellite,
        Hybrid
    }

    public enum PinType
    {
        Generic,
        Place,
        SavedPin,
        SearchResult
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
            BindableProperty.Create(nameof(Type), typeof(PinType), typeof(Pin), PinType.Generic);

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

        /// <summary>The region last moved to; null until MoveToRegion is called.</summary>
        public MapSpan VisibleRegion { get; private set; }

        public void MoveToRegion(MapSpan mapSpan)
        {
            VisibleRegion = mapSpan;
            OnPropertyChanged(nameof(VisibleRegion));
        }
    }
}
