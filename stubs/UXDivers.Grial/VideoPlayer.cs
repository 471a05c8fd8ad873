// Stand-in for UXDivers.Grial's VideoPlayer: the bindable properties its styles set and its skin
// templates bind to. There is no video here: the commands change the player state they name.
using System;
using System.Windows.Input;
using Xamarin.Forms;

namespace UXDivers.Grial
{
    public class VideoPlayer : View
    {
        public VideoPlayer()
        {
            PlayCommand = new Command(() => IsPlaying = true);
            PauseCommand = new Command(() => IsPlaying = false);
            StopCommand = new Command(() => { IsPlaying = false; Position = TimeSpan.Zero; VideoProgress = 0d; });
            ToggleMuteCommand = new Command(() => IsMuted = !IsMuted);
            ToggleFullScreenCommand = new Command(() => IsFullScreen = !IsFullScreen);
            RetryCommand = new Command(() => Message = null);
        }

        public ICommand PlayCommand { get; }

        public ICommand PauseCommand { get; }

        public ICommand StopCommand { get; }

        public ICommand ToggleMuteCommand { get; }

        public ICommand ToggleFullScreenCommand { get; }

        public ICommand RetryCommand { get; }

        public static readonly BindableProperty SkinTemplateProperty =
            BindableProperty.Create(nameof(SkinTemplate), typeof(ControlTemplate), typeof(VideoPlayer), null);

        public ControlTemplate SkinTemplate
        {
            get => (ControlTemplate)GetValue(SkinTemplateProperty);
            set => SetValue(SkinTemplateProperty, value);
        }

        public static readonly BindableProperty ErrorTemplateProperty =
            BindableProperty.Create(nameof(ErrorTemplate), typeof(ControlTemplate), typeof(VideoPlayer), null);

        public ControlTemplate ErrorTemplate
        {
            get => (ControlTemplate)GetValue(ErrorTemplateProperty);
            set => SetValue(ErrorTemplateProperty, value);
        }

        public static readonly BindableProperty LoadingSpinnerColorProperty =
            BindableProperty.Create(nameof(LoadingSpinnerColor), typeof(Color), typeof(VideoPlayer), Color.Default);

        public Color LoadingSpinnerColor
        {
            get => (Color)GetValue(LoadingSpinnerColorProperty);
            set => SetValue(LoadingSpinnerColorProperty, value);
        }

        public static readonly BindableProperty AutoPlayProperty =
            BindableProperty.Create(nameof(AutoPlay), typeof(bool), typeof(VideoPlayer), false);

        public bool AutoPlay
        {
            get => (bool)GetValue(AutoPlayProperty);
            set => SetValue(AutoPlayProperty, value);
        }

        public static readonly BindableProperty RepeatProperty =
            BindableProperty.Create(nameof(Repeat), typeof(bool), typeof(VideoPlayer), false);

        public bool Repeat
        {
            get => (bool)GetValue(RepeatProperty);
            set => SetValue(RepeatProperty, value);
        }

        public static readonly BindableProperty AspectProperty =
            BindableProperty.Create(nameof(Aspect), typeof(Aspect), typeof(VideoPlayer), Aspect.AspectFit);

        public Aspect Aspect
        {
            get => (Aspect)GetValue(AspectProperty);
            set => SetValue(AspectProperty, value);
        }

        public static readonly BindableProperty IsMutedProperty =
            BindableProperty.Create(nameof(IsMuted), typeof(bool), typeof(VideoPlayer), false);

        public bool IsMuted
        {
            get => (bool)GetValue(IsMutedProperty);
            set => SetValue(IsMutedProperty, value);
        }

        public static readonly BindableProperty IsPlayingProperty =
            BindableProperty.Create(nameof(IsPlaying), typeof(bool), typeof(VideoPlayer), false);

        public bool IsPlaying
        {
            get => (bool)GetValue(IsPlayingProperty);
            set => SetValue(IsPlayingProperty, value);
        }

        public static readonly BindableProperty IsFullScreenProperty =
            BindableProperty.Create(nameof(IsFullScreen), typeof(bool), typeof(VideoPlayer), false);

        public bool IsFullScreen
        {
            get => (bool)GetValue(IsFullScreenProperty);
            set => SetValue(IsFullScreenProperty, value);
        }

        public static readonly BindableProperty VideoProgressProperty =
            BindableProperty.Create(nameof(VideoProgress), typeof(double), typeof(VideoPlayer), 0d, BindingMode.TwoWay);

        public double VideoProgress
        {
            get => (double)GetValue(VideoProgressProperty);
            set => SetValue(VideoProgressProperty, value);
        }

        public static readonly BindableProperty PositionProperty =
            BindableProperty.Create(nameof(Position), typeof(TimeSpan), typeof(VideoPlayer), TimeSpan.Zero);

        public TimeSpan Position
        {
            get => (TimeSpan)GetValue(PositionProperty);
            set => SetValue(PositionProperty, value);
        }

        public static readonly BindableProperty DurationProperty =
            BindableProperty.Create(nameof(Duration), typeof(TimeSpan), typeof(VideoPlayer), TimeSpan.Zero);

        public TimeSpan Duration
        {
            get => (TimeSpan)GetValue(DurationProperty);
            set => SetValue(DurationProperty, value);
        }

        public static readonly BindableProperty MessageProperty =
            BindableProperty.Create(nameof(Message), typeof(string), typeof(VideoPlayer), null);

        public string Message
        {
            get => (string)GetValue(MessageProperty);
            set => SetValue(MessageProperty, value);
        }
    }
}
