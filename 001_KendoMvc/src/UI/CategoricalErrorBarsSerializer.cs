/*
 * Serializes error bars for categorical charts. It takes the base error-bar settings dictionary
 * and adds a "value" entry only when Value is set, so an unset value is left out.
 */
using System.Collections.Generic;

namespace Kendo.Mvc.UI
{
    internal class CategoricalErrorBarsSerializer : ErrorBarsSerializerBase<CategoricalErrorBars>
    {
        public CategoricalErrorBarsSerializer(CategoricalErrorBars errorBars) : base(errorBars)
        {
        }

        public override IDictionary<string, object> Serialize()
        {
            var settings = base.Serialize();

            if (this.errorBars.Value != null)
            {
                settings["value"] = this.errorBars.Value;
            }

            return settings;
        }
    }
}
