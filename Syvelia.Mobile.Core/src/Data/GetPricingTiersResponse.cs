using System;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Net.Http;
using System.Net.Http.Headers;

#pragma warning disable 1591
#pragma warning disable 8073
#pragma warning disable 3016
#pragma warning disable 8603

namespace Syvelia.Mobile.Core.Data
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "10.3.1.0 (Newtonsoft.Json v12.0.0.0)")]
    public class GetPricingTiersResponse 
    {
        [JsonProperty("pricingTierId", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public int PricingTierId { get; set; }

        [JsonProperty("displayName", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string DisplayName { get; set; }

        [JsonProperty("statusId", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? StatusId { get; set; }

        [JsonProperty("priceAdjustmentUomId", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? PriceAdjustmentUomId { get; set; }

        [JsonProperty("priceAdjustmentValue", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public double? PriceAdjustmentValue { get; set; }

        [JsonProperty("primaryCurrencyUomId", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? PrimaryCurrencyUomId { get; set; }

        [JsonProperty("secondaryCurrencyUomId", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? SecondaryCurrencyUomId { get; set; }

        [JsonProperty("sortOrder", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public int SortOrder { get; set; }

        [JsonProperty("fromDate", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public DateTime FromDate { get; set; }

        [JsonProperty("thruDate", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public DateTime? ThruDate { get; set; }

        [JsonProperty("dateCreated", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public DateTime DateCreated { get; set; }

        [JsonProperty("dateModified", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public DateTime DateModified { get; set; }

        [JsonProperty("createdById", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public int CreatedById { get; set; }

        [JsonProperty("modifiedById", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public int ModifiedById { get; set; }

        [JsonProperty("primaryCurrency", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string PrimaryCurrency { get; set; }

        [JsonProperty("secondaryCurrency", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string SecondaryCurrency { get; set; }

        [JsonProperty("priceAdjustmentUom", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string PriceAdjustmentUom { get; set; }

        [JsonProperty("status", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Status { get; set; }

        [JsonProperty("primaryTierDiscount", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public double PrimaryTierDiscount { get; set; }

        [JsonProperty("secondaryTierDiscount", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public double SecondaryTierDiscount { get; set; }

        [JsonProperty("isDefault", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public bool IsDefault { get; set; }

        [JsonProperty("latestUsdRate", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public double LatestUsdRate { get; set; }


        public string ToJson() 
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }

        public static GetPricingTiersResponse FromJson(string data) 
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<GetPricingTiersResponse>(data);
        }
    }
}
