/*
 * Hosts the camera page and passes captured photo bytes to the camera view model so it can show a
 * preview.
 */
using System;

using Syvelia.Mobile.Core.Services;
using Syvelia.Mobile.Core.ViewModels;
using Syvelia.Mobile.Core.ViewModels.Base;

using Xamarin.Forms;

namespace Syvelia.Mobile.Core.Views
{
	public partial class CameraPage : ContentPage
	{
		public IOrderService orderService;

		public static event EventHandler<byte[]> PhotoCapturedEvent;

		public CameraPage()
		{
           
			InitializeComponent();
		}

		/// <summary>
		/// Static, so no page instance is needed; the view model is looked up through the locator
		/// on each call.
		/// </summary>
		public static void OnPhotoCaptured(byte[] src)
		{
            ViewModelLocator.Resolve<CameraViewModel>().DisplayFotoPreview(src);

        }

	}

}
