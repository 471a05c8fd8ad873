namespace Syvelia.Mobile.Core.Data
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;
    
#pragma warning disable // Disable all warnings

    /// <summary>CurrencyAverageRate</summary>
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.3.1.0 (Newtonsoft.Json v12.0.0.0)")]
    public partial class CurrencyAverageRate
    {
        [Newtonsoft.Json.JsonProperty("unitOfMeasureId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public int UnitOfMeasureId { get; set; }

        [Newtonsoft.Json.JsonProperty("currentRateId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public int CurrentRateId { get; set; }

        [Newtonsoft.Json.JsonProperty("currencyCode", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string CurrencyCode { get; set; }

        [Newtonsoft.Json.JsonProperty("currencyName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string CurrencyName { get; set; }

        [Newtonsoft.Json.JsonProperty("latestRate", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public double LatestRate { get; set; }

        [Newtonsoft.Json.JsonProperty("averageRate", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public double AverageRate { get; set; }

        [Newtonsoft.Json.JsonProperty("currentRate", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public double CurrentRate { get; set; }

        [Newtonsoft.Json.JsonProperty("currentRateStatus", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string CurrentRateStatus { get; set; }

        [Newtonsoft.Json.JsonProperty("currentRateStatusId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? CurrentRateStatusId { get; set; }

        [Newtonsoft.Json.JsonProperty("premiumUomId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public int PremiumUomId { get; set; }

        [Newtonsoft.Json.JsonProperty("premiumMultiplier", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public double PremiumMultiplier { get; set; }

        [Newtonsoft.Json.JsonProperty("updatedRate", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public double UpdatedRate { get; set; }

        [Newtonsoft.Json.JsonProperty("effectiveDate", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public System.DateTime EffectiveDate { get; set; }

        [Newtonsoft.Json.JsonProperty("lastupdated", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public System.DateTime Lastupdated { get; set; }

        [Newtonsoft.Json.JsonProperty("premiumCalculatedValue", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public double PremiumCalculatedValue { get; set; }

        [Newtonsoft.Json.JsonProperty("futureRateCount", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public int FutureRateCount { get; set; }

        [Newtonsoft.Json.JsonProperty("hasSavedRate", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public int HasSavedRate { get; set; }


        public string ToJson() 
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }

        public static CurrencyAverageRate FromJson(string data)
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<CurrencyAverageRate>(data);
        }
    
    }
}
