#nullable enable

namespace Kendo.Mvc.TagHelpers
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;

    using Microsoft.AspNetCore.Razor.TagHelpers;

    using Kendo.Mvc.Extensions;

    /// <summary>The settings of the <see cref="DiagramConnectionDefaultsEditablePointsTagHelper"/> tag helper.</summary>
    [RestrictChildren("vertex", "midpoint")]
    [HtmlTargetElement("points", ParentTag = "editable")]
    [SuppressTagRendering]
    public class DiagramConnectionDefaultsEditablePointsSettingsTagHelper : TagHelperChildBase
    {
        /// <summary>Initializes a new instance of the <see cref="DiagramConnectionDefaultsEditablePointsSettingsTagHelper"/> class.</summary>
        public DiagramConnectionDefaultsEditablePointsSettingsTagHelper()
        {
        }

        /// <inheritdoc/>
        public override void Init(TagHelperContext context)
        {
            // Registers this instance in the context items under its own type, so nested vertex
            // and midpoint helpers can find it as their parent.
            AddSelfToContext(context);
            base.Init(context);
        }

        /// <inheritdoc/>
        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // Child tag helpers run only when the child content is rendered, so awaiting it here
            // lets nested vertex and midpoint elements attach to this instance. The content itself
            // is discarded because the tag is not rendered.
            _ = await output.GetChildContentAsync();
            await base.ProcessAsync(context, output);
        }

        /// <inheritdoc/>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            // The parent is looked up by its type key, matching the key the parent used when it
            // registered itself.
            var parentType = typeof(DiagramConnectionDefaultsEditableSettingsTagHelper);

            // A points element without a registered editable parent is left unattached. Its
            // settings then reach no serialized output.
            if (context.Items.ContainsKey(parentType))
            {
                var parent = context.Items[parentType] as DiagramConnectionDefaultsEditableSettingsTagHelper;

                // If the same child element appears twice, the later one replaces the earlier one.
                parent!.Points = this;
            }
        }

        /// <summary>
        /// Serializes the settings of the <see cref="DiagramConnectionDefaultsEditablePointsTagHelper"/> tag helper.
        /// </summary>
        /// <returns>A dictionary with the serialized settings.</returns>
        public Dictionary<string, object?> Serialize()
        {
            return SerializeSettings();
        }

        /// <summary>The settings of the Editablevertices of a connection defaults.</summary>
        public bool? Enabled { get; set; }
        /// <summary>The snap distance of the vertices in pixels.</summary>
        public double? Snap { get; set; }

        /// <summary>The settings of the <see cref="DiagramConnectionDefaultsEditablePointsVertexTagHelper"/> tag helper.</summary>
        [HtmlAttributeNotBound]
        public DiagramConnectionDefaultsEditablePointsVertexSettingsTagHelper? Vertex { get; set; }

        /// <summary>The settings of the <see cref="DiagramConnectionDefaultsEditablePointsMidpointTagHelper"/> tag helper.</summary>
        [HtmlAttributeNotBound]
        public DiagramConnectionDefaultsEditablePointsMidpointSettingsTagHelper? Midpoint { get; set; }

        internal Dictionary<string, object?> SerializeSettings()
        {
            // Only values that were set are written, so the client widget keeps its own defaults
            // for the rest. If nothing is set, the result is an empty dictionary.
            var result = new Dictionary<string, object?>();

            // A snap of zero is still written, because only a missing value is skipped.
            if (Snap.HasValue)
            {
                result["snap"] = Snap;
            }

            if (Vertex != null)
            {
                // With Snap = 5 and a vertex with only Radius = 4, the result is {"snap": 5,
                // "vertex": {"radius": 4}}.
                var vertexSettings = Vertex.Serialize();

                // A vertex element with no values set adds no "vertex" key, rather than an empty
                // object.
                if (vertexSettings.Any())
                {
                    result["vertex"] = vertexSettings;
                }
            }

            if (Midpoint != null)
            {
                var midpointSettings = Midpoint.Serialize();

                // As with the vertex, an empty midpoint result is omitted.
                if (midpointSettings.Any())
                {
                    result["midpoint"] = midpointSettings;
                }
            }

            return result;
        }
    }

    /// <summary>The settings of the <see cref="DiagramConnectionDefaultsEditablePointsVertexFillTagHelper"/> tag helper.</summary>
    [HtmlTargetElement("fill", ParentTag = "vertex")]
    [SuppressTagRendering]
    public class DiagramConnectionDefaultsEditablePointsVertexFillSettingsTagHelper : TagHelperChildBase
    {
        /// <summary>Initializes a new instance of the <see cref="DiagramConnectionDefaultsEditablePointsVertexFillSettingsTagHelper"/> class.</summary>
        public DiagramConnectionDefaultsEditablePointsVertexFillSettingsTagHelper()
        {
        }

        /// <inheritdoc/>
        public override void Init(TagHelperContext context)
        {
            AddSelfToContext(context);
            base.Init(context);
        }

        /// <inheritdoc/>
        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // Awaiting the child content keeps the processing order the same as the other helpers,
            // even though fill declares no nested elements.
            _ = await output.GetChildContentAsync();
            await base.ProcessAsync(context, output);
        }

        /// <inheritdoc/>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentType = typeof(DiagramConnectionDefaultsEditablePointsVertexSettingsTagHelper);

            // A fill element outside a registered vertex is left unattached.
            if (context.Items.ContainsKey(parentType))
            {
                var parent = context.Items[parentType] as DiagramConnectionDefaultsEditablePointsVertexSettingsTagHelper;

                parent!.Fill = this;
            }
        }

        /// <summary>
        /// Serializes the settings of the <see cref="DiagramConnectionDefaultsEditablePointsVertexFillTagHelper"/> tag helper.
        /// </summary>
        /// <returns>A dictionary with the serialized settings.</returns>
        public Dictionary<string, object?> Serialize()
        {
            return SerializeSettings();
        }

        /// <summary>The background color of the vertex marker fill.</summary>
        public string? Color { get; set; }
        /// <summary>The opacity of the vertex marker fill.</summary>
        public double? Opacity { get; set; }

        internal Dictionary<string, object?> SerializeSettings()
        {
            // A fill with neither color nor opacity serializes to an empty dictionary, which the
            // vertex then omits.
            var result = new Dictionary<string, object?>();

            // A null color is skipped. Only a string for which HasValue returns true is written.
            if (Color?.HasValue() == true)
            {
                result["color"] = Color;
            }

            // An opacity of zero is written, because only a missing value is skipped.
            if (Opacity.HasValue)
            {
                result["opacity"] = Opacity;
            }

            return result;
        }
    }

    /// <summary>The settings of the <see cref="DiagramConnectionDefaultsEditablePointsVertexTagHelper"/> tag helper.</summary>
    [RestrictChildren("fill", "stroke")]
    [HtmlTargetElement("vertex", ParentTag = "points")]
    [SuppressTagRendering]
    public class DiagramConnectionDefaultsEditablePointsVertexSettingsTagHelper : TagHelperChildBase
    {
        /// <summary>Initializes a new instance of the <see cref="DiagramConnectionDefaultsEditablePointsVertexSettingsTagHelper"/> class.</summary>
        public DiagramConnectionDefaultsEditablePointsVertexSettingsTagHelper()
        {
        }

        /// <inheritdoc/>
        public override void Init(TagHelperContext context)
        {
            // Registers this vertex under its type so nested fill and stroke helpers attach to it
            // rather than to another element.
            AddSelfToContext(context);
            base.Init(context);
        }

        /// <inheritdoc/>
        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // The fill and stroke children attach themselves while this content renders, so they
            // are set before the parent serializes this vertex.
            _ = await output.GetChildContentAsync();
            await base.ProcessAsync(context, output);
        }

        /// <inheritdoc/>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentType = typeof(DiagramConnectionDefaultsEditablePointsSettingsTagHelper);

            // A vertex outside a registered points element is left unattached.
            if (context.Items.ContainsKey(parentType))
            {
                var parent = context.Items[parentType] as DiagramConnectionDefaultsEditablePointsSettingsTagHelper;

                parent!.Vertex = this;
            }
        }

        /// <summary>
        /// Serializes the settings of the <see cref="DiagramConnectionDefaultsEditablePointsVertexTagHelper"/> tag helper.
        /// </summary>
        /// <returns>A dictionary with the serialized settings.</returns>
        public Dictionary<string, object?> Serialize()
        {
            return SerializeSettings();
        }

        /// <summary>The settings of the vertex marker fill for a connection defaults.</summary>
        [HtmlAttributeNotBound]
        public DiagramConnectionDefaultsEditablePointsVertexFillSettingsTagHelper? Fill { get; set; }

        /// <summary>The settings of the <see cref="DiagramConnectionDefaultsEditablePointsVertexStrokeTagHelper"/> tag helper.</summary>
        [HtmlAttributeNotBound]
        public DiagramConnectionDefaultsEditablePointsVertexStrokeSettingsTagHelper? Stroke { get; set; }

        /// <summary>The radius of theeditablevertices of a connection defaults.</summary>
        public double? Radius { get; set; }

        internal Dictionary<string, object?> SerializeSettings()
        {
            // With Radius = 4, a stroke of Width = 2 and an empty fill, the result is {"stroke":
            // {"width": 2}, "radius": 4}.
            var result = new Dictionary<string, object?>();

            if (Fill != null)
            {
                var fillSettings = Fill.Serialize();

                // An empty fill result is omitted, so no "fill" key carries an empty object.
                if (fillSettings.Any())
                {
                    result["fill"] = fillSettings;
                }
            }

            if (Stroke != null)
            {
                var strokeSettings = Stroke.Serialize();

                if (strokeSettings.Any())
                {
                    result["stroke"] = strokeSettings;
                }
            }

            // A radius of zero is still written, because only a missing value is skipped.
            if (Radius.HasValue)
            {
                result["radius"] = Radius;
            }

            return result;
        }
    }

    /// <summary>The settings of the <see cref="DiagramConnectionDefaultsEditablePointsVertexStrokeTagHelper"/> tag helper.</summary>
    [HtmlTargetElement("stroke", ParentTag = "vertex")]
    [SuppressTagRendering]
    public class DiagramConnectionDefaultsEditablePointsVertexStrokeSettingsTagHelper : TagHelperChildBase
    {
        /// <summary>Initializes a new instance of the <see cref="DiagramConnectionDefaultsEditablePointsVertexStrokeSettingsTagHelper"/> class.</summary>
        public DiagramConnectionDefaultsEditablePointsVertexStrokeSettingsTagHelper()
        {
        }

        /// <inheritdoc/>
        public override void Init(TagHelperContext context)
        {
            AddSelfToContext(context);
            base.Init(context);
        }

        /// <inheritdoc/>
        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            _ = await output.GetChildContentAsync();
            await base.ProcessAsync(context, output);
        }

        /// <inheritdoc/>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentType = typeof(DiagramConnectionDefaultsEditablePointsVertexSettingsTagHelper);

            // A stroke element outside a registered vertex is left unattached.
            if (context.Items.ContainsKey(parentType))
            {
                var parent = context.Items[parentType] as DiagramConnectionDefaultsEditablePointsVertexSettingsTagHelper;

                parent!.Stroke = this;
            }
        }

        /// <summary>
        /// Serializes the settings of the <see cref="DiagramConnectionDefaultsEditablePointsVertexStrokeTagHelper"/> tag helper.
        /// </summary>
        /// <returns>A dictionary with the serialized settings.</returns>
        public Dictionary<string, object?> Serialize()
        {
            return SerializeSettings();
        }

        /// <summary>The stroke color of the vertex marker.</summary>
        public string? Color { get; set; }
        /// <summary>The stroke width of the vertex marker in pixels.</summary>
        public double? Width { get; set; }

        internal Dictionary<string, object?> SerializeSettings()
        {
            var result = new Dictionary<string, object?>();

            // A null color is skipped. Only a string for which HasValue returns true is written.
            if (Color?.HasValue() == true)
            {
                result["color"] = Color;
            }

            // A width of zero is written, because only a missing value is skipped.
            if (Width.HasValue)
            {
                result["width"] = Width;
            }

            return result;
        }
    }
}
