/*
 * Exposes a customer's account figures (credit limit, ledger balance, several in-flight order and
 * payment amounts, available credit and currency) as bindable string properties. Views bound to it
 * are told of each change through RaisePropertyChanged. All values are held as text, so any number
 * formatting or parsing happens wherever they are assigned or displayed. Unlike the guarded
 * setters in the contact model, none of these setters compares the old and new values first.
 */
using Syvelia.Mobile.Core.ViewModels.Base;

namespace Syvelia.Mobile.Core.Models
{
    public class CustomerAccountDetailModel : ExtendedBindableObject
    {
        private string _creditLimit;
        public string CreditLimit
        {
            get { return _creditLimit; }
            set
            {
                // Each assignment raises PropertyChanged, even when the new text equals the old.
                // Assigning all nine properties therefore produces nine notifications.
                _creditLimit = value;
                RaisePropertyChanged(() => CreditLimit);
            }
        }
        /// <summary>
        /// This field, under this name, backs the LedgerBalance property.
        /// </summary>
        private string _ledgeBalance;
        public string LedgerBalance
        {
            get { return _ledgeBalance; }
            set
            {

                _ledgeBalance = value;
                RaisePropertyChanged(() => LedgerBalance);
            }
        }
     
        private string _IssuedNotInvoiced;
        public string IssuedNotInvoiced
        {
            get { return _IssuedNotInvoiced; }
            set
            {
                _IssuedNotInvoiced = value;
                RaisePropertyChanged(() => IssuedNotInvoiced);
            }
        }

        private string _approvedNotIssued;
        public string ApprovedNotIssued
        {
            get { return _approvedNotIssued; }
            set
            {
                _approvedNotIssued = value;
                RaisePropertyChanged(() => ApprovedNotIssued);
            }
        }
       
        private string _overallSYVELIABalance;
        public string OverallSYVELIABalance
        {
            get { return _overallSYVELIABalance; }
            set
            {
                _overallSYVELIABalance = value;
                RaisePropertyChanged(() => OverallSYVELIABalance);
            }
        }

        private string _amountToReleaseUnapprovedOrders;
        public string AmountToReleaseUnapprovedOrders
        {
            get { return _amountToReleaseUnapprovedOrders; }
            set
            {
                _amountToReleaseUnapprovedOrders = value;
                RaisePropertyChanged(() => AmountToReleaseUnapprovedOrders);
            }
        }

        private string _paidNotProcessed;
        public string PaidNotProcessed
        {
            get { return _paidNotProcessed; }
            set
            {
                _paidNotProcessed = value;
                RaisePropertyChanged(() => PaidNotProcessed);
            }
        }

        private string _availableCredit;
        public string AvailableCredit
        {
            get { return _availableCredit; }
            set
            {
                _availableCredit = value;
                RaisePropertyChanged(() => AvailableCredit);
            }
        }

        /// <summary>
        /// The currency is kept as its own property and is not attached to any of the amount
        /// strings above.
        /// </summary>
        private string _currency;
        public string Currency
        {
            get { return _currency; }
            set
            {
                _currency = value;
                RaisePropertyChanged(() => Currency);
            }
        }
    }
}
