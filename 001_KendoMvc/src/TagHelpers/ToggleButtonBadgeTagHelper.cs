/*
 * Copies the attributes of a badge child tag onto the Badge settings of the enclosing toggle
 * button tag. It does this only when that tag is found in context.Items under its type. Outside
 * such a tag it does nothing, and the badge writes no markup of its own.
 */
using Kendo.Mvc.UI;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// The badge of a toggle button tag, as the HTML helper's Badge() sets it.
    /// </summary>
    [HtmlTargetElement("badge", ParentTag = "kendo-togglebutton", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class ToggleButtonBadgeTagHelper : TagHelperChildBase
    {
        public string Text { get; set; }

        public ComponentSize? Size { get; set; }

        public BadgeAlign? Align { get; set; }

        public BadgePosition? Position { get; set; }

        public Rounded? Rounded { get; set; }

        public BadgeColor? ThemeColor { get; set; }

        public BadgeFill? Fill { get; set; }

        public bool? Visible { get; set; }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            if (context.Items.ContainsKey(typeof(ToggleButtonTagHelper)))
            {
                // Every property is assigned, including null ones, so a second badge tag
                // overwrites everything the first one set.
                var badge = (context.Items[typeof(ToggleButtonTagHelper)] as ToggleButtonTagHelper).Badge;
                badge.Text = Text;
                badge.Size = Size;
                badge.Align = Align;
                badge.Position = Position;
                badge.Rounded = Rounded;
                badge.ThemeColor = ThemeColor;
                badge.Fill = Fill;
                badge.Visible = Visible;
            }
        }
    }
}
