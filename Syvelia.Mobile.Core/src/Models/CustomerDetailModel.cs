/*
 * Carries a customer's full record for binding: identity numbers, name and contact details, four
 * physical and four billing address lines, credit and balance figures, status, and flags. Every
 * property follows one pattern: the setter returns early when the new value equals the stored one,
 * and otherwise stores it and raises a change notification for that property through the base
 * class. No property depends on another, so each setter notifies only itself. No setter validates
 * or normalises its input, so empty strings, nulls and negative amounts are stored as given.
 */
using Syvelia.Mobile.Core.ViewModels.Base;

namespace Syvelia.Mobile.Core.Models
{
    public class CustomerDetailModel : ExtendedBindableObject
    {
        /// <summary>
        /// Backing fields hold their defaults until a setter runs: 0 for ints, false for bools, and
        /// null for strings and nullable numbers.
        /// </summary>
        private int _id;
        private int _evolutionId;
        private string _name;
        private string _contactPerson;
        private string _address1;
        private string _address2;
        private string _address3;
        private string _address4;
        private string _primaryPhoneNumber;
        private string _secondaryPhoneNumber;
        private string _email;
        private string _accountNumber;
        private string _pastelEmail;
        private string _pastelContactName;
        private string _vatnumber;
        private string _registrationNumber;
        private string _billingAddress1;
        private string _billingAddress2;
        private string _billingAddress3;
        private string _billingAddress4;
        /// <summary>
        /// Nullable, so an unknown credit limit or balance can be told apart from zero. Both use
        /// double, unlike the two decimal amounts below.
        /// </summary>
        private double? _creditLimit;
        private double? _accountBalance;
        private int _statusId;
        private int _orderValidityPeriod;
        /// <summary>
        /// These two amounts are decimal? rather than double?, so values such as 0.1 are stored and
        /// compared exactly.
        /// </summary>
        private decimal? _minimumCreditLimitAmount;
        private decimal? _accountPaidNotProcessed;
        /// <summary>
        /// Nullable here, so a customer may have no depot at all.
        /// </summary>
        private int? _depotId;
        private bool _dontAutoProcessInvoice;
        private bool _prepaid;
        private bool _fillAllowed;

