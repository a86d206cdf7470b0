/*
 * Produces the stack part of a series' state; the result holds a type entry only when Type has a
 * value, and is empty otherwise.
 */
#nullable disable
namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;

    using Kendo.Mvc.Extensions;



    public class ChartWizardStateSeriesStackSettings<T> where T : class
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

            // Type is nullable, so an unset stack type is left out instead of sending a default
            // enum member.
            if(Type.HasValue) 
            {
                obj["type"] = Type.Serialize();
            }

            return obj;
        }
    }
}
