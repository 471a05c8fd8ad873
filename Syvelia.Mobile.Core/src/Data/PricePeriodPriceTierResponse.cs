using Newtonsoft.Json;

namespace Syvelia.Mobile.Core.Data
{
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.3.1.0 (Newtonsoft.Json v12.0.0.0)")]
    public class PricePeriodPriceTierResponse
    {
        [JsonProperty("priceTier", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public PriceTierResponse PriceTier { get; set; }

        [JsonProperty("discount", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public double Discount { get; set; }

        public string ToJson()
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }

        public static PricePeriodPriceTierResponse FromJson(string data)
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<PricePeriodPriceTierResponse>(data);
        }
    }
}
