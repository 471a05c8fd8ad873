// Stand-in for Rg.Plugins.Popup's PopupNavigation: a stack of popups shown over the application's
// current page. A pushed popup receives Appearing, a popped one Disappearing, as a platform would
// send them; Pushed and Popped tell the host what is shown.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;

namespace Rg.Plugins.Popup.Services
{
    public class PopupNavigationEventArgs : EventArgs
    {
    }

    public class PopupNavigation
    {
        readonly List<PopupPage> _stack = new List<PopupPage>();

        public static PopupNavigation Instance { get; } = new PopupNavigation();

        public event EventHandler<PopupNavigationEventArgs> Pushed;

        public event EventHandler<PopupNavigationEventArgs> Popped;

        public IReadOnlyList<PopupPage> PopupStack => _stack.AsReadOnly();

        public Task PushAsync(PopupPage page, bool animate = true)
        {
            if (page == null)
                throw new ArgumentNullException(nameof(page));
            if (_stack.Contains(page))
                throw new InvalidOperationException("The page has been pushed already. Pop or remove the page before to push it again");

            // The popup sits over the current page, so it finds the application's resources.
            page.Parent = Application.Current?.MainPage ?? (Element)Application.Current;
            _stack.Add(page);
            page.SendAppearing();
            Pushed?.Invoke(this, new PopupNavigationEventArgs());
            return Task.CompletedTask;
        }

        public Task PopAsync(bool animate = true)
        {
            if (_stack.Count == 0)
                return Task.FromException(new IndexOutOfRangeException("No Page in PopupStack"));

            var page = _stack[_stack.Count - 1];
            _stack.RemoveAt(_stack.Count - 1);
            page.SendDisappearing();
            page.Parent = null;
            Popped?.Invoke(this, new PopupNavigationEventArgs());
            return Task.CompletedTask;
        }
    }
}
