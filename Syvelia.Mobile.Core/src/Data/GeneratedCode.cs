namespace Syvelia.Mobile.Core.Data
{
    using System = global::System;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "10.3.1.0 (Newtonsoft.Json v12.0.0.0)")]
    public class UnAllocatedPaymentsResponse 
    {
        [Newtonsoft.Json.JsonPropertyAttribute("paymentId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int PaymentId { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("amountPaid", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<double> AmountPaid { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("paymentStatusId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<int> PaymentStatusId { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("paymentStatus", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string PaymentStatus { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("datePaymentMade", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<System.DateTime> DatePaymentMade { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("dateExpired", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<System.DateTime> DateExpired { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("datePaymentEmailReceived", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<System.DateTime> DatePaymentEmailReceived { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("recipientReference", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string RecipientReference { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("evoProcessedDate", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<System.DateTime> EvoProcessedDate { get; set; }

        public string ToJson() {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }

        public static UnAllocatedPaymentsResponse FromJson(string data) {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<UnAllocatedPaymentsResponse>(data);
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "10.3.1.0 (Newtonsoft.Json v12.0.0.0)")]
    public class UnExpireOrderCommandResponse 
    {
        [Newtonsoft.Json.JsonPropertyAttribute("messageId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Guid MessageId { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("success", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool Success { get; set; }

        public string ToJson() {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }

        public static UnExpireOrderCommandResponse FromJson(string data) {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<UnExpireOrderCommandResponse>(data);
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "10.3.1.0 (Newtonsoft.Json v12.0.0.0)")]
    public class UnExpireOrderRequest 
    {
        [Newtonsoft.Json.JsonPropertyAttribute("orderId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int OrderId { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("userId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int UserId { get; set; }

        public string ToJson() {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }

        public static UnExpireOrderRequest FromJson(string data) {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<UnExpireOrderRequest>(data);
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "10.3.1.0 (Newtonsoft.Json v12.0.0.0)")]
    public class UnitOfMeasureQueryResponse 
    {
        [Newtonsoft.Json.JsonPropertyAttribute("messageId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Guid MessageId { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("result", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.List<UnitOfMeasureResponse> Result { get; set; }

        public string ToJson() {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }

        public static UnitOfMeasureQueryResponse FromJson(string data) {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<UnitOfMeasureQueryResponse>(data);
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "10.3.1.0 (Newtonsoft.Json v12.0.0.0)")]
    public class UnitOfMeasureRequest 
    {
        [Newtonsoft.Json.JsonPropertyAttribute("unitOfMeasureType", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public EnumUnitOfMeasureType UnitOfMeasureType { get; set; }

        public string ToJson() {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }

        public static UnitOfMeasureRequest FromJson(string data) {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<UnitOfMeasureRequest>(data);
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "10.3.1.0 (Newtonsoft.Json v12.0.0.0)")]
    public class UnitOfMeasureResponse 
    {
        [Newtonsoft.Json.JsonPropertyAttribute("unitOfMeasureId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int UnitOfMeasureId { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("parentUnitOfMeasureId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<int> ParentUnitOfMeasureId { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("unitOfMeasureEnum", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public EnumUnitOfMeasureType UnitOfMeasureEnum { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("unitOfMeasureTypeId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int UnitOfMeasureTypeId { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("code", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Code { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("displayName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string DisplayName { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("sequenceNum", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<int> SequenceNum { get; set; }

        public string ToJson() {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }

        public static UnitOfMeasureResponse FromJson(string data) {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<UnitOfMeasureResponse>(data);
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "10.3.1.0 (Newtonsoft.Json v12.0.0.0)")]
    public class UpdateDropMyFuelOrderCommandResponse 
    {
        [Newtonsoft.Json.JsonPropertyAttribute("messageId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Guid MessageId { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("result", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public UpdateDropMyFuelOrderResponse Result { get; set; }

        public string ToJson() {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }

        public static UpdateDropMyFuelOrderCommandResponse FromJson(string data) {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<UpdateDropMyFuelOrderCommandResponse>(data);
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "10.3.1.0 (Newtonsoft.Json v12.0.0.0)")]
    public class UpdateDropMyFuelOrderRequest 
    {
        [Newtonsoft.Json.JsonPropertyAttribute("orderId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int OrderId { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("fuelDeliveryTimeSlotId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int FuelDeliveryTimeSlotId { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("fuelDeliveryDate", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTime FuelDeliveryDate { get; set; }

        public string ToJson() {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }

        public static UpdateDropMyFuelOrderRequest FromJson(string data) {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<UpdateDropMyFuelOrderRequest>(data);
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "10.3.1.0 (Newtonsoft.Json v12.0.0.0)")]
    public class UpdateDropMyFuelOrderResponse 
    {
        public string ToJson() {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }

        public static UpdateDropMyFuelOrderResponse FromJson(string data) {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<UpdateDropMyFuelOrderResponse>(data);
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "10.3.1.0 (Newtonsoft.Json v12.0.0.0)")]
    public class UpdatePasswordRequest 
    {
        [Newtonsoft.Json.JsonPropertyAttribute("oldPassword", Required = Newtonsoft.Json.Required.Always)]    
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        public string OldPassword { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("newPassword", Required = Newtonsoft.Json.Required.Always)]    
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        public string NewPassword { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("userId", Required = Newtonsoft.Json.Required.Always)]
        public int UserId { get; set; }

        public string ToJson() {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }

        public static UpdatePasswordRequest FromJson(string data) {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<UpdatePasswordRequest>(data);
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "10.3.1.0 (Newtonsoft.Json v12.0.0.0)")]
    public class UpdateServicePriceCommandRequest 
    {
        [Newtonsoft.Json.JsonPropertyAttribute("userSystemFunctions", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.List<int> UserSystemFunctions { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("userId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int UserId { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("messageId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Guid MessageId { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("transferObject", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public UpdateServicePriceRequest TransferObject { get; set; }

        public string ToJson() {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }

        public static UpdateServicePriceCommandRequest FromJson(string data) {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<UpdateServicePriceCommandRequest>(data);
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "10.3.1.0 (Newtonsoft.Json v12.0.0.0)")]
    public class UpdateServicePriceRequest 
    {
        [Newtonsoft.Json.JsonPropertyAttribute("servicePriceId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int ServicePriceId { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("thruDate", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTime ThruDate { get; set; }

        public string ToJson() {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }

        public static UpdateServicePriceRequest FromJson(string data) {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<UpdateServicePriceRequest>(data);
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "10.3.1.0 (Newtonsoft.Json v12.0.0.0)")]
    public class UpdateUserRequest 
    {
        [Newtonsoft.Json.JsonPropertyAttribute("email", Required = Newtonsoft.Json.Required.Always)]    
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        public string Email { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("telNo", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string TelNo { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("cellNo", Required = Newtonsoft.Json.Required.Always)]    
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        public string CellNo { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("userId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int UserId { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("preferredCommunications", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.List<EnumPreferredCommunication> PreferredCommunications { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("unSubscribeNewsLetter", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool UnSubscribeNewsLetter { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("unSubscribeSmss", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool UnSubscribeSmss { get; set; }

        public string ToJson() {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }

        public static UpdateUserRequest FromJson(string data) {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<UpdateUserRequest>(data);
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "10.3.1.0 (Newtonsoft.Json v12.0.0.0)")]
    public class UploadCustomerApplicationFormCommandResponse 
    {
        [Newtonsoft.Json.JsonPropertyAttribute("messageId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Guid MessageId { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("result", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public UploadCustomerApplicationFormResponse Result { get; set; }

        public string ToJson() {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }

        public static UploadCustomerApplicationFormCommandResponse FromJson(string data) {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<UploadCustomerApplicationFormCommandResponse>(data);
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "10.3.1.0 (Newtonsoft.Json v12.0.0.0)")]
    public class UploadCustomerApplicationFormRequest 
    {
        [Newtonsoft.Json.JsonPropertyAttribute("customerId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int CustomerId { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("base64", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Base64 { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("fileName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string FileName { get; set; }

        public string ToJson() {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }

        public static UploadCustomerApplicationFormRequest FromJson(string data) {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<UploadCustomerApplicationFormRequest>(data);
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "10.3.1.0 (Newtonsoft.Json v12.0.0.0)")]
    public class UploadCustomerApplicationFormResponse 
    {
        [Newtonsoft.Json.JsonPropertyAttribute("applicationFormFile", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ApplicationFormFile { get; set; }

        public string ToJson() {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }

        public static UploadCustomerApplicationFormResponse FromJson(string data) {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<UploadCustomerApplicationFormResponse>(data);
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "10.3.1.0 (Newtonsoft.Json v12.0.0.0)")]
    public class UserAccessListResponse 
    {
        [Newtonsoft.Json.JsonPropertyAttribute("report", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.List<UserAccessReportResponse> Report { get; set; }

        public string ToJson() {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }

        public static UserAccessListResponse FromJson(string data) {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<UserAccessListResponse>(data);
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "10.3.1.0 (Newtonsoft.Json v12.0.0.0)")]
    public class UserAccessReportQueryResponse 
    {
        [Newtonsoft.Json.JsonPropertyAttribute("messageId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Guid MessageId { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("result", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public UserAccessListResponse Result { get; set; }

        public string ToJson() {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }

        public static UserAccessReportQueryResponse FromJson(string data) {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<UserAccessReportQueryResponse>(data);
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "10.3.1.0 (Newtonsoft.Json v12.0.0.0)")]
    public class UserAccessReportResponse 
    {
        [Newtonsoft.Json.JsonPropertyAttribute("createdDate", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<System.DateTime> CreatedDate { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("customerId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int CustomerId { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("customerName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string CustomerName { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("userId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int UserId { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("userName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string UserName { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("userTypeCategoriesResponse", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public UserTypeCategoriesResponse UserTypeCategoriesResponse { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("systemFunctions", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.List<SystemFunctionResponse> SystemFunctions { get; set; }

        public string ToJson() {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }

        public static UserAccessReportResponse FromJson(string data) {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<UserAccessReportResponse>(data);
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "10.3.1.0 (Newtonsoft.Json v12.0.0.0)")]
    public class UserAddCommandResponse 
    {
        [Newtonsoft.Json.JsonPropertyAttribute("messageId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Guid MessageId { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("userId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int UserId { get; set; }

        public string ToJson() {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }

        public static UserAddCommandResponse FromJson(string data) {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<UserAddCommandResponse>(data);
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "10.3.1.0 (Newtonsoft.Json v12.0.0.0)")]
    public class UserEditCommandResponse 
    {
        [Newtonsoft.Json.JsonPropertyAttribute("messageId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Guid MessageId { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("success", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool Success { get; set; }

        public string ToJson() {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }

        public static UserEditCommandResponse FromJson(string data) {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<UserEditCommandResponse>(data);
        }
    }
}
