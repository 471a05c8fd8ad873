// Stand-in for the renderers' part of the Android head: when the page tree changes (MainPage, a flyout
// page's Detail, a navigation page's top page, a modal page), it sends Disappearing to the pages that are no
// longer shown and Appearing to those that now are, on the main-thread loop, and prints the page shown.
// Popups get their Appearing from the popup stack itself; a popup over the page is printed as shown.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Threading;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;

namespace Syvelia.Mobile.Host
{
    sealed class PageTracker : IDisposable
    {
        static readonly string[] TreeProperties = { "MainPage", "Detail", "Flyout", "Master", "CurrentPage" };

        readonly Application _app;
        readonly MainThreadLoop _loop;
        readonly TextWriter _output;
        List<Page> _appeared = new List<Page>();
        int _refreshQueued;

        public PageTracker(Application app, MainThreadLoop loop, TextWriter output)
        {
            _app = app;
            _loop = loop;
            _output = output;
            _app.PropertyChanged += OnTreePropertyChanged;
            _app.ModalPushed += OnModalChanged;
            _app.ModalPopped += OnModalChanged;
            PopupNavigation.Instance.Pushed += OnPopupChanged;
            PopupNavigation.Instance.Popped += OnPopupChanged;
            QueueRefresh();
        }

        /// <summary>The page last printed as shown.</summary>
        public Page Shown { get; private set; }

        public event Action<Page> PageShown;

        /// <summary>The page on top: the top popup, else the top modal page, else the detail's top page.</summary>
        public Page CurrentPage
        {
            get
            {
                var popups = PopupNavigation.Instance.PopupStack;
                if (popups.Count > 0)
                    return popups[popups.Count - 1];
                return TopOf(Root);
            }
        }

        Page Root => _app.MainPage?.Navigation.ModalStack.LastOrDefault() ?? _app.MainPage;

        static Page TopOf(Page page)
        {
            switch (page)
            {
                case FlyoutPage flyout:
                    return TopOf(flyout.Detail);
                case IPageContainer<Page> container when container.CurrentPage != null:
                    return TopOf(container.CurrentPage);
                default:
                    return page;
            }
        }

        // The pages on screen, outermost first: a flyout page shows its flyout (the drawer) and its detail.
        static void CollectShown(Page page, List<Page> shown)
        {
            if (page == null)
                return;
            shown.Add(page);
            switch (page)
            {
                case FlyoutPage flyout:
                    CollectShown(flyout.Flyout, shown);
                    CollectShown(flyout.Detail, shown);
                    break;
                case IPageContainer<Page> container:
                    CollectShown(container.CurrentPage, shown);
                    break;
            }
        }

        void OnTreePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (TreeProperties.Contains(e.PropertyName))
                QueueRefresh();
        }

        void OnModalChanged(object sender, EventArgs e) => QueueRefresh();

        void OnPopupChanged(object sender, PopupNavigationEventArgs e) => QueueRefresh();

        void QueueRefresh()
        {
            if (Interlocked.Exchange(ref _refreshQueued, 1) == 0)
                _loop.Post(Refresh);
        }

        void Refresh()
        {
            Interlocked.Exchange(ref _refreshQueued, 0);
            var shown = new List<Page>();
            CollectShown(Root, shown);

            foreach (var page in _appeared.Where(p => !shown.Contains(p)).Reverse())
            {
                page.PropertyChanged -= OnTreePropertyChanged;
                page.SendDisappearing();
            }
            var before = _appeared;
            _appeared = shown;
            foreach (var page in shown.Where(p => !before.Contains(p)))
            {
                page.PropertyChanged += OnTreePropertyChanged;
                page.SendAppearing();
            }

            var current = CurrentPage;
            if (current != Shown)
            {
                Shown = current;
                if (current != null)
                    _output.WriteLine($"page: {current.GetType().Name} \"{current.Title}\"");
                PageShown?.Invoke(current);
            }
        }

        public void Dispose()
        {
            _app.PropertyChanged -= OnTreePropertyChanged;
            _app.ModalPushed -= OnModalChanged;
            _app.ModalPopped -= OnModalChanged;
            PopupNavigation.Instance.Pushed -= OnPopupChanged;
            PopupNavigation.Instance.Popped -= OnPopupChanged;
            foreach (var page in _appeared)
                page.PropertyChanged -= OnTreePropertyChanged;
        }
    }
}
