using System;
using System.Collections.Generic;

using Newtonsoft.Json;


namespace Syvelia.Mobile.Core.Data
{
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.3.1.0 (Newtonsoft.Json v12.0.0.0)")]
    public class PriceTierQueryResponse
    {
        [JsonProperty("messageId", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public System.Guid MessageId { get; set; }

        [JsonProperty("result", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.Collections.Generic.List<PricePeriodPriceTierResponse> Result { get; set; }

        public string ToJson()
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }

        public static PriceTierQueryResponse FromJson(string data)
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<PriceTierQueryResponse>(data);
        }
    }
}
