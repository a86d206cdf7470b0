using Kendo.Mvc.Extensions;
using Kendo.Mvc.Rendering;
using Kendo.Mvc.UI;
using Microsoft.AspNetCore.Html;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.AspNetCore.Mvc.TagHelpers;
using Microsoft.AspNetCore.Razor.TagHelpers;
using System.Collections.Generic;
using System.Linq;
using System.Text.Encodings.Web;
using System.Threading.Tasks;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// Defines the &lt;tabstrip-item-action /&gt; tag helper.
    /// This tag helper must be placed within a tag helper &lt;tabstrip-item-actions&gt; declared inside a &lt;tabstrip-item&gt;
    /// </summary>
    [HtmlTargetElement("tabstrip-item-action", ParentTag = "tabstrip-item-actions", TagStructure = TagStructure.NormalOrSelfClosing)]
    [RestrictChildren("icon")]
    [OutputElementHint("button")]
    public class TabStripItemActionTagHelper : TagHelper
    {
        private readonly IIconBuilder _iconBuilder;

        /// <summary>
        /// Initializes a new instance of the <see cref="TabStripItemActionTagHelper" /> class.
        /// </summary>
        public TabStripItemActionTagHelper(IIconBuilder iconBuilder)
        {
            _iconBuilder = iconBuilder;
        }

        /// <summary>
        /// Represents the Kendo icon for the action element.
        /// </summary>
        /// <example>
        /// <code>
        /// <tabstrip-item-action icon="expand" action-handler="jQuery('#myTabStrip').data('kendoTabStrip').expandItem(jQuery('button.k-item').eq(0))" />
        /// </code>
        /// </example>
        public string Icon { get; set; }

        /// <summary>
        /// Represents an icon element defined in its own HTML tag.
        /// </summary>
        /// <example>
        /// <code>
        /// <tabstrip-item-action>
        ///     <icon name="expand"></icon>
        /// </tabstrip-item-action>
        /// </code>
        /// </example>
        [HtmlAttributeNotBound]
        public TabStripItemActionIconSettingsTagHelper IconSettings
        { 
            get; set; 
        }

        /// <summary>
        /// Represents a custom CSS class for an icon element, or a stand-alone icon (when no Icon is declared).
        /// </summary>
        /// <example>
        /// <code>
        /// <tabstrip-item-action icon="expand" icon-class="custom-class" action-handler="jQuery('#myTabStrip').data('kendoTabStrip').expandItem(jQuery('button.k-item').eq(0))" />
        /// </code>
        /// </example>
        public string IconClass { get; set; }

        /// <summary>
        /// Sets additional HTML attributes for the action element.
        /// </summary>
        /// <example>
        /// <code>
        /// <tabstrip-item-action icon="expand" html-attributes="new Dictionary<string, object> { {"id", "Id"} }" action-handler="jQuery('#myTabStrip').data('kendoTabStrip').expandItem(jQuery('button.k-item').eq(0))" />
        /// </code>
        /// </example>
        public IDictionary<string, object> HtmlAttributes { get; set; }

        /// <summary>
        /// Sets a custom JS handler when the button is clicked.
        /// </summary>
        /// <example>
        /// <code>
        /// <tabstrip-item-action icon="expand" action-handler="jQuery('#myTabStrip').data('kendoTabStrip').expandItem(jQuery('button.k-item').eq(0))" />
        /// </code>
        /// </example>
        public string ActionHandler { get; set; }

        /// <inheritdoc/>
        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);

            context.Items[GetType()] = this;
            await output.GetChildContentAsync();

            // The rendered tag is always a button with an explicit end tag, so a self-closing
            // source tag still yields a container for the icon markup.
            output.TagName = "button";
            output.TagMode = TagMode.StartTagAndEndTag;
            output.AddClass("k-button", HtmlEncoder.Default);
            output.AddClass("k-button-flat", HtmlEncoder.Default);
            output.AddClass("k-icon-button", HtmlEncoder.Default);

            // Throwaway builder used only to merge the HtmlAttributes dictionary into the output's
            // attributes.
            var tagBuilder = new TagBuilder("button");

            if (HtmlAttributes != null && HtmlAttributes.Any())
            {
                tagBuilder.MergeAttributes(HtmlAttributes);

                output.MergeAttributes(tagBuilder);
            }
            // Set after the merge so user-supplied values for these two attributes are
            // overwritten; type "button" keeps the action from submitting an enclosing form.
            output.Attributes.SetAttribute("unselectable", "on");
            output.Attributes.SetAttribute("type", "button");
            var icon = CreateIcon();

            if (icon != null)
            {
                output.Content.AppendHtml(icon);
            }

            // The handler is emitted as a data-action attribute holding script text, not as an
            // onclick attribute.
            if (ActionHandler.HasValue())
            {
                output.Attributes.SetAttribute("data-action", ActionHandler);
            }
        }

        /// <summary>
        /// Icon source precedence: the Icon attribute, then a child icon element's name, then
        /// IconClass alone on an unnamed icon. Returns null when none of the three has a value, and
        /// then no icon content is appended.
        /// </summary>
        private TagBuilder CreateIcon()
        {
            TagBuilder tagBuilder = null;

            if (Icon.HasValue())
            {
                tagBuilder = _iconBuilder
                    .CreateIcon(Icon, null, "TabStrip")
                    .ToTagBuilder();
            }
            else if (IconSettings?.Name.HasValue() == true)
            {
                // An unrecognised or missing variant becomes null rather than an error.
                tagBuilder = _iconBuilder
                    .CreateIcon(IconSettings.Name, ParseIconVariant(IconSettings.Variant), "TabStrip")
                    .ToTagBuilder();
            }
            else if (IconClass.HasValue())
            {
                // With no icon name, the icon element exists only to carry IconClass.
                tagBuilder = _iconBuilder
                    .CreateIcon(string.Empty, null, "TabStrip")
                    .ToTagBuilder();
            }

            // IconClass is added on top of whichever branch built the icon, so with a named icon
            // it acts as an extra class.
            if (tagBuilder != null && IconClass.HasValue())
            {
                tagBuilder.AddCssClass(IconClass);
            }

            return tagBuilder;
        }

        /// <summary>
        /// Case-insensitive, so "outline" and "Outline" parse alike; any text that does not match
        /// an IconVariant member gives null.
        /// </summary>
        private static IconVariant? ParseIconVariant(string variant)
        {
            if (System.Enum.TryParse(variant, true, out IconVariant parsedVariant))
            {
                return parsedVariant;
            }

            return null;
        }
    }
}
