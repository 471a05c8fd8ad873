namespace Syvelia.Mobile.Core.Data
{
    using System;

    using Newtonsoft.Json;

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.3.1.0 (Newtonsoft.Json v12.0.0.0)")]
    public class ApiDepotByCodeQueryResponse
    {
        [Newtonsoft.Json.JsonPropertyAttribute("messageId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Guid MessageId { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("result", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public ApiCustomerDepotResponse Result { get; set; }

        public string ToJson() {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }

        public static ApiDepotByCodeQueryResponse FromJson(string data)
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<ApiDepotByCodeQueryResponse>(data);
        }
    }

}
