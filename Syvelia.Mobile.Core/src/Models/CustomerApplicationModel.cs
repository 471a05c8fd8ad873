/*
 * Holds the state of a customer application form as bindable properties, grouped into
 * declare-details, site-address, accounts and ops sections. The field-backed string setters return
 * early on an equal value, some strip characters from the input, and then they call
 * RaisePropertyChanged. Three boolean setters copy one group of fields into another when they are
 * switched on. The AccountType string and the SelectedAccountType object keep each other in step
 * through their setters. Both constructors fill AccountTypes with two entries before anything else
 * happens.
 */
using Syvelia.Mobile.Core.Helpers;
using Syvelia.Mobile.Core.ViewModels.Base;
using System;
using System.Linq;

namespace Syvelia.Mobile.Core.Models
{
    public class CustomerApplicationModel : ExtendedBindableObject
    {
        /// <summary>
        /// Holds the active step of the customer application
        /// </summary>
        public CustomerApplicationSteps ActiveStep { get; set; }

        /// <summary>
        /// Holds the individual guid of the application for edit
        /// </summary>
        public Guid ApplicationFormId { get; set; }

        /// <summary>
        /// Success, StatusId, ApplicationTypeId and Submit are auto-properties, so unlike the
        /// field-backed properties below, assigning them raises no change notification.
        /// </summary>
        public bool Success { get; set; }

        /// <summary>
        /// Holds status of the application ie Saved, Incompeted, Submited for Screening
        /// </summary>
        public int StatusId { get; set; }

        /// <summary>
        /// Holds the application type. ie Type1 or Type2, New Application or Additional Application
        /// </summary>
        public int ApplicationTypeId { get; set; }

        public bool Submit { get; set; }

        #region AccountTypes

        /// <summary>
        /// The item chosen from AccountTypes, kept in step with the AccountType string by the two
        /// setters.
        /// </summary>
        private AccountType _selectedAccountType;
        /// <summary>
        /// Initialized here, so the constructors' LoadAccountTypes call finds an empty list rather
        /// than null.
        /// </summary>
        private ObservableRangeCollection<AccountType> _AccountTypes = new ObservableRangeCollection<AccountType>();
        /// <summary>
        /// Assigning replaces the whole collection and raises a notification; the two default
        /// entries are not added to a replacement list.
        /// </summary>
        public ObservableRangeCollection<AccountType> AccountTypes
        {
            get
            {
                // The setter accepts null, so the getter recreates an empty list on demand;
                // LoadAccountTypes and the AccountType lookup can then read Count or search it
                // without a null check.
                if(_AccountTypes == null)
                {
                    _AccountTypes = new ObservableRangeCollection<AccountType>();
                }
                return _AccountTypes;
            }
            set
            {
                _AccountTypes = value;
                RaisePropertyChanged(() => AccountTypes);
            }
        }

        public AccountType SelectedAccountType
        {
            get
            {
                return _selectedAccountType; 
            }
            set
            {
                // This guard also ends the loop with the AccountType setter, which assigns this
                // property back: selecting the Savings item sets AccountType to "Savings", that
                // setter looks up the same item and assigns it here, and this check returns at
                // once.
                if (_selectedAccountType == value)
                {
                    return;
                }

                _selectedAccountType = value;

                // A null selection leaves the AccountType string unchanged, so clearing the
                // selection does not clear the stored name.
                if (value != null)
                {
                    AccountType = value.AccountTypeName;
                }

                // Raised after AccountType has been updated, so a listener for this property
                // already sees the matching string.
                RaisePropertyChanged(() => SelectedAccountType);
            }
        }

        #endregion

        /// <summary>
        /// Leaves ActiveStep at the default value of its enum type.
        /// </summary>
        public CustomerApplicationModel ()
        {
            LoadAccountTypes();
        }

        /// <summary>
        /// Adds the two choices only when the list is empty, so a second call does not duplicate
        /// them; the AccountType lookup matches these exact names with ==, so "cheque" in lower
        /// case finds nothing.
        /// </summary>
        private void LoadAccountTypes()
        {
            if(AccountTypes.Count == 0)
            {
                AccountTypes.Add(new AccountType("Cheque"));
                AccountTypes.Add(new AccountType("Savings"));
            }
        }

