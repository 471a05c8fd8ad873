namespace Syvelia.Mobile.Core.Data {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "10.3.1.0 (Newtonsoft.Json v12.0.0.0)")]
    public class CancelOrderRequest {
        [Newtonsoft.Json.JsonPropertyAttribute("orderId", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public int OrderId { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("userId", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public int UserId { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("reasonId", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public int ReasonId { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("orderTypeId", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public int OrderTypeId { get; set; }


        public string ToJson() {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }
        
        public static CancelOrderRequest FromJson(string data) {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<CancelOrderRequest>(data);
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "10.3.1.0 (Newtonsoft.Json v12.0.0.0)")]
    public class CancelOrderRequestCommandResponse {
        [Newtonsoft.Json.JsonPropertyAttribute("messageId", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public Guid MessageId { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("success", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool Success { get; set; }


        public string ToJson() {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }
        
        public static CancelOrderRequestCommandResponse FromJson(string data) {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<CancelOrderRequestCommandResponse>(data);
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "10.3.1.0 (Newtonsoft.Json v12.0.0.0)")]
    public class CancelReasonsQueryResponse {
        [Newtonsoft.Json.JsonPropertyAttribute("messageId", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public Guid MessageId { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("result", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.List<LookupResponse> Result { get; set; }


        public string ToJson() {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }
        
        public static CancelReasonsQueryResponse FromJson(string data) {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<CancelReasonsQueryResponse>(data);
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "10.3.1.0 (Newtonsoft.Json v12.0.0.0)")]
    public class CashOrderQueryResponse {
        [Newtonsoft.Json.JsonPropertyAttribute("messageId", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public Guid MessageId { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("result", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public CashOrderResponse Result { get; set; }


        public string ToJson() {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }
        
        public static CashOrderQueryResponse FromJson(string data) {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<CashOrderQueryResponse>(data);
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "10.3.1.0 (Newtonsoft.Json v12.0.0.0)")]
    public class CashOrderResponse {
        [Newtonsoft.Json.JsonPropertyAttribute("regNumber", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string RegNumber { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("timeIn", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTime TimeIn { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("currentAmount", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public double CurrentAmount { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("notificationId", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public int NotificationId { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("unitPrice", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public double UnitPrice { get; set; }


        public string ToJson() {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }
        
        public static CashOrderResponse FromJson(string data) {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<CashOrderResponse>(data);
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "10.3.1.0 (Newtonsoft.Json v12.0.0.0)")]
    public class CashOrdersQueryResponse {
        [Newtonsoft.Json.JsonPropertyAttribute("messageId", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public Guid MessageId { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("result", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.List<CashOrderResponse> Result { get; set; }


        public string ToJson() {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }
        
        public static CashOrdersQueryResponse FromJson(string data) {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<CashOrdersQueryResponse>(data);
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "10.3.1.0 (Newtonsoft.Json v12.0.0.0)")]
    public class CashPayCommandResponse {
        [Newtonsoft.Json.JsonPropertyAttribute("messageId", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public Guid MessageId { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("result", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public CashPayResponse Result { get; set; }


        public string ToJson() {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }
        
        public static CashPayCommandResponse FromJson(string data) {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<CashPayCommandResponse>(data);
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "10.3.1.0 (Newtonsoft.Json v12.0.0.0)")]
    public class CashPayRequest {
        [Newtonsoft.Json.JsonPropertyAttribute("id", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public int Id { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("driverName", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string DriverName { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("amountPaid", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public double AmountPaid { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("companyName", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string CompanyName { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("contactNumber", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ContactNumber { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("unitPrice", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public double UnitPrice { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("paymentType", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public EnumPaymentType PaymentType { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("gracePeriodApplied", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool GracePeriodApplied { get; set; }


        public string ToJson() {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }
        
        public static CashPayRequest FromJson(string data) {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<CashPayRequest>(data);
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "10.3.1.0 (Newtonsoft.Json v12.0.0.0)")]
    public class CashPayResponse {
        [Newtonsoft.Json.JsonPropertyAttribute("success", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool Success { get; set; }


        public string ToJson() {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }
        
        public static CashPayResponse FromJson(string data) {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<CashPayResponse>(data);
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "10.3.1.0 (Newtonsoft.Json v12.0.0.0)")]
    public class ConnectionWarmupQueryResponse {
        [Newtonsoft.Json.JsonPropertyAttribute("messageId", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public Guid MessageId { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("result", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public ConnectionWarmupResponse Result { get; set; }


        public string ToJson() {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }
        
        public static ConnectionWarmupQueryResponse FromJson(string data) {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<ConnectionWarmupQueryResponse>(data);
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "10.3.1.0 (Newtonsoft.Json v12.0.0.0)")]
    public class ConnectionWarmupResponse {
        [Newtonsoft.Json.JsonPropertyAttribute("message", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Message { get; set; }


        public string ToJson() {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }
        
        public static ConnectionWarmupResponse FromJson(string data) {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<ConnectionWarmupResponse>(data);
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "10.3.1.0 (Newtonsoft.Json v12.0.0.0)")]
    public class ContactUsCommandResponse {
        [Newtonsoft.Json.JsonPropertyAttribute("messageId", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public Guid MessageId { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("success", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool Success { get; set; }


        public string ToJson() {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }
        
        public static ContactUsCommandResponse FromJson(string data) {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<ContactUsCommandResponse>(data);
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "10.3.1.0 (Newtonsoft.Json v12.0.0.0)")]
    public class ContactUsRequest {
        [Newtonsoft.Json.JsonPropertyAttribute("name", Required=Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required]
        public string Name { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("email", Required=Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required]
        public string Email { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("contactNumber", Required=Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required]
        public string ContactNumber { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("subject", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Subject { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("message", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Message { get; set; }


        public string ToJson() {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }
        
        public static ContactUsRequest FromJson(string data) {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<ContactUsRequest>(data);
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "10.3.1.0 (Newtonsoft.Json v12.0.0.0)")]
    public class CountryListQueryResponse {
        [Newtonsoft.Json.JsonPropertyAttribute("messageId", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public Guid MessageId { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("result", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.List<CountryListResponse> Result { get; set; }


        public string ToJson() {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }
        
        public static CountryListQueryResponse FromJson(string data) {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<CountryListQueryResponse>(data);
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "10.3.1.0 (Newtonsoft.Json v12.0.0.0)")]
    public class CountryListResponse {
        [Newtonsoft.Json.JsonPropertyAttribute("id", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public int Id { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("name", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Name { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("code", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Code { get; set; }


        public string ToJson() {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }
        
        public static CountryListResponse FromJson(string data) {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<CountryListResponse>(data);
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "10.3.1.0 (Newtonsoft.Json v12.0.0.0)")]
    public class CreditNoteEvoCommandResponse {
        [Newtonsoft.Json.JsonPropertyAttribute("messageId", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public Guid MessageId { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("creditNoteNumber", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string CreditNoteNumber { get; set; }


        public string ToJson() {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }
        
        public static CreditNoteEvoCommandResponse FromJson(string data) {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<CreditNoteEvoCommandResponse>(data);
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "10.3.1.0 (Newtonsoft.Json v12.0.0.0)")]
    public class CreditNoteFileQueryResponse {
        [Newtonsoft.Json.JsonPropertyAttribute("messageId", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public Guid MessageId { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("url", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Url { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("base64", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Base64 { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("fileName", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string FileName { get; set; }


        public string ToJson() {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }
        
        public static CreditNoteFileQueryResponse FromJson(string data) {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<CreditNoteFileQueryResponse>(data);
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "10.3.1.0 (Newtonsoft.Json v12.0.0.0)")]
    public class CreditNoteReportListResponse {
        [Newtonsoft.Json.JsonPropertyAttribute("creditNoteReport", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.List<CreditNoteReportResponse> CreditNoteReport { get; set; }


        public string ToJson() {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }
        
        public static CreditNoteReportListResponse FromJson(string data) {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<CreditNoteReportListResponse>(data);
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "10.3.1.0 (Newtonsoft.Json v12.0.0.0)")]
    public class CreditNoteReportQueryResponse {
        [Newtonsoft.Json.JsonPropertyAttribute("messageId", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public Guid MessageId { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("result", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public CreditNoteReportListResponse Result { get; set; }


        public string ToJson() {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }
        
        public static CreditNoteReportQueryResponse FromJson(string data) {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<CreditNoteReportQueryResponse>(data);
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "10.3.1.0 (Newtonsoft.Json v12.0.0.0)")]
    public class CreditNoteReportResponse {
        [Newtonsoft.Json.JsonPropertyAttribute("syvelia", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public int Syvelia { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("customerAccountNumber", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string CustomerAccountNumber { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("customerName", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string CustomerName { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("currency", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Currency { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("depotName", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string DepotName { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("vehicleReg", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string VehicleReg { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("orderNo", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string OrderNo { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("orderStatus", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string OrderStatus { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("dateIssued", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<System.DateTime> DateIssued { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("invoiceDate", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<System.DateTime> InvoiceDate { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("invoiceNumber", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string InvoiceNumber { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("litresIssued", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<double> LitresIssued { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("invoiceValue", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public double InvoiceValue { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("creditNoteNumber", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string CreditNoteNumber { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("creditNoteValue", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public double CreditNoteValue { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("secondInvoiceNumber", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string SecondInvoiceNumber { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("secondInvoiceValue", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public double SecondInvoiceValue { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("creditNoteComment", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string CreditNoteComment { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("creditNoteDate", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<System.DateTime> CreditNoteDate { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("secondInvoiceDate", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<System.DateTime> SecondInvoiceDate { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("evolutionOrderNumber", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string EvolutionOrderNumber { get; set; }


        public string ToJson() {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }
        
        public static CreditNoteReportResponse FromJson(string data) {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<CreditNoteReportResponse>(data);
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "10.3.1.0 (Newtonsoft.Json v12.0.0.0)")]
    public class CreditNoteRequest {
        [Newtonsoft.Json.JsonPropertyAttribute("evolutionOrderNumber", Required=Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required]
        public string EvolutionOrderNumber { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("creditNoteReason", Required=Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required]
        public string CreditNoteReason { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("orderType", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public OrderType OrderType { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("orderId", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public int OrderId { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("crediteNoteDate", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTime CrediteNoteDate { get; set; }


        public string ToJson() {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }
        
        public static CreditNoteRequest FromJson(string data) {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<CreditNoteRequest>(data);
        }
    }
}
