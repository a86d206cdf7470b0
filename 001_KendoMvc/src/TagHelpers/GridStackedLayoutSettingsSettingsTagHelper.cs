using System;
using System.Collections.Generic;

using Microsoft.AspNetCore.Http.Extensions;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// The stacked layout settings tag helper is used to configure stacked layout in <see cref="GridTagHelper"/>.
    /// </summary>

    [HtmlTargetElement("stacked-layout-settings", ParentTag = "kendo-grid", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class GridStackedLayoutSettingsSettingsTagHelper : TagHelperChildBase
    {
        /// <summary>
        /// Creates a new instance of the <see cref="GridStackedLayoutSettingsSettingsTagHelper"/> class.
        /// </summary>

        public GridStackedLayoutSettingsSettingsTagHelper() { }

        /// <summary>
        /// Configures the number of columns responsive layout uses.
        /// </summary>
        public object[] ColsArray { get; set; }

        /// <inheritdoc />
        public override async System.Threading.Tasks.Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        /// <inheritdoc />
        protected override void AddSelfToParent(TagHelperContext context)
        {
            Type parentType = typeof(GridTagHelper);
            // The enclosing grid is looked up under its type in the shared context items; if none
            // is registered there, these settings are dropped without an error.
            if (context.Items.ContainsKey(parentType))
            {
                (context.Items[parentType] as GridTagHelper).StackedLayoutSettings = this;
            }
        }

        public Dictionary<string, object> Serialize()
        {
            var settings = SerializeSettings();
            if (ColsArray != null && ColsArray.Length > 0)
            {
                // A non-empty ColsArray overwrites the "cols" entry written from Cols, so the list
                // wins when both are set, while an empty array leaves Cols in place.
                settings["cols"] = ColsArray;
            }
            return settings;
        }

        /// <summary>
        /// Configures the number of columns responsive layout uses.
        /// </summary>
        public double? Cols { get; set; }

        internal Dictionary<string, object> SerializeSettings()
        {
            var settings = new Dictionary<string, object>();

            // When Cols is null no "cols" key is written, so the result may be empty.
            if (Cols.HasValue)
            {
                settings["cols"] = Cols;
            }

            return settings;
        }
    }
}
