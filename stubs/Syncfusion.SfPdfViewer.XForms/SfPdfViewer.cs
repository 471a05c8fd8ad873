// Stand-in for Syncfusion.SfPdfViewer.XForms (SfPdfViewer), which no registry here serves.
// It holds the PDF stream it is given and counts its pages; it draws nothing.
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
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
        // A page object is "/Type /Page" not followed by more letters ("/Pages" is the page tree).
        private static readonly Regex PageObject = new Regex(@"/Type\s*/Page(?![A-Za-z])", RegexOptions.Compiled);

        public static readonly BindableProperty InputFileStreamProperty =
            BindableProperty.Create(nameof(InputFileStream), typeof(Stream), typeof(SfPdfViewer), null,
                propertyChanged: (bindable, oldValue, newValue) =>
                    ((SfPdfViewer)bindable).SetValue(PageCountPropertyKey, CountPages((Stream)newValue)));

        public static readonly BindableProperty PageViewModeProperty =
            BindableProperty.Create(nameof(PageViewMode), typeof(PageViewMode), typeof(SfPdfViewer), PageViewMode.Continuous);

        public static readonly BindableProperty BookmarkNavigationEnabledProperty =
            BindableProperty.Create(nameof(BookmarkNavigationEnabled), typeof(bool), typeof(SfPdfViewer), true);

        public static readonly BindableProperty IsToolbarVisibleProperty =
            BindableProperty.Create(nameof(IsToolbarVisible), typeof(bool), typeof(SfPdfViewer), true);

        private static readonly BindablePropertyKey PageCountPropertyKey =
            BindableProperty.CreateReadOnly(nameof(PageCount), typeof(int), typeof(SfPdfViewer), 0);

        public static readonly BindableProperty PageCountProperty = PageCountPropertyKey.BindableProperty;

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

        /// <summary>Pages of the PDF in InputFileStream (0 when there is none or it holds no page).</summary>
        public int PageCount => (int)GetValue(PageCountProperty);

        private static int CountPages(Stream stream)
        {
            if (stream == null)
                return 0;

            long start = stream.CanSeek ? stream.Position : 0;
            var buffer = new MemoryStream();
            stream.CopyTo(buffer);
            if (stream.CanSeek)
                stream.Position = start;

            // Latin-1 keeps one character per byte, so the PDF keywords read as written.
            var text = Encoding.GetEncoding("ISO-8859-1").GetString(buffer.ToArray());
            return text.StartsWith("%PDF-") ? PageObject.Matches(text).Count : 0;
        }
    }
}
