namespace Syvelia.Mobile.Core.Data
{
    using System = global::System;

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.3.1.0 (Newtonsoft.Json v12.0.0.0)")]
    public class OrderReportListResponse 
    {
        [Newtonsoft.Json.JsonPropertyAttribute("report", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.List<OrderReportResponse> Report { get; set; }
    
        public string ToJson() 
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }

        public static OrderReportListResponse FromJson(string data)
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<OrderReportListResponse>(data);
        }
    }
}
