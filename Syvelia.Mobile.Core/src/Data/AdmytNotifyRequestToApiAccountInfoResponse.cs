using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
namespace Syvelia.Mobile.Core.Data {
	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.3.1.0 (Newtonsoft.Json v12.0.0.0)")]
	public partial class AdmytNotifyRequest {
		
		[JsonProperty("userId", Required=Required.Default, NullValueHandling=NullValueHandling.Ignore)]
		public string UserId { get; set; }

		[JsonProperty("description", Required=Required.DisallowNull, NullValueHandling=NullValueHandling.Ignore)]
		public TransactionDescription Description { get; set; }

		[JsonProperty("amount", Required=Required.DisallowNull, NullValueHandling=NullValueHandling.Ignore)]
		public int Amount { get; set; }

		[JsonProperty("userBalance", Required=Required.DisallowNull, NullValueHandling=NullValueHandling.Ignore)]
		public int UserBalance { get; set; }

		[JsonProperty("locationName", Required=Required.Default, NullValueHandling=NullValueHandling.Ignore)]
		public string LocationName { get; set; }

		[JsonProperty("locationId", Required=Required.DisallowNull, NullValueHandling=NullValueHandling.Ignore)]
		public int LocationId { get; set; }

        [JsonProperty("timestamp", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public System.DateTime Timestamp { get; set; }

        [JsonProperty("duration", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public int Duration { get; set; }

		[JsonProperty("headerKey", Required=Required.Default, NullValueHandling=NullValueHandling.Ignore)]
		public string HeaderKey { get; set; }

        [JsonProperty("headerId", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string HeaderId { get; set; }

		[JsonProperty("admytOpened", Required=Required.DisallowNull, NullValueHandling=NullValueHandling.Ignore)]
		public bool AdmytOpened { get; set; }

        [JsonProperty("userType", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string UserType { get; set; }

        [JsonProperty("plate", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Plate { get; set; }

        [JsonProperty("eventType", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string EventType { get; set; }

        [JsonProperty("hasACoinsAccess", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public bool HasACoinsAccess { get; set; }

        [JsonProperty("hasParkingAccess", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public bool HasParkingAccess { get; set; }

        public string ToJson() {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }
        
        public static AdmytNotifyRequest FromJson(string data) {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<AdmytNotifyRequest>(data);
        }
			
	}
	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.3.1.0 (Newtonsoft.Json v12.0.0.0)")]
	public partial class AdmytNotifyResponse {
		public string ToJson() {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }
        
        public static AdmytNotifyResponse FromJson(string data) {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<AdmytNotifyResponse>(data);
        }
			
	}
	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.3.1.0 (Newtonsoft.Json v12.0.0.0)")]
	public partial class AgeAccount {
		
		[JsonProperty("customer", Required=Required.Default, NullValueHandling=NullValueHandling.Ignore)]
		public string Customer { get; set; }

		[JsonProperty("_180_Days", Required=Required.Default, NullValueHandling=NullValueHandling.Ignore)]
		public string _180_Days { get; set; }

		[JsonProperty("_150_Days", Required=Required.Default, NullValueHandling=NullValueHandling.Ignore)]
		public string _150_Days { get; set; }

		[JsonProperty("_120_Days", Required=Required.Default, NullValueHandling=NullValueHandling.Ignore)]
		public string _120_Days { get; set; }

		[JsonProperty("_90_Days", Required=Required.Default, NullValueHandling=NullValueHandling.Ignore)]
		public string _90_Days { get; set; }

		[JsonProperty("_60_Days", Required=Required.Default, NullValueHandling=NullValueHandling.Ignore)]
		public string _60_Days { get; set; }

		[JsonProperty("_30_Days", Required=Required.Default, NullValueHandling=NullValueHandling.Ignore)]
		public string _30_Days { get; set; }

		[JsonProperty("current", Required=Required.Default, NullValueHandling=NullValueHandling.Ignore)]
		public string Current { get; set; }

		[JsonProperty("balance", Required=Required.Default, NullValueHandling=NullValueHandling.Ignore)]
		public string Balance { get; set; }

		[JsonProperty("sendEmail", Required=Required.DisallowNull, NullValueHandling=NullValueHandling.Ignore)]
		public bool SendEmail { get; set; }

		public string ToJson() {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }
        
        public static AgeAccount FromJson(string data) {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<AgeAccount>(data);
        }
			
	}
	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.3.1.0 (Newtonsoft.Json v12.0.0.0)")]
	public partial class Aggregate {
		
		[JsonProperty("field", Required=Required.Default, NullValueHandling=NullValueHandling.Ignore)]
		public string Field { get; set; }

		[JsonProperty("type", Required=Required.Default, NullValueHandling=NullValueHandling.Ignore)]
		public string Type { get; set; }

		public string ToJson() {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }
        
        public static Aggregate FromJson(string data) {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<Aggregate>(data);
        }
			
	}
	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.3.1.0 (Newtonsoft.Json v12.0.0.0)")]
	public partial class AgreementAcceptCommandResponse {
		
		[JsonProperty("messageId", Required=Required.DisallowNull, NullValueHandling=NullValueHandling.Ignore)]
		public System.Guid MessageId { get; set; }

		[JsonProperty("result", Required=Required.DisallowNull, NullValueHandling=NullValueHandling.Ignore)]
		public AgreementAcceptResponse Result { get; set; }

		public string ToJson() {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }
        
        public static AgreementAcceptCommandResponse FromJson(string data) {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<AgreementAcceptCommandResponse>(data);
        }
			
	}
	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.3.1.0 (Newtonsoft.Json v12.0.0.0)")]
	public partial class AgreementAcceptRequest {
		
		[JsonProperty("agreementId", Required=Required.DisallowNull, NullValueHandling=NullValueHandling.Ignore)]
		public int AgreementId { get; set; }

		[JsonProperty("ipAddress", Required=Required.Default, NullValueHandling=NullValueHandling.Ignore)]
		public string IpAddress { get; set; }

		public string ToJson() {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }
        
        public static AgreementAcceptRequest FromJson(string data) {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<AgreementAcceptRequest>(data);
        }
			
	}
	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.3.1.0 (Newtonsoft.Json v12.0.0.0)")]
	public partial class AgreementAcceptResponse {
		public string ToJson() {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }
        
        public static AgreementAcceptResponse FromJson(string data) {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<AgreementAcceptResponse>(data);
        }
			
	}
	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.3.1.0 (Newtonsoft.Json v12.0.0.0)")]
	public partial class AllocatePaymentToCustomerCommandResponse {
		
		[JsonProperty("messageId", Required=Required.DisallowNull, NullValueHandling=NullValueHandling.Ignore)]
		public System.Guid MessageId { get; set; }

		[JsonProperty("result", Required=Required.DisallowNull, NullValueHandling=NullValueHandling.Ignore)]
		public AllocatePaymentToCustomerResponse Result { get; set; }

		public string ToJson() {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }
        
        public static AllocatePaymentToCustomerCommandResponse FromJson(string data) {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<AllocatePaymentToCustomerCommandResponse>(data);
        }
			
	}
	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.3.1.0 (Newtonsoft.Json v12.0.0.0)")]
	public partial class AllocatePaymentToCustomerRequest {
		
		[JsonProperty("paymentId", Required=Required.DisallowNull, NullValueHandling=NullValueHandling.Ignore)]
		public int PaymentId { get; set; }

		[JsonProperty("customerId", Required=Required.DisallowNull, NullValueHandling=NullValueHandling.Ignore)]
		public int CustomerId { get; set; }

		public string ToJson() {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }
        
        public static AllocatePaymentToCustomerRequest FromJson(string data) {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<AllocatePaymentToCustomerRequest>(data);
        }
			
	}
	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.3.1.0 (Newtonsoft.Json v12.0.0.0)")]
	public partial class AllocatePaymentToCustomerResponse {
		
		[JsonProperty("success", Required=Required.DisallowNull, NullValueHandling=NullValueHandling.Ignore)]
		
		public bool Success { get; set; }

		public string ToJson() {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }
        
        public static AllocatePaymentToCustomerResponse FromJson(string data) {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<AllocatePaymentToCustomerResponse>(data);
        }
			
	}
	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.3.1.0 (Newtonsoft.Json v12.0.0.0)")]
	public partial class AllocatedPaymentGlOptionPayment {
		
		[JsonProperty("glId", Required=Required.DisallowNull, NullValueHandling=NullValueHandling.Ignore)]
		public int GlId { get; set; }

        [JsonProperty("glDate", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public System.DateTime GlDate { get; set; }

		[JsonProperty("amount", Required=Required.DisallowNull, NullValueHandling=NullValueHandling.Ignore)]
		public double Amount { get; set; }

		public string ToJson() {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }
        
        public static AllocatedPaymentGlOptionPayment FromJson(string data) {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<AllocatedPaymentGlOptionPayment>(data);
        }
			
	}
	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.3.1.0 (Newtonsoft.Json v12.0.0.0)")]
	public partial class AllocatedPaymentsQueryResponse {
		
		[JsonProperty("messageId", Required=Required.DisallowNull, NullValueHandling=NullValueHandling.Ignore)]
		public System.Guid MessageId { get; set; }

		[JsonProperty("result", Required=Required.Default, NullValueHandling=NullValueHandling.Ignore)]
		public System.Collections.Generic.List<AllocatedPaymentsResponse> Result { get; set; }

		public string ToJson() {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }
        
        public static AllocatedPaymentsQueryResponse FromJson(string data) {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<AllocatedPaymentsQueryResponse>(data);
        }
			
	}
	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.3.1.0 (Newtonsoft.Json v12.0.0.0)")]
	public partial class AllocatedPaymentsResponse {
		
		[JsonProperty("paymentId", Required=Required.DisallowNull, NullValueHandling=NullValueHandling.Ignore)]
		public int PaymentId { get; set; }

		[JsonProperty("paymentRef", Required=Required.Default, NullValueHandling=NullValueHandling.Ignore)]
		public string PaymentRef { get; set; }

		[JsonProperty("amountPaid", Required=Required.Default, NullValueHandling=NullValueHandling.Ignore)]
		public double? AmountPaid { get; set; }

		[JsonProperty("customerName", Required=Required.Default, NullValueHandling=NullValueHandling.Ignore)]
		public string CustomerName { get; set; }

		[JsonProperty("customerAccount", Required=Required.Default, NullValueHandling=NullValueHandling.Ignore)]
		public string CustomerAccount { get; set; }

		[JsonProperty("paymentStatusId", Required=Required.Default, NullValueHandling=NullValueHandling.Ignore)]
		public int? PaymentStatusId { get; set; }

		[JsonProperty("paymentStatus", Required=Required.Default, NullValueHandling=NullValueHandling.Ignore)]
		public string PaymentStatus { get; set; }

		[JsonProperty("evoTransactionId", Required=Required.Default, NullValueHandling=NullValueHandling.Ignore)]
		public int? EvoTransactionId { get; set; }

        [JsonProperty("datePaymentMade", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.DateTime? DatePaymentMade { get; set; }

        [JsonProperty("dateProcessed", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.DateTime? DateProcessed { get; set; }

        [JsonProperty("dateAllocated", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.DateTime? DateAllocated { get; set; }

        [JsonProperty("dateExpired", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.DateTime? DateExpired { get; set; }

        [JsonProperty("datePaymentEmailReceived", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.DateTime? DatePaymentEmailReceived { get; set; }

        [JsonProperty("evoProcessedDate", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.DateTime? EvoProcessedDate { get; set; }

		[JsonProperty("possibleDuplicate", Required=Required.DisallowNull, NullValueHandling=NullValueHandling.Ignore)]
		public bool PossibleDuplicate { get; set; }

		[JsonProperty("glOptions", Required=Required.Default, NullValueHandling=NullValueHandling.Ignore)]
		public System.Collections.Generic.List<AllocatedPaymentGlOptionPayment> GlOptions { get; set; }

		[JsonProperty("customerId", Required=Required.Default, NullValueHandling=NullValueHandling.Ignore)]
		public int? CustomerId { get; set; }

		[JsonProperty("bank", Required=Required.Default, NullValueHandling=NullValueHandling.Ignore)]
		public string Bank { get; set; }

		public string ToJson() {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }
        
        public static AllocatedPaymentsResponse FromJson(string data) {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<AllocatedPaymentsResponse>(data);
        }
			
	}
	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.3.1.0 (Newtonsoft.Json v12.0.0.0)")]
	public partial class ApiAccountInfoQueryResponse {
		
		[JsonProperty("messageId", Required=Required.DisallowNull, NullValueHandling=NullValueHandling.Ignore)]
		public System.Guid MessageId { get; set; }

		[JsonProperty("result", Required=Required.DisallowNull, NullValueHandling=NullValueHandling.Ignore)]
		public ApiAccountInfoResponse Result { get; set; }

		public string ToJson() {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }
        
        public static ApiAccountInfoQueryResponse FromJson(string data) {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<ApiAccountInfoQueryResponse>(data);
        }
			
	}
	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.3.1.0 (Newtonsoft.Json v12.0.0.0)")]
	public partial class ApiAccountInfoResponse {
		
		[JsonProperty("availableBalance", Required=Required.DisallowNull, NullValueHandling=NullValueHandling.Ignore)]
		public double AvailableBalance { get; set; }

		[JsonProperty("pendingOrders", Required=Required.DisallowNull, NullValueHandling=NullValueHandling.Ignore)]
		public double PendingOrders { get; set; }

		[JsonProperty("creditLimit", Required=Required.DisallowNull, NullValueHandling=NullValueHandling.Ignore)]
		public double CreditLimit { get; set; }

        [JsonProperty("lastOrderDate", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.DateTime? LastOrderDate { get; set; }

		public string ToJson() {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }
        
        public static ApiAccountInfoResponse FromJson(string data) {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<ApiAccountInfoResponse>(data);
        }
			
	}
}
