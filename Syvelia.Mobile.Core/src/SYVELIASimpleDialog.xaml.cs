/*
 * A popup dialog that shows a topic and a message tagged with a notification type, each held in a
 * bindable property so callers or XAML bindings can set it. Its close handler dismisses the popup
 * through the shared popup navigation stack.
 */
using System;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Syvelia.Mobile.Core
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SYVELIASimpleDialog : PopupPage
    {

        public SYVELIASimpleDialog()
        {
            // Builds the page from its XAML markup; without this call the page has no visual
            // content.
            InitializeComponent();
        }

        /// <summary>
        /// Defaults to an empty string; OneWay means bound values flow from the source into the
        /// dialog only.
        /// </summary>
        public static BindableProperty MessageProperty = BindableProperty.Create(
            propertyName: "Message",
            returnType: typeof(string),
            declaringType: typeof(SYVELIASimpleDialog),
            defaultValue: "",
            defaultBindingMode: BindingMode.OneWay);

        public static BindableProperty TopicProperty = BindableProperty.Create(
            propertyName: "Topic",
            returnType: typeof(string),
            declaringType: typeof(SYVELIASimpleDialog),
            defaultValue: "",
            defaultBindingMode: BindingMode.OneWay);

        /// <summary>
        /// A dialog whose type is never set shows as Warning.
        /// </summary>
        public static BindableProperty DialogNotificationTypeProperty = BindableProperty.Create(
            propertyName: "DialogNotificationType",
            returnType: typeof(NotificationType),
            declaringType: typeof(SYVELIASimpleDialog),
            defaultValue: NotificationType.Warning,
            defaultBindingMode: BindingMode.OneWay);

        public NotificationType DialogNotificationType
        {
            get => (NotificationType)GetValue(DialogNotificationTypeProperty);
            set => SetValue(DialogNotificationTypeProperty, value);
        }

        public string Message
        {
            get => (string)GetValue(MessageProperty);
            set => SetValue(MessageProperty, value);
        }

        public string Topic
        {
            get => (string)GetValue(TopicProperty);
            set => SetValue(TopicProperty, value);
        }

        private void OnClose(object sender, EventArgs e)
        {
            // PopAsync removes whichever popup is topmost on the stack; the handler returns
            // without awaiting the returned task.
            PopupNavigation.Instance.PopAsync();
        }
    }
}
