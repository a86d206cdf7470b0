namespace Kendo.Mvc.Infrastructure
{
    using System.Collections.Generic;
    using System.Text;
    using Newtonsoft.Json;

    /// <summary>
    /// Writes one kendo.setScriptKey call per key; with no keys it writes nothing.
    /// </summary>
    public class LicensingScriptInitializer : ILicensingInitializer
    {
        public string Initialize(IEnumerable<string> scriptKeys)
        {
            var script = new StringBuilder();

            foreach (var key in scriptKeys)
            {
                script.Append("if(kendo.setScriptKey){kendo.setScriptKey(")
                      .Append(JsonConvert.ToString(key))
                      .Append(");}");
            }

            return script.ToString();
        }
    }
}
