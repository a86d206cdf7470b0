namespace Kendo.Mvc.TagHelpers
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;

    using Kendo.Mvc.Extensions;

    using Microsoft.AspNetCore.Razor.TagHelpers;
    /// <summary>
    /// The tag helper for <see cref="DiagramConnectionFromSettings"/>.
    /// </summary>
    [HtmlTargetElement("from", ParentTag = "connection", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class DiagramConnectionFromSettingsTagHelper : TagHelperChildBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DiagramConnectionFromSettingsTagHelper"/> class.
        /// </summary>
        public DiagramConnectionFromSettingsTagHelper()
           : base()
        {
        }

        /// <summary>
        /// Sets the <see cref="DiagramConnectionFromSettings.Id">Id</see> property.
        /// </summary>
        public string Id
        {
            get;
            set;
        }

        /// <summary>
        /// Sets the <see cref="DiagramConnectionFromSettings.Connector">Connector</see> property.
        /// </summary>
        public string Connector
        {
            get;
            set;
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
            // The start point attaches to the enclosing connection tag by its type key. Outside
            // one, it is ignored.
            var tagHelperType = typeof(DiagramConnectionTagHelper);

            if (context.Items.ContainsKey(tagHelperType))
            {
                var tagHelper = context.Items[tagHelperType] as DiagramConnectionTagHelper;

                // Assignment, so a second from tag in the same connection replaces the first.
                tagHelper.From = this;
            }
        }

        /// <summary>
        /// Serializes the <see cref="DiagramConnectionFromSettingsTagHelper"/> instance.
        /// </summary>
        /// <returns>A dictionary containing the serialized settings.</returns>
        public Dictionary<string, object> Serialize()
        {
            // Builds on the coordinate dictionary and adds Id and Connector. Code that calls
            // SerializeSettings directly gets only X and Y.
            var serialized = SerializeSettings();

            // Only null is checked here, so an empty Id is still written as an "id" entry.
            // Connector goes through HasValue() instead.
            if (Id != null)
            {
                serialized["id"] = Id;
            }

            if (Connector.HasValue())
            {
                serialized["connector"] = Connector;
            }

            return serialized;
        }

        /// <summary>
        /// Sets the <see cref="DiagramConnectionFromSettings.X">X</see> property.
        /// </summary>
        public double? X
        {
            get;
            set;
        }

        /// <summary>
        /// Sets the <see cref="DiagramConnectionFromSettings.Y">Y</see> property.
        /// </summary>
        public double? Y
        {
            get;
            set;
        }

        /// <summary>
        /// X and Y are independent. A zero coordinate is kept, and setting neither one leaves only
        /// Id and Connector, if those are present.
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
