/*
 * These tag helpers turn nested Razor elements under a diagram's connection defaults into nested
 * settings dictionaries. The nested elements are accessibility, the content's border, padding and
 * position, and the editable points' midpoint with its fill and stroke. Each class calls
 * AddSelfToContext and then base.Init during Init. Each one's AddSelfToParent finds its parent tag
 * helper in context.Items, keyed by the parent's type, and stores itself in the matching property.
 * ProcessAsync awaits the child content before base processing, so nested children attach to their
 * parent first. Serialize returns only the values that were set, and a parent includes a child's
 * dictionary only when that dictionary is non-empty.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.UI;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// Razor matches this only for an &lt;accessibility&gt; element directly inside
    /// &lt;connection-defaults&gt;. It holds ARIA values that the parent reads through its
    /// Accessibility property.
    /// </summary>
    [HtmlTargetElement("accessibility", ParentTag = "connection-defaults")]
    [SuppressTagRendering]
    public class DiagramConnectionDefaultsAccessibilitySettingsTagHelper : TagHelperChildBase
    {
        public DiagramConnectionDefaultsAccessibilitySettingsTagHelper()
        {
        }

        public override void Init(TagHelperContext context)
        {
            // The helper is added to the context before base.Init runs, and every class in this
            // file keeps that same order.
            AddSelfToContext(context);

            base.Init(context);
        }

        public async override Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // Awaiting child content makes Razor execute any tag helpers nested inside this
            // element before base processing continues. This class declares no children, so here
            // the call only keeps the shape shared by all these helpers.
            await output.GetChildContentAsync();

            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// Specifies the ARIA role.
        /// </summary>
        public string Role { get; set; }

        /// <summary>
        /// Specifies the ARIA role description.
        /// </summary>
        public string AriaRoleDescription { get; set; }

        /// <summary>
        /// Specifies the ARIA label of the connection.
        /// </summary>
        public string AriaLabel { get; set; }

        /// <summary>
        /// The parent is found by its type as the key in context.Items. When no such entry exists,
        /// the branch is skipped and this element's settings reach no parent.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentSettingsTagHelperType = typeof(DiagramConnectionDefaultsSettingsTagHelper);

            if (context.Items.ContainsKey(parentSettingsTagHelperType))
            {
                var parent = context.Items[parentSettingsTagHelperType] as DiagramConnectionDefaultsSettingsTagHelper;

                // Accessibility is a single property, so a second <accessibility> element under
                // the same parent replaces the first.
                parent.Accessibility = this;
            }
        }

        /// <summary>
        /// This public entry point returns the same dictionary that the internal SerializeSettings
        /// builds.
        /// </summary>
        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        /// <summary>
        /// Each string is added only when set. The null-conditional yields null for a null string,
        /// and null == true is false, so a missing attribute is skipped without calling HasValue.
        /// For example, Role "img" with no AriaLabel gives {"role": "img"}.
        /// </summary>
        internal Dictionary<string, object> SerializeSettings()
        {
            var settings = new Dictionary<string, object>();

            if (Role?.HasValue() == true)
            {
                settings["role"] = Role;
            }
            if (AriaRoleDescription?.HasValue() == true)
            {
                settings["ariaRoleDescription"] = AriaRoleDescription;
            }
            if (AriaLabel?.HasValue() == true)
            {
                settings["ariaLabel"] = AriaLabel;
            }

            return settings;
        }
    }

    /// <summary>
    /// Razor matches this only for a &lt;border&gt; element directly inside a &lt;content&gt;
    /// element. It attaches to the content settings helper through its Border property.
    /// </summary>
    [HtmlTargetElement("border", ParentTag = "content")]
    [SuppressTagRendering]
    public class DiagramConnectionDefaultsContentBorderSettingsTagHelper : TagHelperChildBase
    {
        public DiagramConnectionDefaultsContentBorderSettingsTagHelper()
        {
        }

        public override void Init(TagHelperContext context)
        {
            AddSelfToContext(context);

            base.Init(context);
        }

        public async override Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // Awaiting child content runs nested tag helpers first. The border element declares no
            // children of its own.
            await output.GetChildContentAsync();

            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// Specifies the color of the border.
        /// </summary>
        public string Color { get; set; }

        /// <summary>
        /// Specifies the width of the border.
        /// </summary>
        public double? Width { get; set; }

        /// <summary>
        /// Specifies the type of the border.
        /// </summary>
        public DiagramDashType? DashType { get; set; }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            // The lookup key is the content settings type, so a <border> whose <content> parent
            // never registered itself under that key is ignored.
            var parentSettingsTagHelperType = typeof(DiagramConnectionDefaultsContentSettingsTagHelper);

            if (context.Items.ContainsKey(parentSettingsTagHelperType))
            {
                var parent = context.Items[parentSettingsTagHelperType] as DiagramConnectionDefaultsContentSettingsTagHelper;

                parent.Border = this;
            }
        }

        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        /// <summary>
        /// Each value is written only when set. An unset nullable Width or DashType is left out
        /// instead of being serialized as null.
        /// </summary>
        internal Dictionary<string, object> SerializeSettings()
        {
            var settings = new Dictionary<string, object>();

            if (Color?.HasValue() == true)
            {
                settings["color"] = Color;
            }
            // HasValue is true for 0, so an explicit width of 0 is kept. Width holds a value here,
            // so boxing stores the plain double rather than a nullable.
            if (Width.HasValue)
            {
                settings["width"] = Width;
            }
            if (DashType.HasValue)
            {
                // The enum is converted through the Serialize extension rather than stored as the
                // raw enum value.
                settings["dashType"] = DashType.Serialize();
            }

            return settings;
        }
    }

    /// <summary>
    /// Razor matches this only for a &lt;padding&gt; element inside &lt;content&gt;. Each side of
    /// the label's padding is set independently.
    /// </summary>
    [HtmlTargetElement("padding", ParentTag = "content")]
    [SuppressTagRendering]
    public class DiagramConnectionDefaultsContentPaddingSettingsTagHelper : TagHelperChildBase
    {
        public DiagramConnectionDefaultsContentPaddingSettingsTagHelper()
        {
        }

        public override void Init(TagHelperContext context)
        {
            AddSelfToContext(context);

            base.Init(context);
        }

        public async override Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await output.GetChildContentAsync();

            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// Specifies the padding on the top of the label.
        /// </summary>
        public double? Top { get; set; }

        /// <summary>
        /// Specifies the padding on the right of the label.
        /// </summary>
        public double? Right { get; set; }

        /// <summary>
        /// Specifies the padding on the bottom of the label.
        /// </summary>
        public double? Bottom { get; set; }

        /// <summary>
        /// Specifies the padding on the left of the label.
        /// </summary>
        public double? Left { get; set; }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentSettingsTagHelperType = typeof(DiagramConnectionDefaultsContentSettingsTagHelper);

            if (context.Items.ContainsKey(parentSettingsTagHelperType))
            {
                var parent = context.Items[parentSettingsTagHelperType] as DiagramConnectionDefaultsContentSettingsTagHelper;

                // A single Padding property holds the element, so a repeated <padding> replaces
                // the earlier one.
                parent.Padding = this;
            }
        }

        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        /// <summary>
        /// Only the sides that were given appear in the result. For example, Top 5 and Left 10 give
        /// {"top": 5, "left": 10}, while Right and Bottom are left out.
        /// </summary>
        internal Dictionary<string, object> SerializeSettings()
        {
            var settings = new Dictionary<string, object>();

            if (Top.HasValue)
            {
                settings["top"] = Top;
            }
            if (Right.HasValue)
            {
                settings["right"] = Right;
            }
            if (Bottom.HasValue)
            {
                settings["bottom"] = Bottom;
            }
            if (Left.HasValue)
            {
                settings["left"] = Left;
            }

            return settings;
        }
    }

    /// <summary>
    /// Razor matches this only for a &lt;position&gt; element inside &lt;content&gt;. It holds the
    /// label's vertical and horizontal placement as nullable enums.
    /// </summary>
    [HtmlTargetElement("position", ParentTag = "content")]
    [SuppressTagRendering]
    public class DiagramConnectionDefaultsContentPositionSettingsTagHelper : TagHelperChildBase
    {
        public DiagramConnectionDefaultsContentPositionSettingsTagHelper()
        {
        }

        public override void Init(TagHelperContext context)
        {
            AddSelfToContext(context);

            base.Init(context);
        }

        public async override Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await output.GetChildContentAsync();

            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// Specifies the vertical position of the label.
        /// </summary>
        public DiagramConnectionPositionVertical? Vertical { get; set; }

        /// <summary>
        /// Specifies the horizontal position of the label.
        /// </summary>
        public DiagramConnectionPositionHorizontal? Horizontal { get; set; }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentSettingsTagHelperType = typeof(DiagramConnectionDefaultsContentSettingsTagHelper);

            if (context.Items.ContainsKey(parentSettingsTagHelperType))
            {
                var parent = context.Items[parentSettingsTagHelperType] as DiagramConnectionDefaultsContentSettingsTagHelper;

                parent.Position = this;
            }
        }

        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        /// <summary>
        /// Each axis is written only when set, using the Serialize extension. With only Vertical
        /// set, the result has a single "vertical" key.
        /// </summary>
        internal Dictionary<string, object> SerializeSettings()
        {
            var settings = new Dictionary<string, object>();

            if (Vertical.HasValue)
            {
                settings["vertical"] = Vertical.Serialize();
            }
            if (Horizontal.HasValue)
            {
                settings["horizontal"] = Horizontal.Serialize();
            }

            return settings;
        }
    }

    /// <summary>
    /// Razor matches this only for a &lt;fill&gt; element inside &lt;midpoint&gt;, and the midpoint
    /// helper reads it through its Fill property.
    /// </summary>
    [HtmlTargetElement("fill", ParentTag = "midpoint")]
    [SuppressTagRendering]
    public class DiagramConnectionDefaultsEditablePointsMidpointFillSettingsTagHelper : TagHelperChildBase
    {
        public DiagramConnectionDefaultsEditablePointsMidpointFillSettingsTagHelper()
        {
        }

        public override void Init(TagHelperContext context)
        {
            AddSelfToContext(context);

            base.Init(context);
        }

        public async override Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await output.GetChildContentAsync();

            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// Specifies the color of the midpoint.
        /// </summary>
        public string Color { get; set; }

        /// <summary>
        /// Specifies the opacity of the midpoint.
        /// </summary>
        public double? Opacity { get; set; }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentSettingsTagHelperType = typeof(DiagramConnectionDefaultsEditablePointsMidpointSettingsTagHelper);

            if (context.Items.ContainsKey(parentSettingsTagHelperType))
            {
                var parent = context.Items[parentSettingsTagHelperType] as DiagramConnectionDefaultsEditablePointsMidpointSettingsTagHelper;

                parent.Fill = this;
            }
        }

        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        /// <summary>
        /// Color is added only when non-null and passing HasValue, and Opacity only when it has a
        /// value. An element with no attributes therefore serializes to an empty dictionary, and
        /// the midpoint leaves that out.
        /// </summary>
        internal Dictionary<string, object> SerializeSettings()
        {
            var settings = new Dictionary<string, object>();

            if (Color?.HasValue() == true)
            {
                settings["color"] = Color;
            }
            if (Opacity.HasValue)
            {
                settings["opacity"] = Opacity;
            }

            return settings;
        }
    }

    /// <summary>
    /// Razor matches this only for a &lt;midpoint&gt; element under &lt;points&gt;.
    /// RestrictChildren makes Razor report an error for any child tag other than &lt;fill&gt; or
    /// &lt;stroke&gt;.
    /// </summary>
    [HtmlTargetElement("midpoint", ParentTag = "points")]
    [RestrictChildren("fill", "stroke")]
    [SuppressTagRendering]
    public class DiagramConnectionDefaultsEditablePointsMidpointSettingsTagHelper : TagHelperChildBase
    {
        public DiagramConnectionDefaultsEditablePointsMidpointSettingsTagHelper()
        {
        }

        public override void Init(TagHelperContext context)
        {
            AddSelfToContext(context);

            base.Init(context);
        }

        public async override Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // Awaiting child content here runs the nested fill and stroke helpers, which set Fill
            // and Stroke on this instance through their AddSelfToParent. Those properties are
            // filled in only after this await.
            await output.GetChildContentAsync();

            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// Specifies the fill of the midpoint.
        /// </summary>
        [HtmlAttributeNotBound]
        public DiagramConnectionDefaultsEditablePointsMidpointFillSettingsTagHelper Fill { get; set; }

        /// <summary>
        /// Specifies the stroke of the midpoint.
        /// </summary>
        [HtmlAttributeNotBound]
        public DiagramConnectionDefaultsEditablePointsMidpointStrokeSettingsTagHelper Stroke { get; set; }

        /// <summary>
        /// Specifies the radius of the midpoint.
        /// </summary>
        public double? Radius { get; set; }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            // The midpoint attaches to the editable points settings helper, found in context.Items
            // under that helper's type.
            var parentSettingsTagHelperType = typeof(DiagramConnectionDefaultsEditablePointsSettingsTagHelper);

            if (context.Items.ContainsKey(parentSettingsTagHelperType))
            {
                var parent = context.Items[parentSettingsTagHelperType] as DiagramConnectionDefaultsEditablePointsSettingsTagHelper;

                parent.Midpoint = this;
            }
        }

        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        /// <summary>
        /// Fill and Stroke are nested as their own dictionaries. Each one is included only when its
        /// element exists and produced at least one key.
        /// </summary>
        internal Dictionary<string, object> SerializeSettings()
        {
            var settings = new Dictionary<string, object>();

            // A null Fill means no <fill> child was present or attached, so the "fill" key is left
            // out entirely.
            if (Fill != null)
            {
                var serializedFill = Fill.Serialize();
                // An empty dictionary, from a <fill> with no attributes, is dropped rather than
                // sent as an empty object. For example, <fill color="red"/> with Radius 4 gives
                // {"fill": {"color": "red"}, "radius": 4}.
                if (serializedFill.Any())
                {
                    settings["fill"] = serializedFill;
                }
            }
            if (Stroke != null)
            {
                var serializedStroke = Stroke.Serialize();
                // Stroke follows the same rule as fill: a <stroke> element with neither color nor
                // width adds no "stroke" key.
                if (serializedStroke.Any())
                {
                    settings["stroke"] = serializedStroke;
                }
            }
            // Radius is a nullable double, so a radius of 0 is still written because HasValue is
            // true.
            if (Radius.HasValue)
            {
                settings["radius"] = Radius;
            }

            return settings;
        }
    }

    /// <summary>
    /// Razor matches this only for a &lt;stroke&gt; element inside &lt;midpoint&gt;. It supplies
    /// the color and width that the midpoint nests under "stroke".
    /// </summary>
    [HtmlTargetElement("stroke", ParentTag = "midpoint")]
    [SuppressTagRendering]
    public class DiagramConnectionDefaultsEditablePointsMidpointStrokeSettingsTagHelper : TagHelperChildBase
    {
        public DiagramConnectionDefaultsEditablePointsMidpointStrokeSettingsTagHelper()
        {
        }

        public override void Init(TagHelperContext context)
        {
            AddSelfToContext(context);

            base.Init(context);
        }

        public async override Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await output.GetChildContentAsync();

            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// Specifies the color of the stroke.
        /// </summary>
        public string Color { get; set; }

        /// <summary>
        /// Specifies the width of the stroke.
        /// </summary>
        public double? Width { get; set; }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            // The parent key is the midpoint settings type, which the midpoint's own Init placed
            // into the context before its children ran.
            var parentSettingsTagHelperType = typeof(DiagramConnectionDefaultsEditablePointsMidpointSettingsTagHelper);

            if (context.Items.ContainsKey(parentSettingsTagHelperType))
            {
                var parent = context.Items[parentSettingsTagHelperType] as DiagramConnectionDefaultsEditablePointsMidpointSettingsTagHelper;

                parent.Stroke = this;
            }
        }

        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        /// <summary>
        /// Color and Width are added independently. For example, Width 2 alone gives {"width": 2},
        /// and no attributes give an empty dictionary, which the midpoint leaves out.
        /// </summary>
        internal Dictionary<string, object> SerializeSettings()
        {
            var settings = new Dictionary<string, object>();

            if (Color?.HasValue() == true)
            {
                settings["color"] = Color;
            }
            if (Width.HasValue)
            {
                settings["width"] = Width;
            }

            return settings;
        }
    }
}
