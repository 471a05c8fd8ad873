// Stand-in storage for SecureStorage and Preferences: a JSON object of string values in a file of the
// host's data folder, read and written on each call.
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;

namespace Xamarin.Essentials
{
    class KeyValueFile
    {
        readonly string _fileName;
        readonly object _gate = new object();

        public KeyValueFile(string fileName)
        {
            _fileName = fileName;
        }

        string FilePath => Path.Combine(HostPlatform.DataFolder, _fileName);

        public string Get(string key)
        {
            lock (_gate)
                return Read().TryGetValue(key, out var value) ? value : null;
        }

        public void Set(string key, string value)
        {
            lock (_gate)
            {
                var values = Read();
                values[key] = value;
                Write(values);
            }
        }

        public bool Remove(string key)
        {
            lock (_gate)
            {
                var values = Read();
                if (!values.Remove(key))
                    return false;
                Write(values);
                return true;
            }
        }

        Dictionary<string, string> Read()
        {
            return File.Exists(FilePath)
                ? JsonConvert.DeserializeObject<Dictionary<string, string>>(File.ReadAllText(FilePath))
                : new Dictionary<string, string>();
        }

        void Write(Dictionary<string, string> values)
        {
            Directory.CreateDirectory(HostPlatform.DataFolder);
            File.WriteAllText(FilePath, JsonConvert.SerializeObject(values, Formatting.Indented));
        }
    }
}
