using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Syvelia.Mobile.Core.Data
{
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.3.1.0 (Newtonsoft.Json v12.0.0.0)")]
    public class ApplicationsListResponse 
    {
        [JsonProperty("submit", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public bool Submit { get; set; }
        
        [JsonProperty("applicationFormId", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.Guid? ApplicationFormId { get; set; }
        
        [JsonProperty("applicationType", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public CustomerApplicationType ApplicationType { get; set; }
        
        [JsonProperty("companyName", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string CompanyName { get; set; }
        
        [JsonProperty("tradingName", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string TradingName { get; set; }
        
        [JsonProperty("regNumber", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string RegNumber { get; set; }
        
        [JsonProperty("vatNumber", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string VatNumber { get; set; }
        
        [JsonProperty("streetAddressLine1", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string StreetAddressLine1 { get; set; }
        
        [JsonProperty("streetAddressLine2", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string StreetAddressLine2 { get; set; }
        
        [JsonProperty("streetAddressLine3", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string StreetAddressLine3 { get; set; }
        
        [JsonProperty("streetAddressPostalCode", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string StreetAddressPostalCode { get; set; }
        
        [JsonProperty("headOfficeAddressLine1", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string HeadOfficeAddressLine1 { get; set; }
        
        [JsonProperty("headOfficeAddressLine2", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string HeadOfficeAddressLine2 { get; set; }
        
        [JsonProperty("headOfficeAddressLine3", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string HeadOfficeAddressLine3 { get; set; }
        
        [JsonProperty("headOfficeAddressPostalCode", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string HeadOfficeAddressPostalCode { get; set; }
        
        [JsonProperty("postalAddressLine1", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string PostalAddressLine1 { get; set; }
        
        [JsonProperty("postalAddressLine2", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string PostalAddressLine2 { get; set; }
        
        [JsonProperty("postalAddressLine3", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string PostalAddressLine3 { get; set; }
        
        [JsonProperty("postalAddressPostalCode", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string PostalAddressPostalCode { get; set; }
        
        [JsonProperty("telephoneNumber", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string TelephoneNumber { get; set; }
        
        [JsonProperty("companyEmail", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string CompanyEmail { get; set; }
        
        [JsonProperty("companyWebsite", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string CompanyWebsite { get; set; }
        
        [JsonProperty("directorFullName", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string DirectorFullName { get; set; }
        
        [JsonProperty("directorIdNumber", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string DirectorIdNumber { get; set; }
        
        [JsonProperty("directorFullName2", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string DirectorFullName2 { get; set; }
        
        [JsonProperty("directorIdNumber2", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string DirectorIdNumber2 { get; set; }
        
        [JsonProperty("directorFullName3", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string DirectorFullName3 { get; set; }
        
        [JsonProperty("directorIdNumber3", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string DirectorIdNumber3 { get; set; }
        
        [JsonProperty("bank", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Bank { get; set; }
        
        [JsonProperty("nameBankAccount", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string NameBankAccount { get; set; }
        
        [JsonProperty("accountNumber", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string AccountNumber { get; set; }
        
        [JsonProperty("branchCode", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string BranchCode { get; set; }
        
        [JsonProperty("accountType", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string AccountType { get; set; }
        
        [JsonProperty("personResponsibleAccountsName", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string PersonResponsibleAccountsName { get; set; }
        
        [JsonProperty("personResponsibleAccountsSurname", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string PersonResponsibleAccountsSurname { get; set; }
        
        [JsonProperty("personResponsibleAccountsEmail", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string PersonResponsibleAccountsEmail { get; set; }
        
        [JsonProperty("personResponsibleAccountsContact", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string PersonResponsibleAccountsContact { get; set; }
        
        [JsonProperty("personResponsibleOpsName", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string PersonResponsibleOpsName { get; set; }
        
        [JsonProperty("personResponsibleOpsSurname", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string PersonResponsibleOpsSurname { get; set; }
        
        [JsonProperty("personResponsibleOpsEmail", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string PersonResponsibleOpsEmail { get; set; }
        
        [JsonProperty("personResponsibleOpsContact", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string PersonResponsibleOpsContact { get; set; }
        
        [JsonProperty("uploadFile", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string UploadFile { get; set; }
        
        [JsonProperty("fileName", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string FileName { get; set; }
        
        [JsonProperty("statusId", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public int StatusId { get; set; }
        
        [JsonProperty("createdDate", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.DateTime? CreatedDate { get; set; }
        
        [JsonProperty("updatedDate", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.DateTime? UpdatedDate { get; set; }
        
        [JsonProperty("documentTypesUploaded", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public List<DocumentType> DocumentTypesUploaded { get; set; }
        
        [JsonProperty("status", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Status { get; set; }
        
        [JsonProperty("syveliaAccountNumber", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string SyveliaAccountNumber { get; set; }
        
        [JsonProperty("applicationTypeName", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string ApplicationTypeName { get; set; }

        [JsonProperty("source", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Source { get; set; }
        
        public string ToJson() {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }
        
        public static ApplicationsListResponse FromJson(string data)
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<ApplicationsListResponse>(data);
        }

    }

}
