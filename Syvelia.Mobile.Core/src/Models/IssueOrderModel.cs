/*
 * Bindable form state for issuing an order. Each property setter stores its value, skips work when
 * the value is unchanged, and raises a change notification through the base class. Text-entry
 * proxies parse user input into the nullable numeric properties, and text that fails to parse
 * clears the value to null. A change to litres issued, opening litres or closing litres reruns the
 * variance calculation. That calculation writes IssueVariance, whose setter in turn rebuilds the
 * formatted IssueVarianceProxy label. Approval is the only auto-property and raises no
 * notification.
 */
using System;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;

using Syvelia.Mobile.Core.ViewModels.Base;

namespace Syvelia.Mobile.Core.Models
{
    public class IssueOrderModel : ExtendedBindableObject
    {
        private int _orderId;
        private double? _litresIssued;
        private string _voucherNumber;
        /// <summary>
        /// Both dates default to the local clock time read when the instance is constructed.
        /// </summary>
        private DateTime _minIssueDate = DateTime.Now;
        private DateTime _issueDate = DateTime.Now;
        private string _depotComment;
        private string _rejectionReason;
        private int _issuedBy;
        private bool _isTrailerRegistrationNumber;
        private int? _odReading;
        private int? _attendantPin;
        private int? _openingLiters;
        private int? _closingLiters;
        /// <summary>
        /// These two stay in step: every assignment to IssueVariance rewrites _issueVarianceProxy.
        /// </summary>
        private double _issueVariance;
        private string _issueVarianceProxy;
        private int _attendantId;
        private int? _driverPin;
        private int _driverId;
        private string _issueComments;

        public int OrderId
        {
            get => _orderId;
            set
            {
                if (_orderId == value)
                    return;

                _orderId = value;
                RaisePropertyChanged(() => OrderId);
            }
        }

        public double? LitresIssued
        {
            get => _litresIssued;
            set
            {
                if (_litresIssued == value)
                    return;

                _litresIssued = value;
                RaisePropertyChanged(() => LitresIssued);
                // Recalculation runs after the LitresIssued notification, and only when the value
                // actually changed; an unchanged value leaves the variance as it was.
                VarianceCalculation();
            }
        }

        public string LitresIssuedProxy
        {
            get => LitresIssued == null ? "" : LitresIssued.ToString();
            // Text that double.TryParse rejects, including an empty string, sets LitresIssued to
            // null, which resets the variance to 0. Parsing follows the current culture's number
            // format.
            set => LitresIssued = double.TryParse(value, out var l) ? l : (double?) null;
        }

        /// <summary>
        /// Unlike the other properties, its setter raises no change notification of its own.
        /// </summary>
        public bool? Approval { get; set; }

        public string VoucherNumber
        {
            get => _voucherNumber;
            set
            {
                if (_voucherNumber == value)
                    return;

                _voucherNumber = value;
                RaisePropertyChanged(() => VoucherNumber);
            }
        }

        public DateTime MinIssueDate
        {
            get => _minIssueDate;
            set
            {
                if (_minIssueDate == value)
                    return;

                _minIssueDate = value;
                RaisePropertyChanged(() => MinIssueDate);
            }
        }

        public DateTime IssueDate
        {
            get => _issueDate;
            set
            {
                if (_issueDate == value)
                    return;

                _issueDate = value;
                RaisePropertyChanged(() => IssueDate);
            }
        }

        public string DepotComment
        {
            get => _depotComment;
            set
            {
                if (_depotComment == value)
                    return;

                _depotComment = value;
                RaisePropertyChanged(() => DepotComment);
            }
        }

        public string RejectionReason
        {
            get => _rejectionReason;
            set
            {
                if (_rejectionReason == value)
                    return;

                _rejectionReason = value;
                RaisePropertyChanged(() => RejectionReason);
            }
        }

        public int IssuedBy
        {
            get => _issuedBy;
            set
            {
                if (_issuedBy == value)
                    return;

                _issuedBy = value;
                RaisePropertyChanged(() => IssuedBy);
            }
        }

        public bool IsTrailerRegistrationNumber
        {
            get => _isTrailerRegistrationNumber;
            set
            {
                if (_isTrailerRegistrationNumber == value)
                    return;

                _isTrailerRegistrationNumber = value;
                RaisePropertyChanged(() => IsTrailerRegistrationNumber);
            }
        }

        public int? OdReading
        {
            get => _odReading;
            set
            {
                if (_odReading == value)
                    return;

                _odReading = value;
                RaisePropertyChanged(() => OdReading);
            }
        }

