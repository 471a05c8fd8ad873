namespace Syvelia.Mobile.Core.Data
{
    using System = global::System;

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.3.1.0 (Newtonsoft.Json v12.0.0.0)")]
    public class OrderRequest 
    {
        [Newtonsoft.Json.JsonPropertyAttribute("depotId", Required = Newtonsoft.Json.Required.Always)]
        public int DepotId { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("orderNumber", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string OrderNumber { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("vehicleId", Required = Newtonsoft.Json.Required.Always)]
        public int VehicleId { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("litres", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double Litres { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("direction", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<int> Direction { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("driver", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<int> Driver { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("totalAmount", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double TotalAmount { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("fill", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool Fill { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("depotComment", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string DepotComment { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("orderType", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public OrderType OrderType { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("serviceId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<int> ServiceId { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("quantity", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<int> Quantity { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("autoIssueDate", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<System.DateTime> AutoIssueDate { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("fuelOrderTypeId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<int> FuelOrderTypeId { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("deliveryAddress", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string DeliveryAddress { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("deliveryAddressComment", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string DeliveryAddressComment { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("contactPerson", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ContactPerson { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("contactNumber", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ContactNumber { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("typeOfContainer", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string TypeOfContainer { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("timeSlotId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<int> TimeSlotId { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("dropDate", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<System.DateTime> DropDate { get; set; }
    
        public string ToJson() 
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }

        public static OrderRequest FromJson(string data)
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<OrderRequest>(data);
        }
    }
}
