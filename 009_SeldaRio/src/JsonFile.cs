/*
 * Static helpers that write any object as indented camel-case JSON and read it back, returning
 * false instead of throwing when anything fails.
 */
using System;

using System.IO;

using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace SeldaRio
{
    public class JsonFile
    {
        public static bool Save<T>(string path, T data)
        {
            try
            {
                JsonSerializerSettings jss;

                jss = new JsonSerializerSettings
                {
                    ContractResolver = new CamelCasePropertyNamesContractResolver()
                };
                string json = JsonConvert.SerializeObject(data, Formatting.Indented, jss);
                // The whole file is replaced with the new JSON text.
                File.WriteAllText(path, json);
            }
            catch (Exception)
            {
                // Any failure while serialising or writing returns false.
                return false;
            }
            return true;
        }

        public static bool Load<T>(string path, ref T data)
        {
            try
            {
                string json = File.ReadAllText(path);

                // Reading uses no camel-case resolver; Json.NET matches property names without
                // regard to case by default, so files written by Save load back.
                data = JsonConvert.DeserializeObject<T>(json);
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }
    }
}
