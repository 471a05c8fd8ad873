namespace Syvelia.Mobile.Core.Data
{
    using System.ComponentModel.DataAnnotations;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;
    
#pragma warning disable // Disable all warnings

    /// <summary>CurrentMonthStockLitersSumResponse</summary>
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.3.1.0 (Newtonsoft.Json v12.0.0.0)")]
    public partial class CurrentMonthStockLitersSumResponse
    {
        [Newtonsoft.Json.JsonProperty("depotName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string DepotName { get; set; }

        [Newtonsoft.Json.JsonProperty("country", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Country { get; set; }

        [Newtonsoft.Json.JsonProperty("invoiced", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public double Invoiced { get; set; }

        [Newtonsoft.Json.JsonProperty("issuedNotInvoiced", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public double IssuedNotInvoiced { get; set; }

        [Newtonsoft.Json.JsonProperty("sumIssuedAndInvoiced", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public double SumIssuedAndInvoiced { get; set; }

        [Newtonsoft.Json.JsonProperty("approved", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public double Approved { get; set; }

        [Newtonsoft.Json.JsonProperty("pending", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public double Pending { get; set; }

        [Newtonsoft.Json.JsonProperty("sumApprovedAndPending", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public double SumApprovedAndPending { get; set; }

        [Newtonsoft.Json.JsonProperty("evoStock", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public double EvoStock { get; set; }

        [Newtonsoft.Json.JsonProperty("stockLevel", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public double StockLevel { get; set; }

        [Newtonsoft.Json.JsonProperty("avgPerDay", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public double AvgPerDay { get; set; }

        [Newtonsoft.Json.JsonProperty("avgLast7Days", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public double AvgLast7Days { get; set; }

        [Newtonsoft.Json.JsonProperty("criticalStock", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public double CriticalStock { get; set; }


        public string ToJson() 
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }

        public static CurrentMonthStockLitersSumResponse FromJson(string data)
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<CurrentMonthStockLitersSumResponse>(data);
        }
    
    }
}
