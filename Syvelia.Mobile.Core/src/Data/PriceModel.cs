using System;

using Newtonsoft.Json;


namespace Syvelia.Mobile.Core.Data
{
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.3.1.0 (Newtonsoft.Json v12.0.0.0)")]
    public class PriceModel
    {
        [JsonProperty("priceId", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public int PriceId { get; set; }

        [JsonProperty("priceStatusId", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public int PriceStatusId { get; set; }

        [JsonProperty("priceTierId", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public int PriceTierId { get; set; }

        [JsonProperty("priceTierPrimaryCurrencyUomId", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public int PriceTierPrimaryCurrencyUomId { get; set; }

        [JsonProperty("priceTierSecondaryCurrencyUomId", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public int PriceTierSecondaryCurrencyUomId { get; set; }

        [JsonProperty("priceAdjustmentValue", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public double PriceAdjustmentValue { get; set; }

        [JsonProperty("priceAdjustmentUomId", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public double PriceAdjustmentUomId { get; set; }

        [JsonProperty("primaryPriceCurrencyId", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public int PrimaryPriceCurrencyId { get; set; }

        [JsonProperty("primaryPriceValue", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public double PrimaryPriceValue { get; set; }

        [JsonProperty("secondaryPriceCurrencyId", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public int SecondaryPriceCurrencyId { get; set; }

        [JsonProperty("secondaryPriceValue", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public double SecondaryPriceValue { get; set; }

        [JsonProperty("foreignCostValue", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public double ForeignCostValue { get; set; }

        [JsonProperty("primaryTierDiscountValue", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public double PrimaryTierDiscountValue { get; set; }

        [JsonProperty("secondaryTierDiscountValue", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public double SecondaryTierDiscountValue { get; set; }

        [JsonProperty("foreignCostCurrencyUomId", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public int ForeignCostCurrencyUomId { get; set; }

        [JsonProperty("zarCostValue", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public double ZarCostValue { get; set; }

        [JsonProperty("depotId", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public int DepotId { get; set; }

        [JsonProperty("marginUomId", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public int MarginUomId { get; set; }

        [JsonProperty("marginValue", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public double MarginValue { get; set; }

        [JsonProperty("priceRebateUomId", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public int PriceRebateUomId { get; set; }

        [JsonProperty("priceRebateValue", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public double PriceRebateValue { get; set; }

        [JsonProperty("fromDate", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public System.DateTime FromDate { get; set; }

        [JsonProperty("thruDate", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.DateTime? ThruDate { get; set; }

        [JsonProperty("modifiedDate", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.DateTime? ModifiedDate { get; set; }

        [JsonProperty("currencyRate", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public double? CurrencyRate { get; set; }

        public string ToJson()
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }

        public static PriceModel FromJson(string data)
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<PriceModel>(data);
        }
    }
}
