/*
 * Produces the stack part of an initial series' state, which holds only a type entry and only when
 * Type is set.
 */
#nullable disable
namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;

    using Kendo.Mvc.Extensions;



    public class ChartWizardStateInitialSeriesStackSettings<T> where T : class
    {
        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        public ChartStackType? Type { get; set; }

        public bool? Enabled { get; set; }

        public ChartWizard<T> ChartWizard { get; set; }

        protected virtual Dictionary<string, object> SerializeSettings()
        {
            var obj = new Dictionary<string, object>();

            if(Type.HasValue) 
            {
                // The enum goes through its Serialize extension, so the dictionary holds what that
                // returns rather than the enum value itself.
                obj["type"] = Type.Serialize();
            }

            return obj;
        }
    }
}
