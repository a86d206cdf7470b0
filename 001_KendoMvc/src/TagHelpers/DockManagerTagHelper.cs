/*
 * Renders a kendo-dockmanager tag as an empty div and emits a DockManager initialization script
 * whose rootPane option comes from RootPane. RootPane is filled by the root-pane child, which
 * copies its attributes onto it and hands its pane list to the nested pane tags.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Kendo.Mvc.Rendering;
using Kendo.Mvc.UI;
using Microsoft.AspNetCore.Mvc.TagHelpers;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// The tag helper of the DockManager: an element set up with its root pane and the panes nested in it.
    /// </summary>
    [HtmlTargetElement("kendo-dockmanager")]
    [RestrictChildren("root-pane")]
    public class DockManagerTagHelper : TagHelperBase
    {
        public DockManagerTagHelper(IKendoHtmlGenerator generator)
            : base(generator)
        {
        }

        [HtmlAttributeNotBound]
        public DockManagerRootPaneSettings RootPane { get; } = new DockManagerRootPaneSettings();

        protected override void WriteHtml(TagHelperOutput output)
        {
            GenerateId(output);
            var tag = Generator.GenerateTag("div", ViewContext, Id, Name, new Dictionary<string, object>());
            output.TagName = "div";
            output.TagMode = TagMode.StartTagAndEndTag;
            // Any markup left by the children is dropped; the panes reach the client only through
            // the rootPane option.
            output.Content.Clear();
            output.MergeAttributes(tag);
        }

        protected override string GetInitializationScript()
        {
            return Initializer.Initialize(Selector, "DockManager", Serialize());
        }

        protected override Dictionary<string, object> SerializeSettings()
        {
            var settings = base.SerializeSettings();

            var rootPane = RootPane.ToJson();
            // An empty RootPane, as when no root-pane child ran, leaves the rootPane key out.
            if (rootPane.Any())
            {
                settings["rootPane"] = rootPane;
            }

            return settings;
        }
    }
}
