/*
 * Renders a kendo-map tag as a div and builds the string that initializes a client Map widget. The
 * child tags (layers, layer-defaults, markers, marker-defaults, messages) fill the not-bound
 * properties while the children are processed. ProcessAsync waits for that before the base
 * processing, so SerializeSettings can fold the children's output and the map's own attributes
 * into one settings dictionary. SerializeEvents maps the On* handler names to client event names.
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
    /// &lt;kendo-map&gt;: the map's div and initialization script, with its layers, markers,
    /// marker defaults and messages children.
    /// </summary>
    [HtmlTargetElement("kendo-map")]
    [RestrictChildren("layers", "layer-defaults", "markers", "marker-defaults", "messages")]
    public class MapTagHelper : TagHelperBase
    {
        public MapTagHelper(IKendoHtmlGenerator generator)
            : base(generator)
        {
        }

        [HtmlAttributeNotBound]
        public MapLayersTagHelper Layers { get; set; }

        [HtmlAttributeNotBound]
        public MapLayerDefaultsSettingsTagHelper LayerDefaults { get; set; }

        [HtmlAttributeNotBound]
        public MapMarkersTagHelper Markers { get; set; }

        [HtmlAttributeNotBound]
        public MapMarkerDefaultsSettingsTagHelper MarkerDefaults { get; set; }

        [HtmlAttributeNotBound]
        public MapMessagesSettingsTagHelper Messages { get; set; }

        public double[] Center { get; set; }

        public double? Zoom { get; set; }

        public double? MinZoom { get; set; }

        public double? MaxZoom { get; set; }

        public bool? Pannable { get; set; }

        public bool? Wraparound { get; set; }

        public bool? Zoomable { get; set; }

        public string OnClick { get; set; }

        public string OnMarkerClick { get; set; }

        public string OnMarkerCreated { get; set; }

        public string OnPan { get; set; }

        public string OnReset { get; set; }

        public string OnZoomEnd { get; set; }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // Awaiting the child content runs the child helpers first. Without it, Layers,
            // LayerDefaults, Markers, MarkerDefaults and Messages would still be null when the
            // settings are built.
            await output.GetChildContentAsync();
            await base.ProcessAsync(context, output);
        }

        protected override void WriteHtml(TagHelperOutput output)
        {
            // The id is generated before Id is handed to GenerateTag below.
            GenerateId(output);

            // No extra HTML attributes are passed. The div carries what GenerateTag builds from
            // the id and name, merged into the output's attributes.
            TagBuilder tagBuilder = Generator.GenerateTag("div", ViewContext, Id, Name, new Dictionary<string, object>());

            output.TagName = "div";
            output.TagMode = TagMode.StartTagAndEndTag;
            output.MergeAttributes(tagBuilder);
        }

        protected override string GetInitializationScript()
        {
            return Initializer.Initialize(Selector, "Map", Serialize());
        }

        /// <summary>
        /// Each handler is added only when its name has a value, keyed by the client event name.
        /// For example, OnZoomEnd set to "zoomHandler" becomes events["zoomEnd"], built by
        /// CreateHandler. With no handlers the dictionary is empty.
        /// </summary>
        protected override Dictionary<string, object> SerializeEvents()
        {
            var events = new Dictionary<string, object>();

            if (OnClick.HasValue())
            {
                events["click"] = CreateHandler(OnClick);
            }
            if (OnMarkerClick.HasValue())
            {
                events["markerClick"] = CreateHandler(OnMarkerClick);
            }
            if (OnMarkerCreated.HasValue())
            {
                events["markerCreated"] = CreateHandler(OnMarkerCreated);
            }
            if (OnPan.HasValue())
            {
                events["pan"] = CreateHandler(OnPan);
            }
            if (OnReset.HasValue())
            {
                events["reset"] = CreateHandler(OnReset);
            }
            if (OnZoomEnd.HasValue())
            {
                events["zoomEnd"] = CreateHandler(OnZoomEnd);
            }
            return events;
        }

        protected override Dictionary<string, object> SerializeSettings()
        {
            // The base settings come first, so any key written below replaces a base entry of the
            // same name.
            var settings = base.SerializeSettings();

            // Any non-empty array is written unchanged, with no check on its length.
            if (Center != null && Center.Any())
            {
                settings["center"] = Center;
            }
            if (Zoom.HasValue)
            {
                settings["zoom"] = Zoom;
            }
            if (MinZoom.HasValue)
            {
                settings["minZoom"] = MinZoom;
            }
            if (MaxZoom.HasValue)
            {
                settings["maxZoom"] = MaxZoom;
            }
            if (Pannable.HasValue)
            {
                settings["pannable"] = Pannable;
            }
            if (Wraparound.HasValue)
            {
                settings["wraparound"] = Wraparound;
            }
            if (Zoomable.HasValue)
            {
                settings["zoomable"] = Zoomable;
            }
            // The list keeps the order of Layers.Layers, one dictionary per layer. Layers that
            // serialized to nothing still appear as empty objects, while a layers tag with no
            // layer children leaves the key out.
            if (Layers != null && Layers.Layers.Any())
            {
                settings["layers"] = Layers.Layers.Select(layer => layer.Serialize()).ToList();
            }
            // Single-object children are written only when they produced at least one setting, so
            // an empty layer-defaults, marker-defaults or messages tag adds no key.
            if (LayerDefaults != null)
            {
                var layerDefaults = LayerDefaults.Serialize();
                if (layerDefaults.Any())
                {
                    settings["layerDefaults"] = layerDefaults;
                }
            }
            // Markers follow the same rule as layers: list order is kept and empty entries are
            // included.
            if (Markers != null && Markers.Markers.Any())
            {
                settings["markers"] = Markers.Markers.Select(marker => marker.Serialize()).ToList();
            }
            if (MarkerDefaults != null)
            {
                var markerDefaults = MarkerDefaults.Serialize();
                if (markerDefaults.Any())
                {
                    settings["markerDefaults"] = markerDefaults;
                }
            }
            if (Messages != null)
            {
                var messages = Messages.Serialize();
                if (messages.Any())
                {
                    settings["messages"] = messages;
                }
            }
            return settings;
        }
    }
}
