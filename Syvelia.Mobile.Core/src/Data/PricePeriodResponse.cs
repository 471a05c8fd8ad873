using System;
using System.Collections.Generic;

using Newtonsoft.Json;


namespace Syvelia.Mobile.Core.Data
{
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.3.1.0 (Newtonsoft.Json v12.0.0.0)")]
    public class PricePeriodResponse
    {

        [JsonProperty("id", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public int Id { get; set; }

        [JsonProperty("name", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Name { get; set; }

        [JsonProperty("startDate", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public System.DateTime StartDate { get; set; }

        [JsonProperty("endDate", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.DateTime? EndDate { get; set; }

        [JsonProperty("depotPricePeriods", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.Collections.Generic.List<DepotPricePeriodResponse> DepotPricePeriods { get; set; }

        [JsonProperty("pricePeriodPriceTiers", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.Collections.Generic.List<PricePeriodPriceTierResponse> PricePeriodPriceTiers { get; set; }

        [JsonProperty("depotPricePeriodPriceTiers", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.Collections.Generic.List<DepotPricePeriodPriceTierResponse> DepotPricePeriodPriceTiers { get; set; }

        [JsonProperty("submitted", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public bool Submitted { get; set; }

        [JsonProperty("notificationSent", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public bool NotificationSent { get; set; }

        public string ToJson()
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }

        public static PricePeriodResponse FromJson(string data)
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<PricePeriodResponse>(data);
        }
    }
}
