/*
 * Holds the toolbar configuration of a taskboard tag and turns it into a settings dictionary.
 * While processing, it registers itself as the Toolbar of the enclosing taskboard tag helper. The
 * nested items tag helper assigns Items, and Serialize merges the serialized items with the
 * serialized Overflow settings when they exist.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Kendo.Mvc.Infrastructure;

using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers;

[HtmlTargetElement("toolbar", ParentTag = "kendo-taskboard", TagStructure = TagStructure.NormalOrSelfClosing)]
[RestrictChildren("items", "overflow")]
[SuppressTagRendering]
public class TaskBoardToolbarSettingsTagHelper : TagHelperChildBase, IOverflowSettingsContainer {
    [HtmlAttributeNotBound]
    public ToolBarOverflowSettingsTagHelper Overflow { get; set; }

    public TaskBoardToolbarSettingsTagHelper() {
    }

    public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output) {
        await base.ProcessAsync(context, output);
    }

    /// <summary>
    /// If no taskboard tag helper is stored under its type in context.Items, the toolbar is not
    /// attached anywhere.
    /// </summary>
    protected override void AddSelfToParent(TagHelperContext context) {
        var parentType = typeof(TaskBoardTagHelper);

        if (context.Items.ContainsKey(parentType)) {
            ((TaskBoardTagHelper)context.Items[parentType]).Toolbar = this;
        }
    }

    public Dictionary<string, object> Serialize() {
        var settings = SerializeSettings();

        // Overflow is optional. The key is written only when Overflow is set and its Serialize
        // returns a non-null dictionary.
        var overflow = Overflow?.Serialize();

        if (overflow != null) {
            settings["overflow"] = overflow;
        }

        return settings;
    }

    public bool? Enabled { get; set; }

    [HtmlAttributeNotBound]
    public TaskBoardToolbarSettingsItemsTagHelper Items { get; set; }

    internal Dictionary<string, object> SerializeSettings() {
        var settings = new Dictionary<string, object>();

        if (Items != null) {
            // Select is lazy. Any runs Serialize only on the first item, and every item's
            // Serialize runs again whenever the stored sequence is enumerated later.
            var items = Items.Select(i => i.Serialize());

            // An empty items collection leaves the key out instead of emitting an empty list.
            if (items.Any()) {
                settings["items"] = items;
            }
        }

        return settings;
    }
}