        public string OdReadingProxy
        {
            get => OdReading == null ? "" : OdReading.ToString();
            set => OdReading = int.TryParse(value, out var l) ? l : (int?) null;
        }

        public int? AttendantPin
        {
            get => _attendantPin;
            set
            {
                if (_attendantPin == value)
                    return;

                _attendantPin = value;
                RaisePropertyChanged(() => AttendantPin);
            }
        }

        public string AttendantPinProxy
        {
            // Shows an empty string for 0 and also for null, because a nullable with no value
            // gives an empty string from ToString. Any other pin is shown as its digits.
            get => AttendantPin == 0 ? "" : AttendantPin.ToString();
            set => AttendantPin = int.TryParse(value, out var l) ? l : (int?) null;
        }

        public int? OpeningLiters
        {
            get => _openingLiters;
            set
            {
                if (_openingLiters == value)
                    return;

                _openingLiters = value;
                RaisePropertyChanged(() => OpeningLiters);
                VarianceCalculation();
            }
        }

        public string OpeningLitersProxy
        {
            get => OpeningLiters == null ? "" : OpeningLiters.ToString();
            set => OpeningLiters = int.TryParse(value, out var l) ? l : (int?) null;
        }

        public int? ClosingLiters
        {
            get => _closingLiters;
            set
            {
                if (_closingLiters == value)
                    return;

                _closingLiters = value;
                RaisePropertyChanged(() => ClosingLiters);
                VarianceCalculation();
            }
        }

        /// <summary>
        /// Returns 0 unless all three readings are present. Otherwise the result is litres issued
        /// minus (closing minus opening), truncated toward zero to two decimals in decimal
        /// arithmetic. Example: issued 100.456, opening 1000, closing 1100 gives 0.456, then 45.6
        /// truncated to 45, so 0.45; a difference of -0.456 gives -0.45. The result is written to
        /// IssueVariance before being returned.
        /// </summary>
        public double VarianceCalculation()
        {
            double variance = 0;
            if (ClosingLiters != null && OpeningLiters != null && LitresIssued != null)
            {
                // The cast to decimal throws OverflowException for NaN, infinity or magnitudes
                // beyond decimal's range, and double.TryParse can produce all of these from text.
                decimal diff = (decimal)LitresIssued.Value - (decimal)(ClosingLiters - OpeningLiters).Value;

                variance = (double)(Math.Truncate(diff * 100) / 100);
            }
            IssueVariance = variance;
            return variance;
        }

        public double IssueVariance
        {
            get => _issueVariance;
            // There is no equality check, so every assignment, even of the same value, raises a
            // notification and rebuilds IssueVarianceProxy.
            set
            {
                _issueVariance = value;
                RaisePropertyChanged(() => IssueVariance);
                // N2 follows the current culture, so 1234.5 becomes "Variance : 1,234.50" under
                // en-US. The value is already truncated to two places, so this formatting rounds
                // nothing further.
                IssueVarianceProxy = "Variance : " + string.Format("{0:N2}", _issueVariance);
            }
        }

        public string IssueVarianceProxy
        {
            get => _issueVarianceProxy;
            set
            {
                if (_issueVarianceProxy == value)
                    return;

                _issueVarianceProxy = value;
                RaisePropertyChanged(() => IssueVarianceProxy);
            }
        }

        public string ClosingLitersProxy
        {
            get => ClosingLiters == null ? "" : ClosingLiters.ToString();
            // Clearing the field or typing non-integer text such as 12.5 leaves ClosingLiters null
            // and the variance at 0.
            set => ClosingLiters = int.TryParse(value, out var l) ? l : (int?) null;
        }

        public int AttendantId
        {
            get => _attendantId;
            set
            {
                if (_attendantId == value)
                    return;

                _attendantId = value;
                RaisePropertyChanged(() => AttendantId);
            }
        }

        public int? DriverPin
        {
            get => _driverPin;
            set
            {
                if (_driverPin == value)
                    return;

                _driverPin = value;
                RaisePropertyChanged(() => DriverPin);
            }
        }

        public string DriverPinProxy
        {
            get => DriverPin == 0 ? "" : DriverPin.ToString();
            set => DriverPin = int.TryParse(value, out var l) ? l : (int?) null;
        }

        public int DriverId
        {
            get => _driverId;
            set
            {
                if (_driverId == value)
                    return;

                _driverId = value;
                RaisePropertyChanged(() => DriverId);
            }
        }

        public string IssueComments
        {
            get => _issueComments;
            set
            {
                if (_issueComments == value)
                    return;

                _issueComments = value;
                RaisePropertyChanged(() => IssueComments);
            }
        }
    }
}
