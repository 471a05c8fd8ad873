/*
 * Shows a yes/no popup whose topic, message and notification style come from bindable properties,
 * and reports the user's choice to listeners. Each handler sends its answer through
 * MessagingCenter first and then pops the top popup, so subscribers react while the dialog is
 * still showing.
 */
using System;
using UXDivers.Grial;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Syvelia.Mobile.Core
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class SYVELIAYesNoSimpleDialog
	{
		public SYVELIAYesNoSimpleDialog()
		{
			InitializeComponent();
		}

		#region Property Binding

		public static BindableProperty MessageProperty = BindableProperty.Create(nameof(Message), typeof(string), typeof(SYVELIASimpleDialog), "", BindingMode.OneWay);

		public static BindableProperty TopicProperty = BindableProperty.Create(nameof(Topic), typeof(string), typeof(SYVELIASimpleDialog), "", BindingMode.OneWay);

		/// <summary>
		/// Defaults to Warning; Message and Topic default to an empty string, and all three bind
		/// one way.
		/// </summary>
		public static BindableProperty DialogNotificationTypeProperty = BindableProperty.Create(nameof(DialogNotificationType), typeof(NotificationType), typeof(SYVELIASimpleDialog), NotificationType.Warning, BindingMode.OneWay);

		public NotificationType DialogNotificationType
		{
			get { return (NotificationType)GetValue(DialogNotificationTypeProperty); }
			set { SetValue(DialogNotificationTypeProperty, value); }
		}

		public string Message
		{
			get { return (string)GetValue(MessageProperty); }
			set { SetValue(MessageProperty, value); }
		}

		public string Topic
		{
			get { return (string)GetValue(TopicProperty); }
			set { SetValue(TopicProperty, value); }
		}
		#endregion
		#region Private methods
		void OnClose(object sender, EventArgs e)
		{
			// Both the close icon and the Cancel button call this. Subscribers must listen for
			// sender type SYVELIAYesNoSimpleDialog. A background tap may close the popup without
			// sending either message.
			MessagingCenter.Send(this, "no");
			// The task is not awaited, so the handler returns before the popup is removed.
			Rg.Plugins.Popup.Services.PopupNavigation.Instance.PopAsync();
		}

		void OnYes(object sender, EventArgs e)
		{
			// Sending before popping means subscribers run while the dialog is still on the popup
			// stack.
			MessagingCenter.Send(this, "yes");
			Rg.Plugins.Popup.Services.PopupNavigation.Instance.PopAsync();
		}

		#endregion
	}
}
