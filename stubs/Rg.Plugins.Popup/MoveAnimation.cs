// Stand-in for Rg.Plugins.Popup's MoveAnimation: where a popup comes in from and goes out to.
// The stand-in plays no animation; the settings are kept.
namespace Rg.Plugins.Popup.Animations
{
    public interface IPopupAnimation
    {
    }

    public enum MoveAnimationOptions
    {
        Center,
        Bottom
    }

    public class MoveAnimation : IPopupAnimation
    {
        public MoveAnimationOptions PositionIn { get; set; }

        public MoveAnimationOptions PositionOut { get; set; }
    }
}
