namespace Syvelia.Mobile.Core.Data {
    using Newtonsoft.Json;
    
    
    /// <summary>
    /// SubmitPricingResponse
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "10.3.1.0 (Newtonsoft.Json v12.0.0.0)")]
    public class SubmitPricingResponse {
        /// <returns>A JSON representation of the <see cref="T:Syvelia.Mobile.Core.Data.SubmitPricingResponse" /> object.</returns>
        public string ToJson() {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }
        
        /// <param name="data">The JSON string.</param>
        /// <returns>The deserialized <see cref="T:Syvelia.Mobile.Core.Data.SubmitPricingResponse" /> object.</returns>
        public static SubmitPricingResponse FromJson(string data) {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<SubmitPricingResponse>(data);
        }
    }
}
