using System.Collections.Generic;
using Kendo.Mvc.Extensions;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// A command of a grid column: a built-in one by name ("edit", "destroy") or a custom one with
    /// its click handler.
    /// </summary>
    [HtmlTargetElement("column-command", ParentTag = "commands", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class GridColumnCommandTagHelper : TagHelperCollectionItemBase
    {
        public string Name { get; set; }

        public string Text { get; set; }

        public string IconClass { get; set; }

        /// <summary>
        /// The JavaScript function called when the command is clicked.
        /// </summary>
        public string Click { get; set; }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parent = typeof(GridColumnCommandsTagHelper);
            if (context.Items.ContainsKey(parent))
            {
                (context.Items[parent] as GridColumnCommandsTagHelper).Add(this);
            }
        }

        internal Dictionary<string, object> Serialize()
        {
            var settings = new Dictionary<string, object>();

            if (Name.HasValue())
            {
                settings["name"] = Name;
            }

            if (Text.HasValue())
            {
                settings["text"] = Text;
            }

            if (IconClass.HasValue())
            {
                settings["iconClass"] = IconClass;
            }

            if (Click.HasValue())
            {
                settings["click"] = CreateHandler(Click);
            }

            return settings;
        }
    }
}
