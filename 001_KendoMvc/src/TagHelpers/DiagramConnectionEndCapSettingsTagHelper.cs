namespace Kendo.Mvc.TagHelpers
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;

    using Kendo.Mvc.Extensions;

    using Microsoft.AspNetCore.Razor.TagHelpers;
    /// <summary>
    /// The tag helper for <see cref="DiagramConnectionEndCapSettings"/>.
    /// </summary>
    [HtmlTargetElement("end-cap", ParentTag = "connection", TagStructure = TagStructure.NormalOrSelfClosing)]
    [SuppressTagRendering]
    [RestrictChildren("fill", "stroke", "anchor")]
    public class DiagramConnectionEndCapSettingsTagHelper : TagHelperChildBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DiagramConnectionEndCapSettingsTagHelper"/> class.
        /// </summary>
        public DiagramConnectionEndCapSettingsTagHelper()
           : base()
        {
        }

        /// <summary>
        /// Synchronously executes the <see cref="T:Microsoft.AspNetCore.Razor.TagHelpers.TagHelper"/> with the given <paramref name="context"/> and <paramref name="output"/>.
        /// </summary>
        /// <param name="context">Contains information associated with the current HTML tag.</param>
        /// <param name="output">A stateful HTML element used to generate an HTML tag.</param>
        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// Adds itself to its parent <see cref="T:Microsoft.AspNetCore.Razor.TagHelpers.TagHelper"/>.
        /// </summary>
        /// <param name="context">Contains information associated with the current HTML tag.</param>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            // The end cap attaches to the enclosing connection tag by its type key. Without that
            // entry its settings are lost.
            var tagHelperType = typeof(DiagramConnectionTagHelper);

            if (context.Items.ContainsKey(tagHelperType))
            {
                var tagHelper = context.Items[tagHelperType] as DiagramConnectionTagHelper;

                // Assignment, so a second end-cap tag in the same connection replaces the first.
                tagHelper.EndCap = this;
            }
        }

        /// <summary>
        /// Serializes the <see cref="DiagramConnectionEndCapSettingsTagHelper"/> instance.
        /// </summary>
        /// <returns>A dictionary containing the serialized settings.</returns>
        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        /// <summary>
        /// Sets the <see cref="DiagramConnectionEndCapFillSettings"/> of your <see cref="DiagramConnectionEndCapSettings"/> in its tag form. Technically this is the same as using the &lt;fill&gt; tag
        /// </summary>
        [HtmlAttributeName("fill")]
        public string FillValue
        {
            get;
            set;
        }

        /// <summary>
        /// Sets the tag helper way for setting <see cref="DiagramConnectionEndCapSettingsTagHelper"/> via its tag structure. The tag structure acts the same as if you were to set the property via the tag helper.
        /// </summary>
        [HtmlAttributeNotBound]
        public DiagramConnectionEndCapFillSettingsTagHelper Fill
        {
            get;
            set;
        }

        /// <summary>
        /// Sets the <see cref="DiagramConnectionEndCapStrokeSettings"/> of your <see cref="DiagramConnectionEndCapSettings"/> in its tag form. Technically this is the same as using the &lt;stroke&gt; tag
        /// </summary>
        [HtmlAttributeName("stroke")]
        public string StrokeValue
        {
            get;
            set;
        }

        /// <summary>
        /// Sets the tag helper way for setting <see cref="DiagramConnectionEndCapSettingsTagHelper"/> via its tag structure. The tag structure acts the same as if you were to set the property via the tag helper.
        /// </summary>
        [HtmlAttributeNotBound]
        public DiagramConnectionEndCapStrokeSettingsTagHelper Stroke
        {
            get;
            set;
        }

        /// <summary>
        /// Sets the <see cref="DiagramConnectionEndCapSettings.Type">Type</see> property.
        /// </summary>
        public string Type
        {
            get;
            set;
        }

        /// <summary>
        /// Sets the <see cref="DiagramConnectionEndCapSettings.Path">Path</see> property.
        /// </summary>
        public string Path
        {
            get;
            set;
        }

        /// <summary>
        /// Sets the tag helper way for setting <see cref="DiagramConnectionEndCapSettingsTagHelper"/> via its tag structure. The tag structure acts the same as if you were to set the property via the tag helper.
        /// </summary>
        [HtmlAttributeNotBound]
        public DiagramConnectionEndCapAnchorSettingsTagHelper Anchor
        {
            get;
            set;
        }

        /// <summary>
        /// Sets the <see cref="DiagramConnectionEndCapSettings.Radius">Radius</see> property.
        /// </summary>
        public double? Radius
        {
            get;
            set;
        }

        /// <summary>
        /// Child tags are serialized into nested dictionaries. A child that produces no keys is
        /// left out, and so is its key here.
        /// </summary>
        internal Dictionary<string, object> SerializeSettings()
        {
            var serialized = new Dictionary<string, object>();

            // The attribute form wins over the child tag, and the value changes shape. With
            // fill="red" and a nested fill tag set to blue, "fill" is the string "red" and the
            // child is ignored. With no attribute, "fill" is an object such as { color: "blue" }.
            if (this.FillValue.HasValue())
            {
                serialized["fill"] = this.FillValue;
            }
            else if (this.Fill != null)
            {
                var fill = this.Fill.Serialize();

                if (fill.Any())
                {
                    serialized["fill"] = fill;
                }
            }

            // Same precedence as fill: the stroke attribute is sent as a plain string and shadows
            // any nested stroke tag.
            if (this.StrokeValue.HasValue())
            {
                serialized["stroke"] = this.StrokeValue;
            }
            else if (this.Stroke != null)
            {
                var stroke = this.Stroke.Serialize();

                if (stroke.Any())
                {
                    serialized["stroke"] = stroke;
                }
            }

            if (this.Type.HasValue())
            {
                serialized["type"] = this.Type;
            }

            if (this.Path.HasValue())
            {
                serialized["path"] = this.Path;
            }

            // There is no attribute form for anchor. Only the child tag can supply it, and an
            // anchor without X or Y adds nothing.
            if (this.Anchor != null)
            {
                var anchor = this.Anchor.Serialize();

                if (anchor.Any())
                {
                    serialized["anchor"] = anchor;
                }
            }

            // Radius 0 is still written; only an unset value is omitted.
            if (this.Radius.HasValue)
            {
                serialized["radius"] = this.Radius;
            }

            return serialized;
        }
    }
}
