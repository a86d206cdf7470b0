/*
 * Builds the client options of the Diagram and the div it is created on. Serialize starts from the
 * base options, then adds the two data sources, the inline shapes and connections, and the default
 * settings. It resolves the options where a flag and a settings object compete for one key. Before
 * each group with tools is serialized, its tools are pointed at this diagram.
 * WriteInitializationScript sends the result to the initializer under the Diagram name, so all
 * settings must be in place before the script is written.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.Infrastructure;
using Microsoft.AspNetCore.Mvc.Rendering;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// The Diagram widget: a div and the client options that were set - shapes and connections
    /// (given inline or through the two data sources) and their defaults.
    /// (UI/Diagram.cs holds other classes, so this one lives in Diagram.Widget.cs.)
    /// </summary>
    public class Diagram<TShapeModel, TConnectionModel> : WidgetBase
        where TShapeModel : class
        where TConnectionModel : class
    {
        public Diagram(ViewContext viewContext, IJavaScriptInitializer initializer, IUrlGenerator urlGenerator)
            : base(viewContext, initializer)
        {
            UrlGenerator = urlGenerator;
            DataSource = new DataSource();
            // Each data source gets the model type of its items: shapes for the first, connections
            // for the second.
            DataSource.ModelType(typeof(TShapeModel));
            ConnectionsDataSource = new DataSource();
            ConnectionsDataSource.ModelType(typeof(TConnectionModel));
            Shapes = new List<DiagramShape<TShapeModel, TConnectionModel>>();
            Connections = new List<DiagramConnection>();
            ShapeDefaults = new DiagramShapeDefaultsSettings<TShapeModel, TConnectionModel>();
            ConnectionDefaults = new DiagramConnectionDefaultsSettings<TShapeModel, TConnectionModel>();
        }

        public IUrlGenerator UrlGenerator { get; private set; }

        /// <summary>
        /// The prefix of the template element ids its settings read with jQuery.
        /// </summary>
        public string IdPrefix { get; } = "#";

        public DataSource DataSource { get; private set; }

        public DataSource ConnectionsDataSource { get; private set; }

        public List<DiagramShape<TShapeModel, TConnectionModel>> Shapes { get; private set; }

        public List<DiagramConnection> Connections { get; private set; }

        public DiagramShapeDefaultsSettings<TShapeModel, TConnectionModel> ShapeDefaults { get; private set; }

        public DiagramConnectionDefaultsSettings<TShapeModel, TConnectionModel> ConnectionDefaults { get; private set; }

        public bool? AutoBind { get; set; }

        public bool? Editable { get; set; }

        public DiagramEditableSettings<TShapeModel, TConnectionModel> EditableSettings { get; } = new DiagramEditableSettings<TShapeModel, TConnectionModel>();

        public bool? Pannable { get; set; }

        public bool? Selectable { get; set; }

        public DiagramSelectableSettings<TShapeModel, TConnectionModel> SelectableSettings { get; } = new DiagramSelectableSettings<TShapeModel, TConnectionModel>();

        public DiagramTooltipSettings<TShapeModel, TConnectionModel> Tooltip { get; } = new DiagramTooltipSettings<TShapeModel, TConnectionModel>();

        public DiagramAccessibilitySettings<TShapeModel, TConnectionModel> Accessibility { get; } = new DiagramAccessibilitySettings<TShapeModel, TConnectionModel>();

        public DiagramNavigatableSettings<TShapeModel, TConnectionModel> Navigatable { get; } = new DiagramNavigatableSettings<TShapeModel, TConnectionModel>();

        public string LayoutType { get; set; }

        public string Theme { get; set; }

        public double? Zoom { get; set; }

        public double? ZoomMin { get; set; }

        public double? ZoomMax { get; set; }

        public override void WriteInitializationScript(TextWriter writer)
        {
            writer.Write(Initializer.Initialize(Selector, "Diagram", Serialize()));
            base.WriteInitializationScript(writer);
        }

        public override IDictionary<string, object> Serialize()
        {
            // Options are added on top of what base.Serialize returns, so a key set here replaces
            // a base entry of the same name.
            var settings = base.Serialize();

            SerializeDataSource(settings, "dataSource", DataSource);
            SerializeDataSource(settings, "connectionsDataSource", ConnectionsDataSource);

            if (Shapes.Any())
            {
                // The tools of every shape are flattened into one sequence and given this diagram
                // as owner before the shapes are serialized, so the reference is in place when
                // each shape's Serialize runs.
                foreach (var tool in Shapes.SelectMany(shape => shape.Editable.Tools))
                {
                    tool.Diagram = this;
                }
                // Shapes go out as a list of their dictionaries, in the order they were added.
                settings["shapes"] = Shapes.Select(shape => shape.Serialize()).ToList();
            }
            if (Connections.Any())
            {
                settings["connections"] = Connections.ToJson();
            }
            // The same owner assignment for the tools of the shape defaults, done before
            // ShapeDefaults.Serialize reads them.
            foreach (var tool in ShapeDefaults.EditableSettings.Tools)
            {
                tool.Diagram = this;
            }
            var shapeDefaults = ShapeDefaults.Serialize();
            if (shapeDefaults.Any())
            {
                settings["shapeDefaults"] = shapeDefaults;
            }
            var connectionDefaults = ConnectionDefaults.Serialize();
            if (connectionDefaults.Any())
            {
                settings["connectionDefaults"] = connectionDefaults;
            }
            if (AutoBind.HasValue)
            {
                settings["autoBind"] = AutoBind;
            }
            foreach (var tool in EditableSettings.Tools)
            {
                tool.Diagram = this;
            }
            var editable = EditableSettings.Serialize();
            // Editable can be a flag or a settings object: false sends false, and true with no
            // settings sends true; otherwise a non-empty settings dictionary is sent, whether
            // Editable is true or null. With Editable null and no settings, the key is left out.
            if (Editable == false || (Editable == true && !editable.Any()))
            {
                settings["editable"] = Editable;
            }
            else if (editable.Any())
            {
                settings["editable"] = editable;
            }
            if (Pannable.HasValue)
            {
                settings["pannable"] = Pannable;
            }
            var selectable = SelectableSettings.Serialize();
            // Same rule as editable; for example, Selectable = true with one selectable option set
            // sends that option's dictionary, not true.
            if (Selectable == false || (Selectable == true && !selectable.Any()))
            {
                settings["selectable"] = Selectable;
            }
            else if (selectable.Any())
            {
                settings["selectable"] = selectable;
            }
            var tooltip = Tooltip.Serialize();
            // The tooltip follows the same rule, driven by Tooltip.Enabled rather than a flag on
            // the diagram.
            if (Tooltip.Enabled == false || (Tooltip.Enabled == true && !tooltip.Any()))
            {
                settings["tooltip"] = Tooltip.Enabled;
            }
            else if (tooltip.Any())
            {
                settings["tooltip"] = tooltip;
            }
            var accessibility = Accessibility.Serialize();
            if (accessibility.Any())
            {
                settings["accessibility"] = accessibility;
            }
            var navigatable = Navigatable.Serialize();
            if (navigatable.Any())
            {
                settings["navigatable"] = navigatable;
            }
            if (LayoutType.HasValue())
            {
                // The layout type is wrapped as {"type": value}, the shape the client layout
                // option takes.
                settings["layout"] = new Dictionary<string, object> { { "type", LayoutType } };
            }
            if (Theme.HasValue())
            {
                settings["theme"] = Theme;
            }
            if (Zoom.HasValue)
            {
                settings["zoom"] = Zoom;
            }
            if (ZoomMin.HasValue)
            {
                settings["zoomMin"] = ZoomMin;
            }
            if (ZoomMax.HasValue)
            {
                settings["zoomMax"] = ZoomMax;
            }
            return settings;
        }

        /// <summary>
        /// A data source its builder set up (Ajax or custom) or one with a read URL goes out whole;
        /// otherwise the bound data, if any, as its data.
        /// </summary>
        private static void SerializeDataSource(IDictionary<string, object> settings, string key, DataSource dataSource)
        {
            // Type is nullable, so any value set, even without a read URL, makes the whole data
            // source go out.
            if (!string.IsNullOrEmpty(dataSource.Transport.Read.Url) || dataSource.Type.HasValue)
            {
                settings[key] = dataSource.ToJson();
            }
            else if (dataSource.Data != null)
            {
                // Only the bound data is sent in this branch, and the data source's other settings
                // are not written; when Data is also null, the key is absent.
                settings[key] = new Dictionary<string, object> { { "data", dataSource.Data } };
            }
        }

        protected override void WriteHtml(TextWriter writer)
        {
            // The div carries the widget's id and any extra HTML attributes.
            new HtmlElement("div")
                .Attribute("id", Id)
                .Attributes(HtmlAttributes)
                .WriteTo(writer);
            base.WriteHtml(writer);
        }
    }
}
