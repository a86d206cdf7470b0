/*
 * Renders kendo-diagram as a div and builds the script that creates the client Diagram widget with
 * its settings and event handlers. ProcessAsync first renders the child content, which lets the
 * nested shapes, connections, defaults, data source and other settings helpers attach themselves
 * to this instance's properties. It then hands over to the base processing. SerializeSettings
 * starts from the base settings and adds each child's dictionary and each attribute that was set.
 * Selectable, tooltip and editable can also collapse to a bare boolean.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.Rendering;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.AspNetCore.Mvc.TagHelpers;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// &lt;kendo-diagram&gt;: the diagram's div and initialization script, with its shapes,
    /// connections, their defaults, data source and the other settings children.
    /// </summary>
    [HtmlTargetElement("kendo-diagram")]
    [RestrictChildren("datasource", "shapes", "connections", "shape-defaults", "connection-defaults", "selectable", "tooltip", "accessibility", "navigatable", "editable")]
    public class DiagramTagHelper : TagHelperBase, IDataBoundWidget<DataSourceTagHelper>
    {
        public DiagramTagHelper(IKendoHtmlGenerator generator)
            : base(generator)
        {
        }

        [HtmlAttributeNotBound]
        public DataSourceTagHelper Datasource { get; set; }

        [HtmlAttributeNotBound]
        public DiagramShapesTagHelper Shapes { get; set; }

        [HtmlAttributeNotBound]
        public DiagramConnectionsTagHelper Connections { get; set; }

        [HtmlAttributeNotBound]
        public DiagramShapeDefaultsSettingsTagHelper ShapeDefaults { get; set; }

        [HtmlAttributeNotBound]
        public DiagramConnectionDefaultsSettingsTagHelper ConnectionDefaults { get; set; }

        [HtmlAttributeNotBound]
        public DiagramSelectableSettingsTagHelper Selectable { get; set; }

        [HtmlAttributeNotBound]
        public DiagramEditableSettingsTagHelper Editable { get; set; }

        [HtmlAttributeNotBound]
        public DiagramTooltipSettingsTagHelper Tooltip { get; set; }

        [HtmlAttributeNotBound]
        public DiagramAccessibilitySettingsTagHelper Accessibility { get; set; }

        [HtmlAttributeNotBound]
        public DiagramNavigatableSettingsTagHelper Navigatable { get; set; }

        public bool? AutoBind { get; set; }

        public bool? Pannable { get; set; }

        public string LayoutType { get; set; }

        public string Theme { get; set; }

        public double? Zoom { get; set; }

        public double? ZoomMin { get; set; }

        public double? ZoomMax { get; set; }

        public string OnChange { get; set; }

        public string OnClick { get; set; }

        public string OnDataBound { get; set; }

        public string OnSelect { get; set; }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // Child tag helpers run only when the child content is requested; without this await,
            // Shapes, Datasource and the other child properties would still be unset when
            // base.ProcessAsync runs.
            await output.GetChildContentAsync();
            await base.ProcessAsync(context, output);
        }

        protected override void WriteHtml(TagHelperOutput output)
        {
            // GenerateId runs before Id is read for GenerateTag.
            GenerateId(output);

            // No extra HTML attributes are passed; the div carries only what GenerateTag derives
            // from Id and Name.
            TagBuilder tagBuilder = Generator.GenerateTag("div", ViewContext, Id, Name, new Dictionary<string, object>());

            output.TagName = "div";
            // The element is output as a div with both a start and an end tag, replacing the
            // kendo-diagram element name.
            output.TagMode = TagMode.StartTagAndEndTag;
            output.MergeAttributes(tagBuilder);
        }

        protected override string GetInitializationScript()
        {
            return Initializer.Initialize(Selector, "Diagram", Serialize());
        }

        protected override Dictionary<string, object> SerializeEvents()
        {
            // Keys are the client event names; only handlers given as attributes are added, so
            // with none set the dictionary is empty.
            var events = new Dictionary<string, object>();

            if (OnChange.HasValue())
            {
                events["change"] = CreateHandler(OnChange);
            }
            if (OnClick.HasValue())
            {
                events["click"] = CreateHandler(OnClick);
            }
            if (OnDataBound.HasValue())
            {
                events["dataBound"] = CreateHandler(OnDataBound);
            }
            if (OnSelect.HasValue())
            {
                events["select"] = CreateHandler(OnSelect);
            }
            return events;
        }

        protected override Dictionary<string, object> SerializeSettings()
        {
            // Later assignments overwrite any key the base settings already hold.
            var settings = base.SerializeSettings();

            if (Datasource != null)
            {
                // The data source is written whenever the child exists, with no emptiness check,
                // unlike the other children.
                settings["dataSource"] = Datasource.Serialize();
            }
            // Shapes and connections are written only with at least one item, so an empty shapes
            // element adds nothing.
            if (Shapes != null && Shapes.Items.Any())
            {
                settings["shapes"] = Shapes.Serialize();
            }
            if (Connections != null && Connections.Items.Any())
            {
                settings["connections"] = Connections.Serialize();
            }
            AddChild(settings, "shapeDefaults", ShapeDefaults?.Serialize());
            AddChild(settings, "connectionDefaults", ConnectionDefaults?.Serialize());
            // Both arguments are null when there is no editable child, and AddEditable then adds
            // nothing.
            AddEditable(settings, Editable?.Serialize(), Editable?.Enabled);
            AddChild(settings, "selectable", Selectable?.Serialize());
            // Enabled false wins over any serialized selectable settings and writes a bare false.
            // Enabled true writes a bare true only when AddChild added nothing. When Selectable is
            // null both comparisons are false, so Selectable.Enabled is read only when a child is
            // present. E.g. enabled="true" with no other settings gives "selectable": true.
            if (Selectable?.Enabled == false || (Selectable?.Enabled == true && !settings.ContainsKey("selectable")))
            {
                settings["selectable"] = Selectable.Enabled;
            }
            AddChild(settings, "tooltip", Tooltip?.Serialize());
            // Same rule as for selectable: enabled="false" gives "tooltip": false, enabled="true"
            // alone gives "tooltip": true, and settings with entries win over true.
            if (Tooltip?.Enabled == false || (Tooltip?.Enabled == true && !settings.ContainsKey("tooltip")))
            {
                settings["tooltip"] = Tooltip.Enabled;
            }
            AddChild(settings, "accessibility", Accessibility?.Serialize());
            AddChild(settings, "navigatable", Navigatable?.Serialize());
            if (AutoBind.HasValue)
            {
                settings["autoBind"] = AutoBind;
            }
            if (Pannable.HasValue)
            {
                settings["pannable"] = Pannable;
            }
            if (LayoutType.HasValue())
            {
                // Only the layout type comes from an attribute, nested as layout.type; e.g.
                // layout-type="tree" gives "layout": { "type": "tree" }.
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
        /// An editable child: enabled="false" is written as a bare false, otherwise its settings,
        /// or a bare true when it sets only enabled="true".
        /// </summary>
        internal static void AddEditable(Dictionary<string, object> settings, IDictionary<string, object> editable, bool? enabled)
        {
            // Checked first so that false beats settings: enabled="false" yields false even when
            // Serialize returned entries.
            if (enabled == false)
            {
                settings["editable"] = false;
            }
            else if (editable != null && editable.Any())
            {
                settings["editable"] = editable;
            }
            else if (enabled == true)
            {
                settings["editable"] = true;
            }
        }

        /// <summary>
        /// A key is set only for a non-null, non-empty child dictionary, so a defaults or settings
        /// child without attributes is left out entirely.
        /// </summary>
        private static void AddChild(Dictionary<string, object> settings, string key, IDictionary<string, object> child)
        {
            if (child != null && child.Any())
            {
                settings[key] = child;
            }
        }
    }
}
