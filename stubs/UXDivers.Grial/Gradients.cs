// Stand-in for UXDivers.Grial's gradients (Gradient, LinearGradient, GradientColor) and BorderStyle:
// values the app's themes declare as resources; a stand-in draws nothing with them.
using System.Collections.Generic;
using Xamarin.Forms;

namespace UXDivers.Grial
{
    public abstract class Gradient
    {
    }

    [ContentProperty("Colors")]
    public class LinearGradient : Gradient
    {
        public double Angle { get; set; }

        public IList<GradientColor> Colors { get; } = new List<GradientColor>();
    }

    public class GradientColor
    {
        public Color Color { get; set; }

        public double Opacity { get; set; } = 1d;

        public double Position { get; set; }
    }

    public enum BorderStyle
    {
        None,
        RoundRect
    }
}