        /// <summary>
        /// Opens a new application form (Blank) at the provide step
        /// </summary>
        /// <param name="step">Active Step</param>
        public CustomerApplicationModel(CustomerApplicationSteps step)
        {
            // The list is filled before ActiveStep is set, the same as in the parameterless
            // constructor.
            LoadAccountTypes();
            ActiveStep = step;
        }

        #region Declare Details Step

        string _registeredCompanyName;
        public string RegisteredCompanyName
        {
            get
            {
                return _registeredCompanyName;
            }
            set
            {
                // An equal value returns without a notification; null is stored as is here because
                // no cleaning is applied.
                if(_registeredCompanyName == value)
                {
                    return;
                }
                _registeredCompanyName = value;
                RaisePropertyChanged(() => RegisteredCompanyName);
            }
        }

        string _TradingName;
        public string TradingName
        {
            get
            {
                return _TradingName;
            }
            set
            {
                if (_TradingName == value)
                {
                    return;
                }
                _TradingName = value;
                RaisePropertyChanged(() => TradingName);
            }
        }

        string _VatNumber;

        public string VatNumber
        {
            get
            {
                return _VatNumber;
            }
            set
            {
                if (_VatNumber == value)
                {
                    return;
                }
                // Strips underscores and then dots, so "12.3_4" becomes "12.34" and then "1234".
                // The guard compares the raw value, so setting "12.3_4" again after "1234" was
                // stored passes the check and raises another notification. A null value throws
                // from Replace unless the field is already null, in which case the guard returns
                // first.
                _VatNumber = value.Replace("_","").Replace(".","");
                RaisePropertyChanged(() => VatNumber);
            }
        }

        string _RegNumber;
        public string RegNumber
        {
            get
            {
                return _RegNumber;
            }
            set
            {
                if (_RegNumber == value)
                {
                    return;
                }
                _RegNumber = value;
                RaisePropertyChanged(() => RegNumber);
            }
        }

        string _TelNumber;
        public string TelNumber
        {
            get
            {
                return _TelNumber;
            }
            set
            {
                if (_TelNumber == value)
                {
                    return;
                }
                // The same cleaning as VatNumber, so "011.555_" is stored as "011555"; null throws
                // unless the field is already null.
                _TelNumber = value.Replace("_", "").Replace(".", "") ;
                RaisePropertyChanged(() => TelNumber);
            }
        }

        string _CompanyEmail;
        public string CompanyEmail
        {
            get
            {
                return _CompanyEmail;
            }
            set
            {
                if (_CompanyEmail == value)
                {
                    return;
                }
                _CompanyEmail = value.Replace(" ", "");
                RaisePropertyChanged(() => CompanyEmail);
            }
        }

        string _DirectorName;
        public string DirectorName
        {
            get
            {
                return _DirectorName;
            }
            set
            {
                if (_DirectorName == value)
                {
                    return;
                }
                _DirectorName = value;
                RaisePropertyChanged(() => DirectorName);
            }
        }

        string _DirectorID;
        public string DirectorID
        {
            get
            {
                return _DirectorID;
            }
            set
            {
                if (_DirectorID == value)
                {
                    return;
                }
                // The same underscore-and-dot stripping as VatNumber, with the same null
                // behaviour.
                _DirectorID = value.Replace("_", "").Replace(".", "");
                RaisePropertyChanged(() => DirectorID);
            }
        }

        string _BankName;
        public string BankName
        {
            get
            {
                return _BankName;
            }
            set
            {
                if (_BankName == value)
                {
                    return;
                }
                _BankName = value;
                RaisePropertyChanged(() => BankName);
            }
        }

        string _BankAccountName;
        public string BankAccountName
        {
            get
            {
                return _BankAccountName;
            }
            set
            {
                if (_BankAccountName == value)
                {
                    return;
                }
                _BankAccountName = value;
                RaisePropertyChanged(() => BankAccountName);
            }
        }

        string _BankAccountNumber;
        
