/*
 * Checks that data assigned to ScriptStore survives Save by reading the expected file back and
 * comparing the two JSON trees.
 */
using System;
using System.IO;
using Newtonsoft.Json.Linq;
using Xunit;

namespace App.Tests
{
    public class ScriptStoreTests
    {
        [Fact]
        public void SaveWritesDataThatReadsBackEqual()
        {
            // A fresh GUID name makes each run's content unique, so a file left by an earlier run
            // cannot pass the comparison.
            JObject data = new JObject { ["1"] = new JObject { ["name"] = Guid.NewGuid().ToString(), ["steps"] = new JArray(new JObject { ["x"] = "10" }) } };
            ScriptStore.Data = data;

            ScriptStore.Save();

            string path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "App", "groups.json");
            Assert.True(JToken.DeepEquals(data, JObject.Parse(File.ReadAllText(path))));
        }
    }
}
