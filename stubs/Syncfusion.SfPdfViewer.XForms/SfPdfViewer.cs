// Stand-in for Syncfusion.SfPdfViewer.XForms (SfPdfViewer), which no registry here serves.
// It holds the PDF stream it is given; it draws nothing.
using System.IO;
using Xamarin.Forms;

namespace Syncfusion.SfPdfViewer.XForms
{
    public enum PageViewMode
    {
        PageByPage,
        Continuous
    }

    public class AnnotationSettings
    {
        public bool IsLocked { get; set; }
    }

    public class SfPdfViewer : View
    {
        public static readonly BindableProperty InputFileStreamProperty =
            BindableProperty.Create(nameof(InputFileStream), typeof(Stream), typeof(SfPdfViewer), null);

        public static readonly BindableProperty PageViewModeProperty =
            BindableProperty.Create(nameof(PageViewMode), typeof(PageViewMode), typeof(SfPdfViewer), PageViewMode.Continuous);

        public static readonly BindableProperty BookmarkNavigationEnabledProperty =
            BindableProperty.Create(nameof(BookmarkNavigationEnabled), typeof(bool), typeof(SfPdfViewer), true);

        public static readonly BindableProperty IsToolbarVisibleProperty =
            BindableProperty.Create(nameof(IsToolbarVisible), typeof(bool), typeof(SfPdfViewer), true);

        public Stream InputFileStream
        {
            get => (Stream)GetValue(InputFileStreamProperty);
            set => SetValue(InputFileStreamProperty, value);
        }

        public PageViewMode PageViewMode
        {
            get => (PageViewMode)GetValue(PageViewModeProperty);
            set => SetValue(PageViewModeProperty, value);
        }

        public bool BookmarkNavigationEnabled
        {
            get => (bool)GetValue(BookmarkNavigationEnabledProperty);
            set => SetValue(BookmarkNavigationEnabledProperty, value);
        }

        public bool IsToolbarVisible
        {
            get => (bool)GetValue(IsToolbarVisibleProperty);
            set => SetValue(IsToolbarVisibleProperty, value);
        }

        public AnnotationSettings AnnotationSettings { get; set; } = new AnnotationSettings();
    }
}