        public string BankAccountNumber
        {
            get
            {
                return _BankAccountNumber;
            }
            set
            {
                if (_BankAccountNumber == value)
                {
                    return;
                }
                // Removes dots only and keeps underscores, so "12_34.5" is stored as "12_345";
                // null throws unless the field is already null.
                _BankAccountNumber = value.Replace(".", "");
                RaisePropertyChanged(() => BankAccountNumber);
            }
        }

        string _BranchCode;
        public string BranchCode
        {
            get
            {
                return _BranchCode;
            }
            set
            {
                if (_BranchCode == value)
                {
                    return;
                }
                // Dots only, as in BankAccountNumber, so "25.06.55" is stored as "250655".
                _BranchCode = value.Replace(".", "");
                RaisePropertyChanged(() => BranchCode);
            }
        }

        string _AccountType;
        public string AccountType
        {
            get
            {
                return _AccountType;
            }
            set
            {
                if(_AccountType == value)
                {
                    return;
                }
                _AccountType = value;
                // Looks up the list item with exactly this name. For a name that is not in the
                // list, such as "Credit", FirstOrDefault returns null: the selection is cleared
                // and AccountType keeps "Credit". For "Savings", the selection becomes the list's
                // Savings item, whose setter assigns "Savings" back here and is stopped by the
                // guard above.
                SelectedAccountType = AccountTypes.FirstOrDefault(t => t.AccountTypeName == _AccountType);
                // Raised last, after any SelectedAccountType notification caused by the lookup.
                RaisePropertyChanged(() => AccountType);
            }
        }
        #endregion

        #region Site Address
        string _registeredStreetAddress;
        public string RegisteredStreetAddress
        {
            get
            {
                return _registeredStreetAddress;
            }
            set
            {
                if (_registeredStreetAddress == value)
                {
                    return;
                }
                _registeredStreetAddress = value;
                RaisePropertyChanged(() => RegisteredStreetAddress);
            }
        }

        string _registeredCityAddress;
        public string RegisteredCityAddress
        {
            get
            {
                return _registeredCityAddress;
            }
            set
            {
                if (_registeredCityAddress == value)
                {
                    return;
                }
                _registeredCityAddress = value;
                RaisePropertyChanged(() => RegisteredCityAddress);
            }
        }

        string _registeredProvinceAddress;
        public string RegisteredProvinceAddress
        {
            get
            {
                return _registeredProvinceAddress;
            }
            set
            {
                if (_registeredProvinceAddress == value)
                {
                    return;
                }
                _registeredProvinceAddress = value;
                RaisePropertyChanged(() => RegisteredProvinceAddress);
            }
        }

        string _registeredPostalCodeAddress;
        public string RegisteredPostalCodeAddress
        {
            get
            {
                return _registeredPostalCodeAddress;
            }
            set
            {
                if (_registeredPostalCodeAddress == value)
                {
                    return;
                }
                // Cleaned like VatNumber, but without the null-conditional used by the postal
                // variants, so null throws unless the field is already null.
                _registeredPostalCodeAddress = value.Replace("_", "").Replace(".", "") ;
                RaisePropertyChanged(() => RegisteredPostalCodeAddress);
            }
        }

        bool _RegisterdSameAsPostal;
        public bool RegisterdSameAsPostal
        {
            get
            {
                return _RegisterdSameAsPostal;
            }
            set
            {
                if (_RegisterdSameAsPostal == value)
                {
                    return;
                }
                _RegisterdSameAsPostal = value;
                // The flag's notification comes before the copy, so its listeners run while the
                // postal fields still hold their old values.
                RaisePropertyChanged(() => RegisterdSameAsPostal);

                // Copies only when switched on; switching off leaves the postal fields as they
                // were. Later edits to the registered fields are not copied. Setting true again is
                // stopped by the guard, so copying again needs false and then true.
                if (value)
                {
                    PostalStreetAddress = RegisteredStreetAddress;
                    PostlCityAddress = RegisteredCityAddress;
                    // The registered code is already stripped, so the postal setter's Replace
                    // calls change nothing; a null registered code is stored as null.
                    PostalPostalCodeAddress = RegisteredPostalCodeAddress;
                    PostalProvinceAddress = RegisteredProvinceAddress;
                }
            }
        }

