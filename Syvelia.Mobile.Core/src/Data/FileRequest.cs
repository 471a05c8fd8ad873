using System;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Net.Http;
using System.Net.Http.Headers;

#pragma warning disable 1591
#pragma warning disable 8073
#pragma warning disable 3016
#pragma warning disable 8603

namespace Syvelia.Mobile.Core.Data
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "10.3.1.0 (Newtonsoft.Json v12.0.0.0)")]
    public class FileRequest 
    {
        [JsonProperty("name", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Name { get; set; }
    
        [JsonProperty("base64", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Base64 { get; set; }
    
        [JsonProperty("documentType", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public int DocumentType { get; set; }

        [JsonProperty("isFront", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? IsFront { get; set; }
    
        [JsonProperty("isBack", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? IsBack { get; set; }
    
        [JsonProperty("expiryDate", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public DateTime? ExpiryDate { get; set; }


        public string ToJson() 
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }

        public static FileRequest FromJson(string data) 
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<FileRequest>(data);
        }
    }
}
