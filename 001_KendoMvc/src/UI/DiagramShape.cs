/*
 * Gathers the options of one inline diagram shape and turns them into a dictionary with camel-case
 * keys through Serialize. Scalar options are written only when set. Each nested settings object is
 * serialized in turn and included only when its dictionary has entries. Content merges two text
 * sources, and editable can collapse to a plain false.
 */
using System.Collections.Generic;
using System.Linq;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// A shape given inline to the diagram; only what is set is written.
    /// </summary>
    public class DiagramShape<TShapeModel, TConnectionModel> where TShapeModel : class where TConnectionModel : class
    {
        /// <summary>
        /// Fill, Stroke and Connectors have private setters, so these are their only assignments,
        /// and Serialize reads them without null checks.
        /// </summary>
        public DiagramShape()
        {
            Fill = new DiagramShapeFillSettings<TShapeModel, TConnectionModel>();
            Stroke = new DiagramShapeStrokeSettings<TShapeModel, TConnectionModel>();
            Connectors = new List<DiagramShapeConnector>();
        }

        public string Id { get; set; }

        public string Type { get; set; }

        public string Path { get; set; }

        public double? X { get; set; }

        public double? Y { get; set; }

        public double? Width { get; set; }

        public double? Height { get; set; }

        public string ContentText { get; set; }

        public DiagramShapeContentSettings<TShapeModel, TConnectionModel> ContentSettings { get; } = new DiagramShapeContentSettings<TShapeModel, TConnectionModel>();

        public DiagramShapeFillSettings<TShapeModel, TConnectionModel> Fill { get; private set; }

        public DiagramShapeStrokeSettings<TShapeModel, TConnectionModel> Stroke { get; private set; }

        public List<DiagramShapeConnector> Connectors { get; private set; }

        public DiagramShapeConnectorDefaultsSettings ConnectorDefaults { get; } = new DiagramShapeConnectorDefaultsSettings();

        public DiagramShapeAccessibilitySettings<TShapeModel, TConnectionModel> Accessibility { get; } = new DiagramShapeAccessibilitySettings<TShapeModel, TConnectionModel>();

        public DiagramShapeCenterSettings<TShapeModel, TConnectionModel> Center { get; } = new DiagramShapeCenterSettings<TShapeModel, TConnectionModel>();

        public DiagramShapeRotationSettings<TShapeModel, TConnectionModel> Rotation { get; } = new DiagramShapeRotationSettings<TShapeModel, TConnectionModel>();

        public DiagramShapeEditableSettings<TShapeModel, TConnectionModel> Editable { get; } = new DiagramShapeEditableSettings<TShapeModel, TConnectionModel>();

        public DiagramShapeHoverSettings<TShapeModel, TConnectionModel> Hover { get; } = new DiagramShapeHoverSettings<TShapeModel, TConnectionModel>();

        public Dictionary<string, object> Serialize()
        {
            var settings = new Dictionary<string, object>();

            // String options are written only when HasValue() accepts them, and nullable numbers
            // only when non-null, so X = 0 is written but a null X is not.
            if (Id.HasValue())
            {
                settings["id"] = Id;
            }
            if (Type.HasValue())
            {
                settings["type"] = Type;
            }
            if (Path.HasValue())
            {
                settings["path"] = Path;
            }
            if (X.HasValue)
            {
                settings["x"] = X;
            }
            if (Y.HasValue)
            {
                settings["y"] = Y;
            }
            if (Width.HasValue)
            {
                settings["width"] = Width;
            }
            if (Height.HasValue)
            {
                settings["height"] = Height;
            }
            // ContentSettings is serialized first, and ContentText, when set, then overwrites its
            // "text" key: ContentSettings.Text "A" with ContentText "B" gives content { text: "B"
            // }.
            var content = ContentSettings.Serialize();
            if (ContentText.HasValue())
            {
                content["text"] = ContentText;
            }
            // The content key is left out when neither ContentSettings nor ContentText supplied
            // anything.
            if (content.Any())
            {
                settings["content"] = content;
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
            // Connectors go through ToJson only after at least one has been added, so an empty
            // list writes no key.
            if (Connectors.Any())
            {
                settings["connectors"] = Connectors.ToJson();
            }
            var hover = Hover.Serialize();
            if (hover.Any())
            {
                settings["hover"] = hover;
            }
            var editable = Editable.Serialize();
            // An explicit Enabled == false replaces the whole editable object with the literal
            // false and drops any other editable options. Otherwise, including when Enabled is
            // null or true, the serialized dictionary is written if it has entries.
            if (Editable.Enabled == false)
            {
                settings["editable"] = false;
            }
            else if (editable.Any())
            {
                settings["editable"] = editable;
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
            var rotationSettings = Rotation.Serialize();
            if (rotationSettings.Any())
            {
                settings["rotation"] = rotationSettings;
            }
            // ConnectorDefaults is a JsonObject, so it goes through ToJson rather than Serialize
            // like the other nested settings, and it is added only when non-empty.
            var connectorDefaultsSettings = ConnectorDefaults.ToJson();
            if (connectorDefaultsSettings.Any())
            {
                settings["connectorDefaults"] = connectorDefaultsSettings;
            }
            return settings;
        }
    }
}
