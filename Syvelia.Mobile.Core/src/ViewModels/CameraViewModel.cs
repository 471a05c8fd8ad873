/*
 * Runs a capture-and-upload flow for an order voucher. InitializeAsync records the order id and
 * shows the camera; DisplayFotoPreview stores the captured bytes and swaps the camera for a
 * preview, while CancelCapture discards them and swaps back. UploadVoucher encodes the stored
 * bytes as Base64 into a DocumentModel, sends it through the order service, sets HasVoucher on the
 * resolved Voucher instance and pops the page. Preview and upload visibility move together through
 * the VoucherIsVisible setter.
 */
using Syvelia.Mobile.Core.Models;
using Syvelia.Mobile.Core.ViewModels.Base;
using Syvelia.Mobile.Core.Services;
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;
using Xamarin.Essentials;
using System.IO;

namespace Syvelia.Mobile.Core.ViewModels
{
    public class CameraViewModel : ViewModelBase
    {
        private readonly IOrderService _orderService;
        public ICommand UploadVoucherCommand => new Command(async () => await UploadVoucher());
        public ICommand CancelCaptureCommand => new Command(async () => await CancelCapture());

        public byte[] CapturedPhoto { get; set; }
        public int OrderId { get; set; }

        /// <summary>
        /// A non-null model must be a boxed int, or the cast throws InvalidCastException; with
        /// null, OrderId keeps its current value, 0 on a new instance.
        /// </summary>
        public override async Task InitializeAsync(object model)
        {
            if (model != null)
                OrderId = (int)model;

            CameraIsVisible = true;
            VoucherIsVisible = false;
        }

        private bool _cameraIsVisible;
        public bool CameraIsVisible
        {
            get { return _cameraIsVisible; }
            set
            {
                if (_cameraIsVisible == value)
                    return;

                _cameraIsVisible = value;
                RaisePropertyChanged(() => CameraIsVisible);
            }
        }

        private bool _voucherIsVisible;
        /// <summary>
        /// Setting this also sets UploadIsVisible to the same value, so the upload control shows
        /// only while a preview is shown.
        /// </summary>
        public bool VoucherIsVisible
        {
            get { return _voucherIsVisible; }
            set
            {
                if (_voucherIsVisible == value)
                    return;

                _voucherIsVisible = value;
                UploadIsVisible = value;
                RaisePropertyChanged(() => VoucherIsVisible);
            }
        }

        private bool _uploadIsVisible;
        public bool UploadIsVisible
        {
            get { return _uploadIsVisible; }
            set
            {
                if(_uploadIsVisible == value)
                    return;

                _uploadIsVisible = value;
                RaisePropertyChanged(() => UploadIsVisible);
            }
        }

        private ImageSource _voucherStream;
        public ImageSource VoucherStream
        {
            get
            {
                return _voucherStream;
            }
            set
            {
                if (_voucherStream == value)
                    return;

                _voucherStream = value;
                RaisePropertyChanged(() => VoucherStream);
            }
        }

        /// <summary>
        /// The FromStream factory opens a new MemoryStream over the same buffer each time it is
        /// called, so the image can be loaded more than once; CapturedPhoto keeps that same array
        /// for UploadVoucher.
        /// </summary>
        public void DisplayFotoPreview(Byte[] fotoBuffer)
        {
            this.CapturedPhoto = fotoBuffer;
            this.VoucherStream = ImageSource.FromStream(() =>
            {
                return new MemoryStream(fotoBuffer);
            });

            CameraIsVisible = false;
            VoucherIsVisible = true;
        }

        public async Task CancelCapture()
        {
            try
            {
                this.CapturedPhoto = null;
                this.VoucherStream = null;

                CameraIsVisible = true;
                VoucherIsVisible = false;
            }
            catch (Exception ex)
            {

            }
        }

        public async Task UploadVoucher()
        {
            try
            {
                // OrderId 42 yields MOBILE_VOUCHER_42_ followed by the first 8 uppercase hex
                // digits of a new GUID and .jpg; the default GUID format puts its first hyphen
                // after 8 digits, so the substring contains none.
                var fileName = "MOBILE_VOUCHER_" + OrderId.ToString() + "_" + System.Guid.NewGuid().ToString().ToUpper().Substring(0, 8) + ".jpg";

                var voucher = new DocumentModel();
                // CapturedPhoto must be set by a preview first; with null, ToBase64String throws
                // and the catch ends the upload with an error message.
                voucher.Base64 = System.Convert.ToBase64String(CapturedPhoto);
                voucher.CustomerID = OrderId;
                voucher.DocumentType = DocumentTypes.VOUCHER;
                voucher.Name = fileName;

                await _orderService.UploadVoucher(voucher);

                await ShowSimpleDialog(NotificationType.Success, "Successfully uploaded voucher.");

                // Reached only after the upload call returned without throwing, and set before
                // popping so the state is in place when this page closes.
                ViewModelLocator.Resolve<Voucher>().HasVoucher = true;

                await NavigationService.PopAsync();
            }
            catch (Exception ex)
            {
                await TrackErrorShowDialog(ex, Resx.AppResources.SYVELIAVoucherUploadError);
            }
        }




        public CameraViewModel(IOrderService orderService)
        {
            _orderService = orderService;
        }
    }
}
