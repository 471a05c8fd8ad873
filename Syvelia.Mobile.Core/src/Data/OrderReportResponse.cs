namespace Syvelia.Mobile.Core.Data
{
    using System = global::System;

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.3.1.0 (Newtonsoft.Json v12.0.0.0)")]
    public class OrderReportResponse 
    {
        [Newtonsoft.Json.JsonPropertyAttribute("syvelia", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int Syvelia { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("customerId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int CustomerId { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("depotId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int DepotId { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("customerAccountNumber", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string CustomerAccountNumber { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("customerName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string CustomerName { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("depotName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string DepotName { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("orderNo", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string OrderNo { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("orderStatus", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string OrderStatus { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("dateIssued", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<System.DateTime> DateIssued { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("litresIssued", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<double> LitresIssued { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("evolutionOrderNumber", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string EvolutionOrderNumber { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("litresOrder", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double LitresOrder { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("fill", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<bool> Fill { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("fuelPrice", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<double> FuelPrice { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("expiryReason", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ExpiryReason { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("totalAmount", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<double> TotalAmount { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("evolutionInvoiceNumber", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string EvolutionInvoiceNumber { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("invoiceFileName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string InvoiceFileName { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("voucherNumber", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string VoucherNumber { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("dateCreated", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTime DateCreated { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("dateApproved", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<System.DateTime> DateApproved { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("issuedBy", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string IssuedBy { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("driverName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string DriverName { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("expiryDate", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<System.DateTime> ExpiryDate { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("evoProccessedDate", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<System.DateTime> EvoProccessedDate { get; set; }
    
        public string ToJson() 
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }

        public static OrderReportResponse FromJson(string data)
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<OrderReportResponse>(data);
        }
    }
}
