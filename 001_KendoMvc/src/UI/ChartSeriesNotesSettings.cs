using System.Collections.Generic;
using System.Linq;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Represents the JSON settings for Notes.
    /// </summary>
    public class ChartSeriesNotesSettings<T> where T : class
    {
        /// <summary>
        /// Serializes the settings into a Dictionary optimized to be parsed to JSON.
        /// </summary>
        /// <returns>A Dictionary optimized to be parsed to JSON</returns>
        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        /// <summary>
        /// Sets the configuration of the Note.
        /// The default appearance of notes is an upward-pointing arrow shape on
        /// top of the chart. If not set, the theme defaults will be used to
        /// style notes.
        /// </summary>
        public ChartSeriesNotesIconSettings<T> Icon { get; } = new ChartSeriesNotesIconSettings<T>();

        /// <summary>
        /// Sets a configuration object that defines the note label.
        /// </summary>
        public ChartSeriesNotesLabelSettings<T> Label { get; } = new ChartSeriesNotesLabelSettings<T>();

        /// <summary>
        /// Sets a configuration object that defines the note line.
        /// </summary>
        public ChartSeriesNotesLineSettings<T> Line { get; } = new ChartSeriesNotesLineSettings<T>();

        /// <summary>
        /// Sets a JavaScript function that will be evaluated to
        /// visualize the note.
        /// </summary>
        public ClientHandlerDescriptor Visual
        {
            get;
            set;
        }

        /// <summary>
        /// Defines the note position, relative to the notes target
        /// point.
        /// </summary>
        public ChartNotePosition? Position
        {
            get;
            set;
        }

        public Chart<T> Chart
        {
            get;
            set;
        }

        /// <summary>
        /// Each child settings object is serialized and nested only when it produced at least one
        /// option, so untouched icon, label or line settings add no key. The children come from
        /// read-only initializers and are never null.
        /// </summary>
        protected virtual Dictionary<string, object> SerializeSettings()
        {
            var result = new Dictionary<string, object>();
            var icon = Icon.Serialize();
            if (icon.Any())
            {
                result["icon"] = icon;
            }
            // Serializing the label reads the label's own Chart when its TemplateId is set, so
            // that Chart must be assigned first.
            var label = Label.Serialize();
            if (label.Any())
            {
                result["label"] = label;
            }
            var line = Line.Serialize();
            if (line.Any())
            {
                result["line"] = line;
            }
            // Visual is written only when HasValue() reports a handler. A null Visual adds no key.
            if (Visual?.HasValue() ?? false)
            {
                result["visual"] = Visual;
            }
            // Position is converted by Serialize() into its client value.
            if (Position.HasValue)
            {
                result["position"] = Position.Serialize();
            }
            return result;
        }
    }
}
