namespace Syvelia.Mobile.Core.Data {
    using System;
    using System.ComponentModel.DataAnnotations;
    using Newtonsoft.Json;
    
    
    /// <summary>
    /// SetPasswordRequest
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "10.3.1.0 (Newtonsoft.Json v12.0.0.0)")]
    public class SetPasswordRequest {
        [Newtonsoft.Json.JsonPropertyAttribute("token", Required=Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public System.Guid Token { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("password", Required=Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        public string Password { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("passwordConfirm", Required=Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        public string PasswordConfirm { get; set; }
    
        
        public string ToJson() {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }
        public static SetPasswordRequest FromJson(string data) {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<SetPasswordRequest>(data);
        }
    }
}
