namespace Syvelia.Mobile.Core.Data {
    using System;
    using System.Collections.Generic;
    using Newtonsoft.Json;
    
    
    /// <summary>
    /// SuppliersQueryResponse
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "10.3.1.0 (Newtonsoft.Json v12.0.0.0)")]
    public class SuppliersQueryResponse {
        [Newtonsoft.Json.JsonPropertyAttribute("messageId", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Guid MessageId { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("result", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.List<SuppliersResponse> Result { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("count", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public int Count { get; set; }
    
        /// <returns>A JSON representation of the <see cref="T:Syvelia.Mobile.Core.Data.SuppliersQueryResponse" /> object.</returns>
        public string ToJson() {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }
        
        /// <param name="data">The JSON string.</param>
        /// <returns>The deserialized <see cref="T:Syvelia.Mobile.Core.Data.SuppliersQueryResponse" /> object.</returns>
        public static SuppliersQueryResponse FromJson(string data) {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<SuppliersQueryResponse>(data);
        }
    }
}