        string _postalStreetAddress;
        public string PostalStreetAddress
        {
            get
            {
                return _postalStreetAddress;
            }
            set
            {
                if (_postalStreetAddress == value)
                {
                    return;
                }
                _postalStreetAddress = value;
                RaisePropertyChanged(() => PostalStreetAddress);
            }
        }

        string _postlCityAddress;
        public string PostlCityAddress
        {
            get
            {
                return _postlCityAddress;
            }
            set
            {
                if (_postlCityAddress == value)
                {
                    return;
                }
                _postlCityAddress = value;
                RaisePropertyChanged(() => PostlCityAddress);
            }
        }

        string _postalProvinceAddress;
        public string PostalProvinceAddress
        {
            get
            {
                return _postalProvinceAddress;
            }
            set
            {
                if (_postalProvinceAddress == value)
                {
                    return;
                }
                _postalProvinceAddress = value;
                RaisePropertyChanged(() => PostalProvinceAddress);
            }
        }

        string _postalPostalCodeAddress;
        public string PostalPostalCodeAddress
        {
            get
            {
                return _postalPostalCodeAddress;
            }
            set
            {
                if (_postalPostalCodeAddress == value)
                {
                    return;
                }
                // The ?. covers the whole chain, so null skips both Replace calls and is stored as
                // null, while "12_3.4" is stored as "1234".
                _postalPostalCodeAddress = value?.Replace("_", "").Replace(".", "") ;
                RaisePropertyChanged(() => PostalPostalCodeAddress);
            }
        }

        bool _HeadOficeRegisterdSameAsPostal;
        public bool HeadOfficeRegisterdSameAsPostal
        {
            get
            {
                return _HeadOficeRegisterdSameAsPostal;
            }
            set
            {
                if (_HeadOficeRegisterdSameAsPostal == value)
                {
                    return;
                }
                _HeadOficeRegisterdSameAsPostal = value;
                RaisePropertyChanged(() => HeadOfficeRegisterdSameAsPostal);

                // Copies from the registered fields, not from the postal ones, and only on
                // switching on; later edits and repeated true values behave as for
                // RegisterdSameAsPostal.
                if (value)
                {
                    // Each assignment raises its own notification, after the flag's notification
                    // above.
                    HeadOfficePostalStreetAddress = RegisteredStreetAddress;
                    HeadOfficePostalCityAddress = RegisteredCityAddress;
                    HeadOfficePostalPostalCodeAddress = RegisteredPostalCodeAddress;
                    HeadOfficePostalProvinceAddress = RegisteredProvinceAddress;
                }
            }
        }

        string _HeadOfficePostalStreetAddress;
        public string HeadOfficePostalStreetAddress
        {
            get
            {
                return _HeadOfficePostalStreetAddress;
            }
            set
            {
                if (_HeadOfficePostalStreetAddress == value)
                {
                    return;
                }
                _HeadOfficePostalStreetAddress = value;
                RaisePropertyChanged(() => HeadOfficePostalStreetAddress);
            }
        }

        string _headOfficepostalCityAddress;
        public string HeadOfficePostalCityAddress
        {
            get
            {
                return _headOfficepostalCityAddress;
            }
            set
            {
                if (_headOfficepostalCityAddress == value)
                {
                    return;
                }
                _headOfficepostalCityAddress = value;
                RaisePropertyChanged(() => HeadOfficePostalCityAddress);
            }
        }

        string _headOfficepostalProvinceAddress;
        public string HeadOfficePostalProvinceAddress
        {
            get
            {
                return _headOfficepostalProvinceAddress;
            }
            set
            {
                if (_headOfficepostalProvinceAddress == value)
                {
                    return;
                }
                _headOfficepostalProvinceAddress = value;
                RaisePropertyChanged(() => HeadOfficePostalProvinceAddress);
            }
        }

        string _headOfficepostalPostalCodeAddress;
        public string HeadOfficePostalPostalCodeAddress
        {
            get
            {
                return _headOfficepostalPostalCodeAddress;
            }
            set
            {
                if (_headOfficepostalPostalCodeAddress == value)
                {
                    return;
                }
                // The same null-tolerant cleaning as PostalPostalCodeAddress, so a null registered
                // code copied in above does not throw.
                _headOfficepostalPostalCodeAddress = value?.Replace("_", "").Replace(".", "");
                RaisePropertyChanged(() => HeadOfficePostalPostalCodeAddress);
            }
        }


