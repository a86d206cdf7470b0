/*
 * Holds the options every shape of the diagram starts from and turns them into one dictionary for
 * the client. Plain values are written when set; each nested settings object is always present,
 * serialized in turn and added only when its dictionary is not empty. Editable has two sources, a
 * flag and an options object, and Serialize merges them into a single editable key. Connectors is
 * written as a list of dictionaries.
 */
using System.Collections.Generic;
using System.Linq;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// The defaults every shape of the diagram starts from; only what is set is written.
    /// </summary>
    public class DiagramShapeDefaultsSettings<TShapeModel, TConnectionModel> where TShapeModel : class where TConnectionModel : class
    {
        /// <summary>
        /// Fill and Stroke are created here and have private setters, so Serialize reads them
        /// without a null check.
        /// </summary>
        public DiagramShapeDefaultsSettings()
        {
            Fill = new DiagramShapeDefaultsFillSettings<TShapeModel, TConnectionModel>();
            Stroke = new DiagramShapeDefaultsStrokeSettings<TShapeModel, TConnectionModel>();
        }

        public string Type { get; set; }

        public double? Width { get; set; }

        public double? Height { get; set; }

        public bool? Editable { get; set; }

        /// <summary>
        /// The editing options of the shapes (the same options a shape's own Editable holds).
        /// </summary>
        public DiagramShapeEditableSettings<TShapeModel, TConnectionModel> EditableSettings { get; } = new DiagramShapeEditableSettings<TShapeModel, TConnectionModel>();

        public DiagramShapeDefaultsFillSettings<TShapeModel, TConnectionModel> Fill { get; private set; }

        public DiagramShapeDefaultsStrokeSettings<TShapeModel, TConnectionModel> Stroke { get; private set; }

        public DiagramShapeDefaultsContentSettings<TShapeModel, TConnectionModel> Content { get; } = new DiagramShapeDefaultsContentSettings<TShapeModel, TConnectionModel>();

        public DiagramShapeDefaultsAccessibilitySettings<TShapeModel, TConnectionModel> Accessibility { get; } = new DiagramShapeDefaultsAccessibilitySettings<TShapeModel, TConnectionModel>();

        public DiagramShapeDefaultsCenterSettings<TShapeModel, TConnectionModel> Center { get; } = new DiagramShapeDefaultsCenterSettings<TShapeModel, TConnectionModel>();

        public DiagramShapeDefaultsConnectorDefaultsSettings<TShapeModel, TConnectionModel> ConnectorDefaults { get; } = new DiagramShapeDefaultsConnectorDefaultsSettings<TShapeModel, TConnectionModel>();

        public DiagramShapeDefaultsHoverSettings<TShapeModel, TConnectionModel> Hover { get; } = new DiagramShapeDefaultsHoverSettings<TShapeModel, TConnectionModel>();

        public DiagramShapeDefaultsRotationSettings<TShapeModel, TConnectionModel> Rotation { get; } = new DiagramShapeDefaultsRotationSettings<TShapeModel, TConnectionModel>();

        /// <summary>
        /// Starts empty and is filled by the caller; the connectors are written in list order.
        /// </summary>
        public List<DiagramShapeDefaultsSettingsConnector<TShapeModel, TConnectionModel>> Connectors { get; } = new List<DiagramShapeDefaultsSettingsConnector<TShapeModel, TConnectionModel>>();

        public Dictionary<string, object> Serialize()
        {
            var settings = new Dictionary<string, object>();

            if (Type.HasValue())
            {
                settings["type"] = Type;
            }
            if (Width.HasValue)
            {
                settings["width"] = Width;
            }
            if (Height.HasValue)
            {
                settings["height"] = Height;
            }
            // The options are serialized before the check because the second branch needs to know
            // whether any were set.
            var editableSettings = EditableSettings.Serialize();
            // Switching editing off wins: Editable = false, or Enabled = false on the options,
            // writes false and drops any set options. For example Editable = true with Enabled =
            // false still gives editable false.
            if (Editable == false || EditableSettings.Enabled == false)
            {
                settings["editable"] = false;
            }
            else if (editableSettings.Any())
            {
                settings["editable"] = editableSettings;
            }
            else if (Editable.HasValue)
            {
                settings["editable"] = Editable;
            }
            var fill = Fill.Serialize();
            if (fill.Any())
            {
                settings["fill"] = fill;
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
            var centerSettings = Center.Serialize();
            if (centerSettings.Any())
            {
                settings["center"] = centerSettings;
            }
            var connectorDefaultsSettings = ConnectorDefaults.Serialize();
            if (connectorDefaultsSettings.Any())
            {
                settings["connectorDefaults"] = connectorDefaultsSettings;
            }
            var contentSettings = Content.Serialize();
            if (contentSettings.Any())
            {
                settings["content"] = contentSettings;
            }
            var hoverSettings = Hover.Serialize();
            if (hoverSettings.Any())
            {
                settings["hover"] = hoverSettings;
            }
            var rotationSettings = Rotation.Serialize();
            if (rotationSettings.Any())
            {
                settings["rotation"] = rotationSettings;
            }
            // An empty list adds no key; otherwise each connector gives one entry, whatever its
            // own Serialize returns.
            if (Connectors.Any())
            {
                settings["connectors"] = Connectors.Select(connector => connector.Serialize()).ToList();
            }
            return settings;
        }
    }
}
