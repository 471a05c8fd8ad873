/*
 * Fills two lookup tables at construction, mapping OrderStatus and PdfViewType values to display
 * labels. The readonly fields fix which dictionary instances are returned. The dictionaries
 * themselves stay mutable, so a caller can add or remove entries on this shared instance.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Syvelia.Mobile.Core.Models
{
    public class StaticData
    {
        private readonly Dictionary<OrderStatus, string> _orderStates = new Dictionary<OrderStatus, string>();
        private readonly Dictionary<PdfViewType, string> _pdfViewTypes = new Dictionary<PdfViewType, string>();
        /// <summary>
        /// Each Add throws ArgumentException on a duplicate key, so listing a value twice in either
        /// Configure method makes construction fail.
        /// </summary>
        public StaticData()
        {
            ConfigureOrderStates();
            ConfigurePdfViewStates();
        }

        public Dictionary<OrderStatus, string> OrderStates
        {
            get { return _orderStates; }
        }

        public Dictionary<PdfViewType, string> PdfViewTypes
        {
            get { return _pdfViewTypes; }
        }

        private void ConfigurePdfViewStates()
        {
            _pdfViewTypes.Add(PdfViewType.VIEW_INVOICE, "Invoice");
            _pdfViewTypes.Add(PdfViewType.VIEW_TERMS_CONDITIONS, "Terms and Conditions");
            // Two view types share the label "Terms and Conditions", so a label does not map back
            // to a unique view type.
            _pdfViewTypes.Add(PdfViewType.VIEW_CANCELLATION_TERMS_CONDITIONS, "Terms and Conditions");
            _pdfViewTypes.Add(PdfViewType.VIEW_TRAINING_MANUAL, "Training Manual");
            _pdfViewTypes.Add(PdfViewType.VIEW_VOUCHER, "Voucher");
        }

        /// <summary>
        /// A status not added here is absent, so indexing OrderStates with it throws
        /// KeyNotFoundException; TryGetValue avoids the exception.
        /// </summary>
        private void ConfigureOrderStates()
        {            
            _orderStates.Add(OrderStatus.APPROVED, "Approved");
            _orderStates.Add(OrderStatus.EXPIRED, "Expired");
            _orderStates.Add(OrderStatus.INVOICED, "Invoiced");
            _orderStates.Add(OrderStatus.ISSUED, "Issued");
            _orderStates.Add(OrderStatus.PENDING, "Pending");
            _orderStates.Add(OrderStatus.REJECTED, "Rejected");
           _orderStates.Add(OrderStatus.CANCELED, "Cancelled");
            _orderStates.Add(OrderStatus.PENDINGCANCELLATION, "Requested Cancellation");
            _orderStates.Add(OrderStatus.ISSUEDAWAITINGAPPROVAL, "Issued Awaiting Approval");
            _orderStates.Add(OrderStatus.ISSUEDDEPOTREJECTED, "Issued Depot Rejected");
        }
    }
}
