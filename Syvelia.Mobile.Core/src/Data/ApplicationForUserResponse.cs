namespace Syvelia.Mobile.Core.Data
{
    using System;
    using System.Collections.Generic;

    using Newtonsoft.Json;

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.3.1.0 (Newtonsoft.Json v12.0.0.0)")]
    public class ApplicationForUserResponse
    {
        [Newtonsoft.Json.JsonPropertyAttribute("submit", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool Submit { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("applicationFormId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Guid? ApplicationFormId { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("applicationType", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public CustomerApplicationType ApplicationType { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("companyName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string CompanyName { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("tradingName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string TradingName { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("regNumber", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string RegNumber { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("vatNumber", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string VatNumber { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("streetAddressLine1", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string StreetAddressLine1 { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("streetAddressLine2", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string StreetAddressLine2 { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("streetAddressLine3", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string StreetAddressLine3 { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("streetAddressPostalCode", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string StreetAddressPostalCode { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("headOfficeAddressLine1", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string HeadOfficeAddressLine1 { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("headOfficeAddressLine2", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string HeadOfficeAddressLine2 { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("headOfficeAddressLine3", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string HeadOfficeAddressLine3 { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("headOfficeAddressPostalCode", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string HeadOfficeAddressPostalCode { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("postalAddressLine1", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string PostalAddressLine1 { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("postalAddressLine2", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string PostalAddressLine2 { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("postalAddressLine3", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string PostalAddressLine3 { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("postalAddressPostalCode", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string PostalAddressPostalCode { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("telephoneNumber", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string TelephoneNumber { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("companyEmail", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string CompanyEmail { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("companyWebsite", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string CompanyWebsite { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("directorFullName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string DirectorFullName { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("directorIdNumber", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string DirectorIdNumber { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("directorFullName2", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string DirectorFullName2 { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("directorIdNumber2", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string DirectorIdNumber2 { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("directorFullName3", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string DirectorFullName3 { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("directorIdNumber3", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string DirectorIdNumber3 { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("bank", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Bank { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("nameBankAccount", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string NameBankAccount { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("accountNumber", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string AccountNumber { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("branchCode", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string BranchCode { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("accountType", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string AccountType { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("personResponsibleAccountsName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string PersonResponsibleAccountsName { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("personResponsibleAccountsSurname", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string PersonResponsibleAccountsSurname { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("personResponsibleAccountsEmail", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string PersonResponsibleAccountsEmail { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("personResponsibleAccountsContact", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string PersonResponsibleAccountsContact { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("personResponsibleOpsName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string PersonResponsibleOpsName { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("personResponsibleOpsSurname", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string PersonResponsibleOpsSurname { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("personResponsibleOpsEmail", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string PersonResponsibleOpsEmail { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("personResponsibleOpsContact", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string PersonResponsibleOpsContact { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("uploadFile", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string UploadFile { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("fileName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string FileName { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("statusId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int StatusId { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("createdDate", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTime? CreatedDate { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("updatedDate", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTime? UpdatedDate { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("documentTypesUploaded", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.List<DocumentType> DocumentTypesUploaded { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("id", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Guid Id { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("status", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Status { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("syveliaAccountNumber", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string SyveliaAccountNumber { get; set; }

        public string ToJson() {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }

        public static ApplicationForUserResponse FromJson(string data)
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<ApplicationForUserResponse>(data);
        }
    }

}
