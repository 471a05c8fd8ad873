using System.Collections.Generic;
using Newtonsoft.Json;

namespace Syvelia.Mobile.Core.Data
{
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.3.1.0 (Newtonsoft.Json v12.0.0.0)")]
    public class BulkUserAddRequest 
    {
        [JsonProperty("userRequest", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public List<AddUserRequest> UserRequest { get; set; }
        

        
        public string ToJson() {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }
        
        public static BulkUserAddRequest FromJson(string data)
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<BulkUserAddRequest>(data);
        }

    }

}
