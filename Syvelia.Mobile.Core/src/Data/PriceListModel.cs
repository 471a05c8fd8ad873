using System;
using System.Collections.Generic;

using Newtonsoft.Json;


namespace Syvelia.Mobile.Core.Data
{
    /// <summary>
    /// Price 
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.3.1.0 (Newtonsoft.Json v12.0.0.0)")]
    public class PriceListModel
    {
        [JsonProperty("depotId", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public int DepotId { get; set; }

        [JsonProperty("priceId", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public int PriceId { get; set; }

        [JsonProperty("depotDisplay", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string DepotDisplay { get; set; }

        [JsonProperty("statusId", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public int StatusId { get; set; }

        [JsonProperty("supplierId", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public int SupplierId { get; set; }

        [JsonProperty("countryId", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public int CountryId { get; set; }

        [JsonProperty("countryName", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string CountryName { get; set; }

        [JsonProperty("modifiedDate", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.DateTime? ModifiedDate { get; set; }

        [JsonProperty("foreignCostCurrencyUomId", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public int ForeignCostCurrencyUomId { get; set; }

        [JsonProperty("foreignCostValue", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public double ForeignCostValue { get; set; }

        [JsonProperty("oldForeignCostValue", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public double OldForeignCostValue { get; set; }

        [JsonProperty("zarCostValue", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public double ZarCostValue { get; set; }

        [JsonProperty("localZARCostValue", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public double LocalZARCostValue { get; set; }

        [JsonProperty("localZARCostFromDaillyRateValue", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public double LocalZARCostFromDaillyRateValue { get; set; }

        [JsonProperty("marginUomId", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public int MarginUomId { get; set; }

        [JsonProperty("marginValue", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public double MarginValue { get; set; }

        [JsonProperty("priceRebateUomId", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public int PriceRebateUomId { get; set; }

        [JsonProperty("priceRebateValue", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public double PriceRebateValue { get; set; }

        [JsonProperty("currentForeignRate", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public double CurrentForeignRate { get; set; }

        [JsonProperty("latestRate", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public double LatestRate { get; set; }

        [JsonProperty("latestUsd", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public double LatestUsd { get; set; }

        [JsonProperty("fromDate", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.DateTime? FromDate { get; set; }

        [JsonProperty("tierValues", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string TierValues { get; set; }

        [JsonProperty("oldCurrencyRate", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public double? OldCurrencyRate { get; set; }

        [JsonProperty("hasFuturePrice", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public bool HasFuturePrice { get; set; }

        [JsonProperty("hasSavedPrice", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public bool HasSavedPrice { get; set; }

        [JsonProperty("hasFuturePriceCount", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? HasFuturePriceCount { get; set; }

        [JsonProperty("hasSavedPriceCount", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? HasSavedPriceCount { get; set; }

        [JsonProperty("tierPrices", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.Collections.Generic.List<PriceModel> TierPrices { get; set; }

        public string ToJson()
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }

        public static PriceListModel FromJson(string data)
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<PriceListModel>(data);
        }
    }
}
