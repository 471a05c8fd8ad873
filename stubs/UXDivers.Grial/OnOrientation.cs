// Stand-in for UXDivers.Grial's OnOrientation* markup extensions: a value per orientation and idiom.
// The stand-in host is a phone held in portrait, so the PortraitPhone, Portrait or Default value is
// given, in that order; with none of them set, the target property's own default.
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace UXDivers.Grial
{
    public abstract class OnOrientation<T> : IMarkupExtension
    {
        readonly Dictionary<string, T> _values = new Dictionary<string, T>();

        protected T Get(string name) => _values.TryGetValue(name, out var value) ? value : default;

        protected void Set(string name, T value) => _values[name] = value;

        public T ProvideValue(IServiceProvider serviceProvider)
        {
            foreach (var name in new[] { "PortraitPhone", "Portrait", "Default" })
                if (_values.TryGetValue(name, out var value))
                    return value;

            var target = serviceProvider?.GetService(typeof(IProvideValueTarget)) as IProvideValueTarget;
            return target?.TargetProperty is BindableProperty property && property.DefaultValue is T fallback ? fallback : default;
        }

        object IMarkupExtension.ProvideValue(IServiceProvider serviceProvider) => ProvideValue(serviceProvider);
    }

    public class OnOrientationDouble : OnOrientation<double>, IMarkupExtension<double>
    {
        public double LandscapePhone { get => Get(nameof(LandscapePhone)); set => Set(nameof(LandscapePhone), value); }

        public double LandscapeTablet { get => Get(nameof(LandscapeTablet)); set => Set(nameof(LandscapeTablet), value); }
    }

    public class OnOrientationLayoutOptions : OnOrientation<LayoutOptions>, IMarkupExtension<LayoutOptions>
    {
        public LayoutOptions PortraitPhone { get => Get(nameof(PortraitPhone)); set => Set(nameof(PortraitPhone), value); }

        public LayoutOptions LandscapePhone { get => Get(nameof(LandscapePhone)); set => Set(nameof(LandscapePhone), value); }

        public LayoutOptions PortraitTablet { get => Get(nameof(PortraitTablet)); set => Set(nameof(PortraitTablet), value); }

        public LayoutOptions LandscapeTablet { get => Get(nameof(LandscapeTablet)); set => Set(nameof(LandscapeTablet), value); }
    }

    public class OnOrientationThickness : OnOrientation<Thickness>, IMarkupExtension<Thickness>
    {
        public Thickness Default { get => Get(nameof(Default)); set => Set(nameof(Default), value); }

        public Thickness Portrait { get => Get(nameof(Portrait)); set => Set(nameof(Portrait), value); }

        public Thickness Landscape { get => Get(nameof(Landscape)); set => Set(nameof(Landscape), value); }
    }

    public class OnOrientationBool : OnOrientation<bool>, IMarkupExtension<bool>
    {
        public bool Portrait { get => Get(nameof(Portrait)); set => Set(nameof(Portrait), value); }

        public bool Landscape { get => Get(nameof(Landscape)); set => Set(nameof(Landscape), value); }
    }
}
