namespace Syvelia.Mobile.Core.Data
{
    using System.ComponentModel.DataAnnotations;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;
    
#pragma warning disable // Disable all warnings

    /// <summary>CurrentMonthDepotLitersSummaryResponse</summary>
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.3.1.0 (Newtonsoft.Json v12.0.0.0)")]
    public partial class CurrentMonthDepotLitersSummaryResponse
    {
        [Newtonsoft.Json.JsonProperty("depotName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string DepotName { get; set; }

        [Newtonsoft.Json.JsonProperty("country", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Country { get; set; }

        [Newtonsoft.Json.JsonProperty("issuedLiters", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public double IssuedLiters { get; set; }

        [Newtonsoft.Json.JsonProperty("proRateToCurrentDate", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public double ProRateToCurrentDate { get; set; }

        [Newtonsoft.Json.JsonProperty("proRateToMonthEnd", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public double ProRateToMonthEnd { get; set; }

        [Newtonsoft.Json.JsonProperty("issuedLastMonth", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public double IssuedLastMonth { get; set; }

        [Newtonsoft.Json.JsonProperty("proVarient", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public double ProVarient { get; set; }

        [Newtonsoft.Json.JsonProperty("pro", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public double Pro { get; set; }

        [Newtonsoft.Json.JsonProperty("target", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public double Target { get; set; }


        public string ToJson() 
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }

        public static CurrentMonthDepotLitersSummaryResponse FromJson(string data)
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<CurrentMonthDepotLitersSummaryResponse>(data);
        }
    
    }
}
