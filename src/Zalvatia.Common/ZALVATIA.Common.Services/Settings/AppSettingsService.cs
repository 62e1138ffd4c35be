/*
 * Reads a settings object of type T from a JSON file with Json.NET, falling back to a freshly
 * created T when anything fails.
 */
using ZALVATIA.Common.Shared.Models.Settings.Interfaces;
using Newtonsoft.Json;
using System;
using System.IO;

namespace ZALVATIA.Common.Services.Settings
{
    public class AppSettingsService<T> where T : IAppSettings
    {
        public static T LoadFromFile(string filename)
        {
            T data = default(T);

            try
            {
                // Read from File
                using (StreamReader sr = new StreamReader(filename))
                {
                    string jsonData = sr.ReadToEnd();
                    data = JsonConvert.DeserializeObject<T>(jsonData);
                }
            }
            catch (Exception)
            {
                // Any exception, such as a missing file or invalid JSON, yields a new T created by
                // reflection from its full type name.
                data = (T)typeof(T).Assembly.CreateInstance(typeof(T).FullName);
            }

            return data;
        }
    }
}
