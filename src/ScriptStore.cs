using System;
using System.IO;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace App
{
    /// <summary>
    /// The saved action list: Save writes Data to groups.json in the App folder under the user's
    /// application-data folder.
    /// </summary>
    public static class ScriptStore
    {
        public static JObject Data { get; set; } = new JObject();

        public static void Save()
        {
            string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "App");
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, "groups.json"), Data.ToString(Formatting.Indented));
        }
    }
}
