/*
 * Assembles the x-axis note configuration from its position, visual handler and three child
 * settings objects: icon, label and line. Each child is serialized first. Its dictionary is nested
 * under its key only when it contains something, so unconfigured parts produce no empty objects.
 * Visual is stored as the descriptor object itself. Position goes through its enum Serialize()
 * extension.
 */
using System.Collections.Generic;
using System.Linq;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.UI;
using Kendo.Mvc.Infrastructure;

namespace Kendo.Mvc.UI
{
     /// <summary>
     /// Represents the settings for configuring <see cref="ChartXAxisNotesSettings{T}"/>.
     /// </summary>
    public class ChartXAxisNotesSettings<T> where T : class
    {
        /// <summary>
        /// Serializes the settings.
        /// </summary>
        /// <returns>The serialized settings.</returns>
        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        public ChartNotePosition? Position { get; set; }

        public ClientHandlerDescriptor Visual { get; set; }

        public Chart<T> Chart
        {
            get;
            set;
        }

        protected virtual Dictionary<string, object> SerializeSettings()
        {
            var result = new Dictionary<string, object>();

            if (Position.HasValue)
            {
                result["position"] = this.Position.Serialize();
            }

            // Icon, Label and Line are created with this object and are get-only, so these calls
            // never hit a null child.
            var icon = Icon.Serialize();
            if (icon.Any())
            {
                result["icon"] = icon;
            }

            var label = Label.Serialize();
            // Label serialization may read the label's own Chart; this parent does not assign it.
            if (label.Any())
            {
                result["label"] = label;
            }

            var line = Line.Serialize();
            if (line.Any())
            {
                result["line"] = line;
            }

            // The null check comes first, so HasValue() is called only on an existing descriptor.
            if ((Visual != null) && Visual.HasValue())
            {
                // The descriptor itself is stored, not a string.
                result["visual"] = this.Visual;
            }

            return result;
        }
        /// <summary>
        /// Fixed child settings objects. Configure them through their properties; they cannot be
        /// replaced.
        /// </summary>
        public ChartXAxisNotesIconSettings<T> Icon { get; } = new ChartXAxisNotesIconSettings<T>();
        public ChartXAxisNotesLabelSettings<T> Label { get; } = new ChartXAxisNotesLabelSettings<T>();
        public ChartXAxisNotesLineSettings<T> Line { get; } = new ChartXAxisNotesLineSettings<T>();
    }
}
