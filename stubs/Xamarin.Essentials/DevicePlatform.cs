// Stand-in for Xamarin.Essentials.DevicePlatform: a platform name, compared by value.
using System;

namespace Xamarin.Essentials
{
    /// <summary>
    /// Has only Android and iOS, and lacks Essentials' == operators and the ToString that gives the
    /// platform name.
    /// </summary>
    public readonly struct DevicePlatform : IEquatable<DevicePlatform>
    {
        readonly string _name;

        DevicePlatform(string name)
        {
            _name = name;
        }

        public static DevicePlatform Android { get; } = new DevicePlatform("Android");

        public static DevicePlatform iOS { get; } = new DevicePlatform("iOS");

        public bool Equals(DevicePlatform other) => string.Equals(_name, other._name, StringComparison.Ordinal);

        public override bool Equals(object obj) => obj is DevicePlatform other && Equals(other);

        public override int GetHashCode() => _name == null ? 0 : _name.GetHashCode();
    }
}
