/*
 * Builds the category-axis title part of the wizard state, writing color, font and text only when
 * each string passes HasValue, so an unset title serializes to an empty dictionary.
 */
#nullable disable
namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;

    using Kendo.Mvc.Extensions;



    public class ChartWizardStateCategoryAxisTitleSettings<T> where T : class
    {
        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        public string Color { get; set; }

        public string Font { get; set; }

        public string Text { get; set; }

        public ChartWizard<T> ChartWizard { get; set; }

        /// <summary>
        /// Derived classes can override this to add or change keys; Serialize returns whatever it
        /// builds.
        /// </summary>
        protected virtual Dictionary<string, object> SerializeSettings()
        {
            var obj = new Dictionary<string, object>();

            if(Color.HasValue()) 
            {
                obj["color"] = Color;
            }

            if(Font.HasValue()) 
            {
                obj["font"] = Font;
            }

            if(Text.HasValue()) 
            {
                obj["text"] = Text;
            }

            return obj;
        }
    }
}
