namespace Kendo.Mvc.TagHelpers
{
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;

    using Microsoft.AspNetCore.Razor.TagHelpers;
    /// <summary>
    /// The tag helper for <see cref="DiagramConnectionPoint"/>.
    /// </summary>
    [HtmlTargetElement("point", ParentTag = "points", TagStructure = TagStructure.NormalOrSelfClosing)]
    [SuppressTagRendering]
    public class DiagramConnectionPointTagHelper : TagHelperCollectionItemBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DiagramConnectionPointTagHelper"/> class.
        /// </summary>
        public DiagramConnectionPointTagHelper()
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
            // The point attaches to the enclosing points collection tag by its type key. Outside
            // one, the point is dropped.
            var tagHelperType = typeof(DiagramConnectionPointsTagHelper);

            if (context.Items.ContainsKey(tagHelperType))
            {
                var tagHelper = context.Items[tagHelperType] as DiagramConnectionPointsTagHelper;

                // Points append themselves, so waypoints follow the order their tags are
                // processed. Reordering the tags reorders the route.
                tagHelper.Add(this);
            }
        }

        /// <summary>
        /// Serializes the <see cref="DiagramConnectionPointTagHelper"/> instance.
        /// </summary>
        /// <returns>A dictionary containing the serialized settings.</returns>
        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        /// <summary>
        /// Sets the <see cref="DiagramConnectionPoint.X">X</see> property.
        /// </summary>
        public double? X
        {
            get;
            set;
        }

        /// <summary>
        /// Sets the <see cref="DiagramConnectionPoint.Y">Y</see> property.
        /// </summary>
        public double? Y
        {
            get;
            set;
        }

        /// <summary>
        /// X and Y are written independently. A zero coordinate is kept, and a point with neither
        /// set serializes to an empty dictionary.
        /// </summary>
        internal Dictionary<string, object> SerializeSettings()
        {
            var serialized = new Dictionary<string, object>();

            if (X.HasValue)
            {
                serialized["x"] = X;
            }

            if (Y.HasValue)
            {
                serialized["y"] = Y;
            }

            return serialized;
        }
    }
}
