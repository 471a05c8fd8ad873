using Newtonsoft.Json;

namespace Syvelia.Mobile.Core.Data
{
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.3.1.0 (Newtonsoft.Json v12.0.0.0)")]
    public class BulkUserResponse 
    {
        [JsonProperty("row", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public int Row { get; set; }
        
        [JsonProperty("name", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Name { get; set; }
        
        [JsonProperty("surname", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Surname { get; set; }
        
        [JsonProperty("telNumber", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string TelNumber { get; set; }
        
        [JsonProperty("cellNumber", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string CellNumber { get; set; }
        
        [JsonProperty("email", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Email { get; set; }
        
        [JsonProperty("username", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Username { get; set; }
        
        [JsonProperty("userTypeId", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public int UserTypeId { get; set; }
        
        [JsonProperty("customerId", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? CustomerId { get; set; }
        
        [JsonProperty("depotId", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? DepotId { get; set; }
        
        [JsonProperty("categoryId", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public int CategoryId { get; set; }
        
        [JsonProperty("createdByUserId", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public int CreatedByUserId { get; set; }
        
        [JsonProperty("idNumber", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string IdNumber { get; set; }
        
        [JsonProperty("employeeNumber", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string EmployeeNumber { get; set; }
        
        [JsonProperty("isDuplicateId", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? IsDuplicateId { get; set; }
        
        [JsonProperty("isDuplicateUsername", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? IsDuplicateUsername { get; set; }
        

        
        public string ToJson() {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }
        
        public static BulkUserResponse FromJson(string data)
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<BulkUserResponse>(data);
        }

    }

}