        #endregion

        #region Accounts
        string _accountsFirstName;
        public string AccountsFirstName
        {
            get
            {
                return _accountsFirstName;
            }
            set
            {
                if (_accountsFirstName == value)
                {
                    return;
                }
                _accountsFirstName = value;
                RaisePropertyChanged(() => AccountsFirstName);
            }
        }
        
        string _accountsLastName;
        public string AccountsLastName
        {
            get
            {
                return _accountsLastName;
            }
            set
            {
                if (_accountsLastName == value)
                {
                    return;
                }
                _accountsLastName = value;
                RaisePropertyChanged(() => AccountsLastName);
            }
        }
        
        string _accountsEmail;
        public string AccountsEmail
        {
            get
            {
                return _accountsEmail;
            }
            set
            {
                if (_accountsEmail == value)
                {
                    return;
                }
                // Spaces are removed as for CompanyEmail; null throws unless the field is already
                // null.
                _accountsEmail = value.Replace(" ", "");
                RaisePropertyChanged(() => AccountsEmail);
            }
        }
        
        string _accountsContact;
        public string AccountsContact
        {
            get
            {
                return _accountsContact;
            }
            set
            {
                if (_accountsContact == value)
                {
                    return;
                }
                // Removes dots only, so "12.34.5" is stored as "12345"; null throws unless the
                // field is already null.
                _accountsContact = value.Replace(".", "");
                RaisePropertyChanged(() => AccountsContact);
            }
        }

        bool _AccountsSameAsOps;
        public bool AccountsSameAsOps
        {
            get
            {
                return _AccountsSameAsOps;
            }
            set
            {
                if (_AccountsSameAsOps == value)
                {
                    return;
                }
                _AccountsSameAsOps = value;
                RaisePropertyChanged(() => AccountsSameAsOps);

                // Copies one way, from the accounts fields into the ops fields, only when switched
                // on. The ops setters accept null, so unset accounts fields become null there
                // rather than throwing. Later edits to the accounts fields are not copied unless
                // the flag goes false and then true.
                if (value)
                {
                    // AccountsContact is already dot-free, so the ops setter's Replace leaves it
                    // unchanged.
                    OpsContact = AccountsContact;
                    OpsEmail = AccountsEmail;
                    OpsFirstName = AccountsFirstName;
                    OpsLastName = AccountsLastName;

                }
            }
        }
        #endregion

        #region Ops
        string _opsFirstName;
        public string OpsFirstName
        {
            get
            {
                return _opsFirstName;
            }
            set
            {
                if (_opsFirstName == value)
                {
                    return;
                }
                _opsFirstName = value;
                RaisePropertyChanged(() => OpsFirstName);
            }
        }

        string _opsLastName;
        public string OpsLastName
        {
            get
            {
                return _opsLastName;
            }
            set
            {
                if (_opsLastName == value)
                {
                    return;
                }
                _opsLastName = value;
                RaisePropertyChanged(() => OpsLastName);
            }
        }

        /// <summary>
        /// Unlike CompanyEmail and AccountsEmail, this setter tolerates null, which the copy from
        /// the accounts section relies on.
        /// </summary>
        string _opsEmail;
        public string OpsEmail
        {
            get
            {
                return _opsEmail;
            }
            set
            {
                if (_opsEmail == value)
                {
                    return;
                }
                // Removes spaces; a null value is stored as null.
                _opsEmail = value?.Replace(" ", "");
                RaisePropertyChanged(() => OpsEmail);
            }
        }

        string _opsContact;
        public string OpsContact
        {
            get
            {
                return _opsContact;
            }
            set
            {
                if (_opsContact == value)
                {
                    return;
                }
                // Only dots are removed; a null value is stored as null.
                _opsContact = value?.Replace(".", "");
                RaisePropertyChanged(() => OpsContact);
            }
        }
        #endregion
    }
}
