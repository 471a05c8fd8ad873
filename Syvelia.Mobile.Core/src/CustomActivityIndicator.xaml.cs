/*
 * Spins the Wrapper element around its vertical axis in a repeating one-second loop; Start begins
 * it, and Stop clears a flag the loop checks before each repeat.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Syvelia.Mobile.Core
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CustomActivityIndicator : ContentView
    {
        public CustomActivityIndicator()
        {
            InitializeComponent();
        }

        bool _playing;
        Animation _animation;
        
        public void Start()
        {
            _animation = new Animation(d =>
            {
                Wrapper.RotationY = d;
            }, 0, 360, Easing.Linear);

            _playing = true;
            // The repeat callback reads _playing after each 1000 ms turn, so Stop lets the current
            // turn finish.
            _animation.Commit(Wrapper, "Loop", 16, 1000, null, null, () => _playing);
        }

        public void Stop()
        {
            _playing = false;
            _animation = null;
        }
    }
}