        /// <summary>
        /// Id and EvolutionId are separate integers, and nothing here keeps them in step.
        /// </summary>
        public int Id
        {
            get => _id;
            set
            {
                // The early return stops a repeated assignment of the same id from raising a
                // notification and refreshing bindings.
                if (_id == value)
                    return;

                _id = value;
                RaisePropertyChanged(() => Id);
            }
        }
        public int EvolutionId
        {
            get => _evolutionId;
            set
            {
                if (_evolutionId == value)
                    return;

                _evolutionId = value;
                RaisePropertyChanged(() => EvolutionId);
            }
        }
        public string Name
        {
            get => _name;
            set
            {
                // String == compares content ordinally. Assigning an equal but separate string
                // instance is ignored, while a change in case alone, such as "acme" to "Acme",
                // raises a notification.
                if (_name == value)
                    return;

                _name = value;
                RaisePropertyChanged(() => Name);
            }
        }
        public string ContactPerson
        {
            get => _contactPerson;
            set
            {
                if (_contactPerson == value)
                    return;

                _contactPerson = value;
                RaisePropertyChanged(() => ContactPerson);
            }
        }
        /// <summary>
        /// Address1 to Address4 are independent lines, and setting one never notifies the others. A
        /// view that shows a joined address has to listen to all four.
        /// </summary>
        public string Address1
        {
            get => _address1;
            set
            {
                if (_address1 == value)
                    return;

                _address1 = value;
                RaisePropertyChanged(() => Address1);
            }
        }
        public string Address2
        {
            get => _address2;
            set
            {
                if (_address2 == value)
                    return;

                _address2 = value;
                RaisePropertyChanged(() => Address2);
            }
        }
        public string Address3
        {
            get => _address3;
            set
            {
                if (_address3 == value)
                    return;

                _address3 = value;
                RaisePropertyChanged(() => Address3);
            }
        }
        public string Address4
        {
            get => _address4;
            set
            {
                if (_address4 == value)
                    return;

                _address4 = value;
                RaisePropertyChanged(() => Address4);
            }
        }
        public string PrimaryPhoneNumber
        {
            get => _primaryPhoneNumber;
            set
            {
                if (_primaryPhoneNumber == value)
                    return;

                _primaryPhoneNumber = value;
                RaisePropertyChanged(() => PrimaryPhoneNumber);
            }
        }
        public string SecondaryPhoneNumber
        {
            get => _secondaryPhoneNumber;
            set
            {
                if (_secondaryPhoneNumber == value)
                    return;

                _secondaryPhoneNumber = value;
                RaisePropertyChanged(() => SecondaryPhoneNumber);
            }
        }
        public string Email
        {
            get => _email;
            set
            {
                if (_email == value)
                    return;

                _email = value;
                RaisePropertyChanged(() => Email);
            }
        }
        /// <summary>
        /// Stored as given with no format check; an empty string and null count as different
        /// values, so switching between them raises a notification.
        /// </summary>
        public string AccountNumber
        {
            get => _accountNumber;
            set
            {
                if (_accountNumber == value)
                    return;

                _accountNumber = value;
                RaisePropertyChanged(() => AccountNumber);
            }
        }
        public string PastelEmail
        {
            get => _pastelEmail;
            set
            {
                if (_pastelEmail == value)
                    return;

                _pastelEmail = value;
                RaisePropertyChanged(() => PastelEmail);
            }
        }
        public string PastelContactName
        {
            get => _pastelContactName;
            set
            {
                if (_pastelContactName == value)
                    return;

                _pastelContactName = value;
                RaisePropertyChanged(() => PastelContactName);
            }
        }
        public string Vatnumber
        {
            get => _vatnumber;
            set
            {
                if (_vatnumber == value)
                    return;

                _vatnumber = value;
                RaisePropertyChanged(() => Vatnumber);
            }
        }
        public string RegistrationNumber
        {
            get => _registrationNumber;
            set
            {
                if (_registrationNumber == value)
                    return;

                _registrationNumber = value;
                RaisePropertyChanged(() => RegistrationNumber);
            }
        }
        /// <summary>
        /// The billing lines mirror Address1 to Address4 but are stored separately. Copying one set
        /// to the other means setting each of the four properties.
        /// </summary>
        public string BillingAddress1
        {
            get => _billingAddress1;
            set
            {
                if (_billingAddress1 == value)
                    return;

                _billingAddress1 = value;
                RaisePropertyChanged(() => BillingAddress1);
            }
        }
        public string BillingAddress2
        {
            get => _billingAddress2;
            set
            {
                if (_billingAddress2 == value)
                    return;

                _billingAddress2 = value;
                RaisePropertyChanged(() => BillingAddress2);
            }
        }
        public string BillingAddress3
        {
            get => _billingAddress3;
            set
            {
                if (_billingAddress3 == value)
                    return;

                _billingAddress3 = value;
                RaisePropertyChanged(() => BillingAddress3);
            }
        }
        public string BillingAddress4
        {
            get => _billingAddress4;
            set
            {
                if (_billingAddress4 == value)
                    return;

                _billingAddress4 = value;
                RaisePropertyChanged(() => BillingAddress4);
            }
        }
        public double? CreditLimit
        {
            get => _creditLimit;
            set
            {
                // This is a lifted comparison on double?. Null to null returns early, while null
                // to 0 or 0 to null raises. NaN never equals itself, so assigning NaN raises every
                // time.
                if (_creditLimit == value)
                    return;

                _creditLimit = value;
                RaisePropertyChanged(() => CreditLimit);
            }
        }
        /// <summary>
        /// A balance change notifies only AccountBalance and not CreditLimit, so any figure
        /// combining the two must be recomputed by whoever reads them.
        /// </summary>
        public double? AccountBalance
        {
            get => _accountBalance;
            set
            {
                if (_accountBalance == value)
                    return;

                _accountBalance = value;
                RaisePropertyChanged(() => AccountBalance);
            }
        }
        public int StatusId
        {
            get => _statusId;
            set
            {
                if (_statusId == value)
                    return;

                _statusId = value;
                RaisePropertyChanged(() => StatusId);
            }
        }
        /// <summary>
        /// A plain int with no range check, so zero or negative periods are accepted.
        /// </summary>
        public int OrderValidityPeriod
        {
            get => _orderValidityPeriod;
            set
            {
                if (_orderValidityPeriod == value)
                    return;

                _orderValidityPeriod = value;
                RaisePropertyChanged(() => OrderValidityPeriod);
            }
        }
        public decimal? MinimumCreditLimitAmount
        {
            get => _minimumCreditLimitAmount;
            set
            {
                // Lifted decimal? equality compares value, not scale. For example, 10.0m and
                // 10.00m are equal, so changing only the scale returns early.
                if (_minimumCreditLimitAmount == value)
                    return;

                _minimumCreditLimitAmount = value;
                RaisePropertyChanged(() => MinimumCreditLimitAmount);
            }
        }
        public decimal? AccountPaidNotProcessed
        {
            get => _accountPaidNotProcessed;
            set
            {
                if (_accountPaidNotProcessed == value)
                    return;

                _accountPaidNotProcessed = value;
                RaisePropertyChanged(() => AccountPaidNotProcessed);
            }
        }
        public int? DepotId
        {
            get => _depotId;
            set
            {
                // Compared as int?. Replacing a depot id with null raises a notification, but
                // assigning null over null does not.
                if (_depotId == value)
                    return;

                _depotId = value;
                RaisePropertyChanged(() => DepotId);
            }
        }
        /// <summary>
        /// For these boolean flags the early return means only a true/false flip raises a
        /// notification.
        /// </summary>
        public bool DontAutoProcessInvoice
        {
            get => _dontAutoProcessInvoice;
            set
            {
                if (_dontAutoProcessInvoice == value)
                    return;

                _dontAutoProcessInvoice = value;
                RaisePropertyChanged(() => DontAutoProcessInvoice);
            }
        }
        public bool Prepaid
        {
            get => _prepaid;
            set
            {
                if (_prepaid == value)
                    return;

                _prepaid = value;
                RaisePropertyChanged(() => Prepaid);
            }
        }
        public bool FillAllowed
        {
            get => _fillAllowed;
            set
            {
                if (_fillAllowed == value)
                    return;

                _fillAllowed = value;
                RaisePropertyChanged(() => FillAllowed);
            }
        }
    }
}
