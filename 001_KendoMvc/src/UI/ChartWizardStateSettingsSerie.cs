using System;
using System.Collections.Generic;
using System.Linq;

using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Settings for one series in the wizard state. Labels and Stack are created up front because
    /// Serialize uses them without null checks.
    /// </summary>
    public class ChartWizardStateSettingsSerie : JsonObject
    {
        public ChartWizardStateSettingsSerie()
        {
            Labels = new ChartWizardStateSerieLabelsSettings();
            Stack = new ChartWizardStateSerieStackSettings();
        }

        /// <summary>
        /// //// The array of series objects or values.
        /// </summary>
        public object[] Data { get; set; }

        /// <summary>
        /// //// The name of the data item field which specifies the category.
        /// </summary>
        public string CategoryField { get; set; }

        /// <summary>
        /// //// The series name. Used for the default tooltip template and the legend item labels.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// //// The color of the series. Can be set to any valid CSS color string including HEX and RGB, or an array of colors.
        /// </summary>
        public string Color { get; set; }

        /// <summary>
        /// //// The field of the data item which provides the series value.
        /// </summary>
        public string Field { get; set; }

        /// <summary>
        /// //// Configures the series labels which display point values.
        /// </summary>
        public ChartWizardStateSerieLabelsSettings Labels { get; set; }

        /// <summary>
        /// //// Configures stacking of series.
        /// </summary>
        public ChartWizardStateSerieStackSettings Stack { get; set; }

        /// <summary>
        /// When non-empty, this string is written as "stack" in place of anything built from Stack.
        /// </summary>
        internal string StackValue { get; set; }

        /// <summary>
        /// //// The width of the line in pixels.
        /// </summary>
        public double? Width { get; set; }

        public ChartWizardSeriesType? Type { get; set; }

        public string Title { get; internal set; }
        public string Format { get; internal set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            // Null and empty arrays are both treated as unset, so "data" appears only when there
            // are items.
            if (Data?.Any() == true)
            {
                json["data"] = this.Data;
            }

            if (CategoryField.HasValue())
            {
                json["categoryField"] = this.CategoryField;
            }

            if (Name.HasValue())
            {
                json["name"] = this.Name;
            }

            if (Color.HasValue())
            {
                json["color"] = this.Color;
            }

            if (Field.HasValue())
            {
                json["field"] = this.Field;
            }

            var labelsJson = Labels.ToJson();
            if (labelsJson.Any())
            {
                json["labels"] = labelsJson;
            }

            // The stack precedence is StackValue string first, then the Stack object's JSON, then
            // a plain true if only Enabled is set; otherwise "stack" is omitted.
            if (StackValue?.HasValue() == true)
            {
                json["stack"] = this.StackValue;
            }
            else
            {
                // A Stack that yields keys is written as an object, so Enabled = true together
                // with a type never collapses to the bare boolean.
                var stackJson = Stack.ToJson();
                if (stackJson.Any())
                {
                    json["stack"] = stackJson;
                }
                else if (Stack.Enabled)
                {
                    json["stack"] = Stack.Enabled;
                }
            }

            if (this.Width != null)
            {
                json["width"] = this.Width;
            }

            // Type goes through Serialize, so the JSON carries its serialized form rather than the
            // enum name.
            if (this.Type != null)
            {
                json["type"] = this.Type?.Serialize();
            }
        }
    }
}
