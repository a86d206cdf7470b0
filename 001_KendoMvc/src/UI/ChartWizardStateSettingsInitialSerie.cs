using System;
using System.Collections.Generic;
using System.Linq;

using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Settings for one initial series. Labels and Stack are created in the constructor because
    /// Serialize calls ToJson and reads Enabled on them unguarded.
    /// </summary>
    public class ChartWizardStateSettingsInitialSerie: JsonObject
    {
        public ChartWizardStateSettingsInitialSerie()
        {
            Labels = new ChartWizardStateInitialSerieLabelsSettings();
            Stack = new ChartWizardStateInitialSerieStackSettings();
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
        public ChartWizardStateInitialSerieLabelsSettings Labels { get; set; }

        /// <summary>
        /// //// Configures stacking of series.
        /// </summary>
        public ChartWizardStateInitialSerieStackSettings Stack { get; set; }

        /// <summary>
        /// A non-empty StackValue takes priority over the Stack object and is written as a plain
        /// string under the same "stack" key.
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
            // Data is written only when it holds at least one item, so both null and an empty
            // array omit the key.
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

            // "stack" takes one of three shapes: the StackValue string, the Stack object's JSON,
            // or a bare true when Stack is enabled but has no other settings. When none applies
            // the key is left out.
            if (StackValue?.HasValue() == true)
            {
                json["stack"] = this.StackValue;
            }
            else
            {
                // Object settings win over the Enabled flag. For example, a Stack with a type set
                // becomes an object, while one with only Enabled = true becomes "stack": true.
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

            // Type is written through its Serialize extension rather than as the raw enum value.
            if (this.Type != null)
            {
                json["type"] = this.Type?.Serialize();
            }
        }
    }
}
