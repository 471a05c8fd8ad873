using System.Collections.Generic;

using System;
using Newtonsoft.Json;


namespace Syvelia.Mobile.Core.Data
{
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.3.1.0 (Newtonsoft.Json v12.0.0.0)")]
    public partial class CustomerResponse 
    {
        [JsonProperty("id", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public int Id { get; set; }
    
        [JsonProperty("evolutionId", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public int EvolutionId { get; set; }
    
        [JsonProperty("name", NullValueHandling = NullValueHandling.Ignore)]
        public string Name { get; set; }
    
        [JsonProperty("contactPerson", NullValueHandling = NullValueHandling.Ignore)]
        public string ContactPerson { get; set; }
    
        [JsonProperty("address1", NullValueHandling = NullValueHandling.Ignore)]
        public string Address1 { get; set; }
    
        [JsonProperty("address2", NullValueHandling = NullValueHandling.Ignore)]
        public string Address2 { get; set; }
    
        [JsonProperty("address3", NullValueHandling = NullValueHandling.Ignore)]
        public string Address3 { get; set; }
    
        [JsonProperty("address4", NullValueHandling = NullValueHandling.Ignore)]
        public string Address4 { get; set; }
    
        [JsonProperty("primaryPhoneNumber", NullValueHandling = NullValueHandling.Ignore)]
        public string PrimaryPhoneNumber { get; set; }
    
        [JsonProperty("secondaryPhoneNumber", NullValueHandling = NullValueHandling.Ignore)]
        public string SecondaryPhoneNumber { get; set; }
    
        [JsonProperty("email", NullValueHandling = NullValueHandling.Ignore)]
        public string Email { get; set; }

        [JsonProperty("accountNumber", NullValueHandling = NullValueHandling.Ignore)]
        public string AccountNumber { get; set; }
    
        [JsonProperty("pastelEmail", NullValueHandling = NullValueHandling.Ignore)]
        public string PastelEmail { get; set; }
    
        [JsonProperty("pastelContactName", NullValueHandling = NullValueHandling.Ignore)]
        public string PastelContactName { get; set; }
    
        [JsonProperty("vatnumber", NullValueHandling = NullValueHandling.Ignore)]
        public string Vatnumber { get; set; }
    
        [JsonProperty("registrationNumber", NullValueHandling = NullValueHandling.Ignore)]
        public string RegistrationNumber { get; set; }
    
        [JsonProperty("billingAddress1", NullValueHandling = NullValueHandling.Ignore)]
        public string BillingAddress1 { get; set; }
    
        [JsonProperty("billingAddress2", NullValueHandling = NullValueHandling.Ignore)]
        public string BillingAddress2 { get; set; }
    
        [JsonProperty("billingAddress3", NullValueHandling = NullValueHandling.Ignore)]
        public string BillingAddress3 { get; set; }
    
        [JsonProperty("billingAddress4", NullValueHandling = NullValueHandling.Ignore)]
        public string BillingAddress4 { get; set; }
    
        [JsonProperty("creditLimit", NullValueHandling = NullValueHandling.Ignore)]
        public double? CreditLimit { get; set; }
    
        [JsonProperty("accountBalance", NullValueHandling = NullValueHandling.Ignore)]
        public double? AccountBalance { get; set; }
    
        [JsonProperty("statusId", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public int StatusId { get; set; }
    
        [JsonProperty("orderValidityPeriod", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public int OrderValidityPeriod { get; set; }
    
        [JsonProperty("licenseValidityPeriod", NullValueHandling = NullValueHandling.Ignore)]
        public int? LicenseValidityPeriod { get; set; }
    
        [JsonProperty("useLicenseExpiryReminder", NullValueHandling = NullValueHandling.Ignore)]
        public bool? UseLicenseExpiryReminder { get; set; }
    
        [JsonProperty("minimumCreditLimitAmount", NullValueHandling = NullValueHandling.Ignore)]
        public double? MinimumCreditLimitAmount { get; set; }
    
        [JsonProperty("customerOrders", NullValueHandling = NullValueHandling.Ignore)]
        public System.Collections.Generic.List<OrderResponse> CustomerOrders { get; set; }
    
        [JsonProperty("customerDepotPrice", NullValueHandling = NullValueHandling.Ignore)]
        public System.Collections.Generic.List<DepotPriceResponse> CustomerDepotPrice { get; set; }
    
        [JsonProperty("accountPaidNotProcessed", NullValueHandling = NullValueHandling.Ignore)]
        public double? AccountPaidNotProcessed { get; set; }
    
        [JsonProperty("depotId", NullValueHandling = NullValueHandling.Ignore)]
        public int? DepotId { get; set; }
    
        [JsonProperty("dontAutoProcessInvoice", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public bool DontAutoProcessInvoice { get; set; }
    
        [JsonProperty("prepaid", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public bool Prepaid { get; set; }
    
        [JsonProperty("fillAllowed", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public bool FillAllowed { get; set; }
    
        [JsonProperty("isForeignCurrencyAccount", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public bool IsForeignCurrencyAccount { get; set; }
    
        [JsonProperty("invoiceEmails", NullValueHandling = NullValueHandling.Ignore)]
        public string InvoiceEmails { get; set; }
    
        [JsonProperty("resellerId", NullValueHandling = NullValueHandling.Ignore)]
        public int? ResellerId { get; set; }
    
        [JsonProperty("createdDate", NullValueHandling = NullValueHandling.Ignore)]
        public System.DateTime? CreatedDate { get; set; }
    
        [JsonProperty("isPrepaid", NullValueHandling = NullValueHandling.Ignore)]
        public bool? IsPrepaid { get; set; }
    
        [JsonProperty("autoIssueOrders", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public bool AutoIssueOrders { get; set; }
    
        [JsonProperty("postToEvo", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public bool PostToEvo { get; set; }
    
        [JsonProperty("fillAmount", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public double FillAmount { get; set; }
    
        [JsonProperty("driverOrderIssueValidation", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public bool DriverOrderIssueValidation { get; set; }
    
        [JsonProperty("applicationFormFile", NullValueHandling = NullValueHandling.Ignore)]
        public string ApplicationFormFile { get; set; }
    
        [JsonProperty("applicationType", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public CustomerApplicationType ApplicationType { get; set; }
    
        [JsonProperty("canCancelOrders", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public bool CanCancelOrders { get; set; }
    
        [JsonProperty("useNewPriceList", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public bool UseNewPriceList { get; set; }


        public string ToJson() {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }
        
        public static CustomerResponse FromJson(string data) {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<CustomerResponse>(data);
        }
    
    }
}
