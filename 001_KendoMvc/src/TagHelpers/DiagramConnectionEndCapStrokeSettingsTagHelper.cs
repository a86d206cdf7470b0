namespace Kendo.Mvc.TagHelpers
{
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;

    using Kendo.Mvc.Extensions;
    using Kendo.Mvc.UI;

    using Microsoft.AspNetCore.Razor.TagHelpers;
    /// <summary>
    /// The tag helper for <see cref="DiagramConnectionEndCapStrokeSettings"/>.
    /// </summary>
    [HtmlTargetElement("stroke", ParentTag = "end-cap", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class DiagramConnectionEndCapStrokeSettingsTagHelper : TagHelperChildBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DiagramConnectionEndCapStrokeSettingsTagHelper"/> class.
        /// </summary>
        public DiagramConnectionEndCapStrokeSettingsTagHelper()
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
            // Another stroke tag helper exists for hover. Which one applies depends on the parent
            // tag, and this one registers only with an enclosing end-cap.
            var tagHelperType = typeof(DiagramConnectionEndCapSettingsTagHelper);

            if (context.Items.ContainsKey(tagHelperType))
            {
                var tagHelper = context.Items[tagHelperType] as DiagramConnectionEndCapSettingsTagHelper;

                // Assignment, so the last stroke tag inside an end-cap is the one used.
                tagHelper.Stroke = this;
            }
        }

        /// <summary>
        /// Serializes the <see cref="DiagramConnectionEndCapStrokeSettingsTagHelper"/> instance.
        /// </summary>
        /// <returns>A dictionary containing the serialized settings.</returns>
        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        /// <summary>
        /// Sets the <see cref="DiagramConnectionEndCapStrokeSettings.Color">Color</see> property.
        /// </summary>
        public string Color
        {
            get;
            set;
        }

        /// <summary>
        /// Sets the <see cref="DiagramConnectionEndCapStrokeSettings.LineCap">LineCap</see> property.
        /// </summary>
        public DiagramStrokeLineCap? LineCap
        {
            get;
            set;
        }

        /// <summary>
        /// Sets the <see cref="DiagramConnectionEndCapStrokeSettings.LineJoin">LineJoin</see> property.
        /// </summary>
        public DiagramStrokeLineJoin? LineJoin
        {
            get;
            set;
        }

        /// <summary>
        /// Sets the <see cref="DiagramConnectionEndCapStrokeSettings.DashType">DashType</see> property.
        /// </summary>
        public DiagramDashType? DashType
        {
            get;
            set;
        }

        /// <summary>
        /// Sets the <see cref="DiagramConnectionEndCapStrokeSettings.Width">Width</see> property.
        /// </summary>
        public double? Width
        {
            get;
            set;
        }

        /// <summary>
        /// Each key is written only when set. Enum settings are converted with Serialize() before
        /// storing rather than being stored as enum values.
        /// </summary>
        internal Dictionary<string, object> SerializeSettings()
        {
            var serialized = new Dictionary<string, object>();

            if (this.Color.HasValue())
            {
                serialized["color"] = this.Color;
            }

            if (this.LineCap.HasValue)
            {
                serialized["lineCap"] = this.LineCap.Serialize();
            }

            if (this.LineJoin.HasValue)
            {
                serialized["lineJoin"] = this.LineJoin.Serialize();
            }

            if (this.DashType.HasValue)
            {
                serialized["dashType"] = this.DashType.Serialize();
            }

            // A width of 0 is kept, since only null is skipped.
            if (this.Width.HasValue)
            {
                serialized["width"] = this.Width;
            }

            return serialized;
        }
    }
}
