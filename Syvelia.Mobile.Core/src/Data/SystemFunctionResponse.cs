namespace Syvelia.Mobile.Core.Data {
    using Newtonsoft.Json;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "10.3.1.0 (Newtonsoft.Json v12.0.0.0)")]
    public class SystemFunctionResponse {
        [Newtonsoft.Json.JsonPropertyAttribute("id", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public int Id { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("name", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Name { get; set; }
    
        /// <returns>A JSON representation of the <see cref="T:Syvelia.Mobile.Core.Data.SystemFunctionResponse" /> object.</returns>
        public string ToJson() {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }
        
        /// <param name="data">The JSON string.</param>
        /// <returns>The deserialized <see cref="T:Syvelia.Mobile.Core.Data.SystemFunctionResponse" /> object.</returns>
        public static SystemFunctionResponse FromJson(string data) {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<SystemFunctionResponse>(data);
        }
    }
}
