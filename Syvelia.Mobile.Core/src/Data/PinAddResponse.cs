using Newtonsoft.Json;

namespace Syvelia.Mobile.Core.Data
{
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.3.1.0 (Newtonsoft.Json v12.0.0.0)")]
    public class PinAddResponse
    {

        public string ToJson()
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }

        public static PinAddResponse FromJson(string data)
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<PinAddResponse>(data);
        }
    }

}
