/*
 * Gathers the defaults every diagram connection starts from and turns them into one dictionary for
 * the client. Each nested group is created with the object and cannot be replaced, so Serialize
 * uses them without null checks. Each group is converted to a dictionary and added only when it
 * holds something. Cap names and cap settings share the "startCap" and "endCap" keys, with a name
 * taking the place of the settings, and editing can collapse to a plain false.
 */
using System.Collections.Generic;
using System.Linq;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// The defaults every connection of the diagram starts from; only what is set is written.
    /// </summary>
    public class DiagramConnectionDefaultsSettings<TShapeModel, TConnectionModel> where TShapeModel : class where TConnectionModel : class
    {
        public DiagramConnectionDefaultsSettings()
        {
            // Stroke is the only group set in the constructor. Its setter is private, so like the
            // other groups it stays the same instance for the object's life.
            Stroke = new DiagramConnectionDefaultsStrokeSettings<TShapeModel, TConnectionModel>();
        }

        public string Type { get; set; }

        public string StartCap { get; set; }

        public string EndCap { get; set; }

        /// <summary>
        /// The editing options; Enabled false writes "editable": false.
        /// </summary>
        public DiagramConnectionDefaultsEditableSettings Editable { get; } = new DiagramConnectionDefaultsEditableSettings();

        public DiagramConnectionDefaultsStrokeSettings<TShapeModel, TConnectionModel> Stroke { get; private set; }

        public DiagramConnectionDefaultsHoverSettings Hover { get; } = new DiagramConnectionDefaultsHoverSettings();

        public DiagramConnectionDefaultsAccessibilitySettings<TShapeModel, TConnectionModel> Accessibility { get; } = new DiagramConnectionDefaultsAccessibilitySettings<TShapeModel, TConnectionModel>();

        public DiagramConnectionDefaultsStartCapSettings<TShapeModel, TConnectionModel> StartCapSettings { get; } = new DiagramConnectionDefaultsStartCapSettings<TShapeModel, TConnectionModel>();

        public DiagramConnectionDefaultsEndCapSettings EndCapSettings { get; } = new DiagramConnectionDefaultsEndCapSettings();

        public DiagramConnectionDefaultsSelectionSettings<TShapeModel, TConnectionModel> Selection { get; } = new DiagramConnectionDefaultsSelectionSettings<TShapeModel, TConnectionModel>();

        public DiagramConnectionDefaultsContentSettings Content { get; } = new DiagramConnectionDefaultsContentSettings();

        public Dictionary<string, object> Serialize()
        {
            var settings = new Dictionary<string, object>();

            if (Type.HasValue())
            {
                settings["type"] = Type;
            }
            if (StartCap.HasValue())
            {
                settings["startCap"] = StartCap;
            }
            if (EndCap.HasValue())
            {
                settings["endCap"] = EndCap;
            }
            // Editing is serialized before Enabled is checked. With Enabled false that result is
            // dropped and "editable": false is written, whatever options were set.
            var editable = Editable.ToJson();
            if (!Editable.Enabled)
            {
                settings["editable"] = false;
            }
            else if (editable.Any())
            {
                settings["editable"] = editable;
            }
            var stroke = Stroke.Serialize();
            if (stroke.Any())
            {
                settings["stroke"] = stroke;
            }
            var accessibilitySettings = Accessibility.Serialize();
            if (accessibilitySettings.Any())
            {
                settings["accessibility"] = accessibilitySettings;
            }
            // The name written above takes the key: with StartCap set, StartCapSettings is not
            // even serialized, so the key holds a string and is never overwritten with a
            // dictionary.
            if (!StartCap.HasValue())
            {
                var startCapSettings = StartCapSettings.Serialize();
                if (startCapSettings.Any())
                {
                    settings["startCap"] = startCapSettings;
                }
            }
            // The end cap follows the same rule as the start cap: its settings are written only
            // when no end cap name is set.
            if (!EndCap.HasValue())
            {
                var endCapSettings = EndCapSettings.ToJson();
                if (endCapSettings.Any())
                {
                    settings["endCap"] = endCapSettings;
                }
            }
            var selectionSettings = Selection.Serialize();
            if (selectionSettings.Any())
            {
                settings["selection"] = selectionSettings;
            }
            var contentSettings = Content.ToJson();
            if (contentSettings.Any())
            {
                settings["content"] = contentSettings;
            }
            var hoverSettings = Hover.ToJson();
            if (hoverSettings.Any())
            {
                settings["hover"] = hoverSettings;
            }
            return settings;
        }
    }
}
