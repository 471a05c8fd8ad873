namespace Syvelia.Mobile.Core.Data {
    using System;
    using Newtonsoft.Json;
    
    
    /// <summary>
    /// SetPasswordCommandResponse
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "10.3.1.0 (Newtonsoft.Json v12.0.0.0)")]
    public class SetPasswordCommandResponse {
        [Newtonsoft.Json.JsonPropertyAttribute("messageId", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Guid MessageId { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("success", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool Success { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("username", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Username { get; set; }
    
        
        public string ToJson() {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }
        public static SetPasswordCommandResponse FromJson(string data) {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<SetPasswordCommandResponse>(data);
        }
    }
}
