/*
 * Turns one button tag of the task board's edit pane into a dictionary of client options. While
 * tags are processed, the button finds the buttons tag registered in the context items and adds
 * itself to it. Later each collected button is asked to Serialize. Serialize writes a key only for
 * an attribute that was set, so a button with no attributes yields an empty dictionary.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using Kendo.Mvc.Extensions;

using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// One button of the task board's edit pane; it joins the buttons of the editable tag.
    /// </summary>
    [HtmlTargetElement("button", ParentTag = "buttons", TagStructure = TagStructure.NormalOrSelfClosing)]
    [RestrictChildren("icon")]
    [SuppressTagRendering]
    public class TaskBoardEditableSettingsButtonTagHelper : TagHelperCollectionItemBase
    {
        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// Looks up the enclosing buttons tag by its type key; without one, the button is added
        /// nowhere and is never serialized.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentType = typeof(TaskBoardEditableSettingsButtonsTagHelper);

            if (context.Items.ContainsKey(parentType))
            {
                (context.Items[parentType] as TaskBoardEditableSettingsButtonsTagHelper).Add(this);
            }
        }

        public string Name { get; set; }

        public string Text { get; set; }

        public string Icon { get; set; }

        /// <summary>
        /// Not bound from an HTML attribute: it is filled from the nested icon child tag and used
        /// only when the icon attribute is empty.
        /// </summary>
        [HtmlAttributeNotBound]
        public TaskBoardEditableButtonIconSettingsTagHelper IconSettings { get; set; }

        public string SpriteCssClass { get; set; }

        public string Command { get; set; }

        public string Options { get; set; }

        /// <summary>
        /// Nullable so that an explicit false is still written, while an omitted attribute adds no
        /// key.
        /// </summary>
        public bool? Primary { get; set; }

        public Dictionary<string, object> Serialize()
        {
            var settings = new Dictionary<string, object>();

            if (Name?.HasValue() == true)
            {
                settings["name"] = Name;
            }

            if (Text?.HasValue() == true)
            {
                settings["text"] = Text;
            }

            // An icon name given on the button wins over an icon child.
            if (Icon?.HasValue() == true)
            {
                settings["icon"] = Icon;
            }
            else if (IconSettings != null)
            {
                var iconSettings = IconSettings.Serialize();

                // An icon child that set nothing gives an empty dictionary, which is left out
                // rather than written as an empty object.
                if (iconSettings.Any())
                {
                    settings["icon"] = iconSettings;
                }
            }

            if (SpriteCssClass?.HasValue() == true)
            {
                settings["spriteCssClass"] = SpriteCssClass;
            }

            if (Command?.HasValue() == true)
            {
                settings["command"] = Command;
            }

            if (Options?.HasValue() == true)
            {
                settings["options"] = Options;
            }

            if (Primary.HasValue)
            {
                settings["primary"] = Primary;
            }

            return settings;
        }
    }
}
