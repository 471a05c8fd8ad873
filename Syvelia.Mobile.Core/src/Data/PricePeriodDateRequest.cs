using Newtonsoft.Json;


namespace Syvelia.Mobile.Core.Data
{
    /// <summary>
    /// API price period 
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.3.1.0 (Newtonsoft.Json v12.0.0.0)")]
    public class PricePeriodDateRequest
    {
        [JsonProperty("year", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? Year { get; set; }

        [JsonProperty("month", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? Month { get; set; }

        [JsonProperty("customerId", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? CustomerId { get; set; }

        public string ToJson()
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }

        public static PricePeriodDateRequest FromJson(string data)
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<PricePeriodDateRequest>(data);
        }
    }
}
