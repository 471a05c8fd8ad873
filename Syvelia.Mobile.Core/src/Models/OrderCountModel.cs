/*
 * Bindable set of seven independent order counters, each backed by an int field that starts at 0.
 * Each setter returns without notifying when the new count equals the stored one. Otherwise it
 * stores the count and raises a change notification through the base class. No counter is derived
 * from another, so each one shown must be set on its own.
 */
using System.Linq.Expressions;
using System.Runtime.CompilerServices;

using Syvelia.Mobile.Core.ViewModels.Base;

namespace Syvelia.Mobile.Core.Models
{
    public class OrderCountModel : ExtendedBindableObject
    {
        /// <summary>
        /// All counters start at 0, so assigning 0 to a new instance raises no notification for
        /// that counter.
        /// </summary>
        private int _issuedOrders;
        private int _approvedOrders;
        private int _pendingOrders;
        private int _expiredOrder;
        private int _issuedAwaitingApproval;
        private int _issuedDepotRejected;
        private int _replacementOrder;

        public int IssuedOrders
        {
            get { return _issuedOrders; }
            set
            {

                if (_issuedOrders == value)
                    return;

                _issuedOrders = value;
                RaisePropertyChanged(() => IssuedOrders);


            }
        }

        public int ApprovedOrders
        {
            get { return _approvedOrders; }
            set
            {
                if (_approvedOrders == value)
                    return;

                _approvedOrders = value;
                RaisePropertyChanged(() => ApprovedOrders);


            }
        }

        public int PendingOrders
        {
            get { return _pendingOrders; }
            set
            {

                if (_pendingOrders == value)
                    return;

                _pendingOrders = value;
                RaisePropertyChanged(() => PendingOrders);


            }
        }

        public int ExpiredOrder
        {
            get
            {
                return _expiredOrder;

            }
            set
            {
                if (_expiredOrder == value)
                    return;

                _expiredOrder = value;
                RaisePropertyChanged(() => ExpiredOrder);

            }
        }

        /// <summary>
        /// The awaiting-approval and depot-rejected counters are separate from IssuedOrders;
        /// setting one does not update the others.
        /// </summary>
        public int IssuedAwaitingApproval
        {
            get { return _issuedAwaitingApproval; }
            set
            {
                if (_issuedAwaitingApproval == value)
                    return;

                _issuedAwaitingApproval = value;
                RaisePropertyChanged(() => IssuedAwaitingApproval);
            }
        }

        public int IssuedDepotRejected
        {
            get { return _issuedDepotRejected; }
            set
            {
                if (_issuedDepotRejected == value)
                    return;

                _issuedDepotRejected = value;
                RaisePropertyChanged(() => IssuedDepotRejected);
            }
        }

        /// <summary>
        /// Like the other counters, any int is stored as given, including a negative one; there is
        /// no range check.
        /// </summary>
        public int ReplacementOrder
        {
            get { return _replacementOrder; }
            set
            {
                if (_replacementOrder == value)
                    return;
                _replacementOrder = value;
                RaisePropertyChanged(() => ReplacementOrder);
            }
        }
    }
}
