using System;
using Newtonsoft.Json;

namespace Syvelia.Mobile.Core.Data
{
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.3.1.0 (Newtonsoft.Json v12.0.0.0)")]
    public class ApplictonDocumentQueryResponse 
    {
        [JsonProperty("messageId", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public System.Guid MessageId { get; set; }
        
        [JsonProperty("url", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Url { get; set; }
        
        [JsonProperty("size", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public long Size { get; set; }
        
        [JsonProperty("fileName", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string FileName { get; set; }
        
        [JsonProperty("sizeInBytes", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public int SizeInBytes { get; set; }
        
        [JsonProperty("base64", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Base64 { get; set; }
        

        
        public string ToJson() {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }
        
        public static ApplictonDocumentQueryResponse FromJson(string data)
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<ApplictonDocumentQueryResponse>(data);
        }

    }

}
