namespace Syvelia.Mobile.Core.Data {
    using Newtonsoft.Json;
    
    
    /// <summary>
    /// Sort
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "10.3.1.0 (Newtonsoft.Json v12.0.0.0)")]
    public class Sort {
        /// <summary>
        /// Gets or sets the name of the sort operation.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("name", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Name { get; set; }
        
        /// <summary>
        /// Gets or sets the direction of ordering for the sort operation.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("direction", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Direction { get; set; }
    
        /// <returns>A JSON representation of the <see cref="T:Syvelia.Mobile.Core.Data.Sort" /> object.</returns>
        public string ToJson() {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }
        
        /// <param name="data">The JSON string.</param>
        /// <returns>The deserialized <see cref="T:Syvelia.Mobile.Core.Data.Sort" /> object.</returns>
        public static Sort FromJson(string data) {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<Sort>(data);
        }
    }
}
