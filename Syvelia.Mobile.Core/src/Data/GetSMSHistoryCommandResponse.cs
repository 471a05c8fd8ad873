using System;
using System.Collections.Generic;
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
    /// <summary>
    /// This class is the response of the SMS that send to users as a customer 
    /// </summary>
    /// <returns>
    /// return as a list the SMS texts that sent to the users
    /// </returns>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "10.3.1.0 (Newtonsoft.Json v12.0.0.0)")]
    public class GetSMSHistoryCommandResponse 
    {
        [JsonProperty("messageId", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public System.Guid MessageId { get; set; }

        [JsonProperty("success", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public bool Success { get; set; }

        [JsonProperty("smsResult", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.Collections.Generic.List<SMSResponse> SmsResult { get; set; }

        public string ToJson() 
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }

        public static GetSMSHistoryCommandResponse FromJson(string data) 
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<GetSMSHistoryCommandResponse>(data);
        }
    }
}
