/*
 * Represents one custom scheduler toolbar tool that can be written under any of four tag names,
 * registers it with the matching parent collection, and turns its attributes into a settings
 * dictionary. The tag name decides which collection type is looked up in context.Items, so the
 * same class serves the general, desktop, mobile main and mobile nav tool lists. Serialize reads
 * the bound attributes and the Templates dictionary: the template sources are tried in a fixed
 * order, and a commands group overrides the type.
 */
using Kendo.Mvc.Extensions;
using Kendo.Mvc.UI;
using Microsoft.AspNetCore.Razor.TagHelpers;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// Represents the Custom Toolbar Tool TagHelper of Kendo Scheduler component.
    /// </summary>
    [SuppressTagRendering]
    [HtmlTargetElement("scheduler-tool", ParentTag = "scheduler-toolbar-items", TagStructure = TagStructure.NormalOrSelfClosing)]
    [HtmlTargetElement("scheduler-desktop-tool", ParentTag = "scheduler-desktop-items", TagStructure = TagStructure.NormalOrSelfClosing)]
    [HtmlTargetElement("scheduler-mobile-main-tool", ParentTag = "scheduler-mobile-main-items", TagStructure = TagStructure.NormalOrSelfClosing)]
    [HtmlTargetElement("scheduler-mobile-nav-tool", ParentTag = "scheduler-mobile-nav-items", TagStructure = TagStructure.NormalOrSelfClosing)]
    [RestrictChildren("scheduler-tool-template")]
    public class SchedulerToolbarCustomToolTagHelper : TagHelperCollectionItemBase, ITemplateComponent
    {
        /// <summary>
        /// Key under which Serialize looks up a nested template's handler name in Templates; it is
        /// the same tag name that RestrictChildren allows as the only child.
        /// </summary>
        private const string ToolTemplateName = "scheduler-tool-template";

        /// <summary>
        /// Sets the text of the component.
        /// </summary>
        public string Name { get; set; }
        
        /// <summary>
        /// Sets the type of the component.
        /// </summary>
        public string Type { get; set; }

        /// <summary>
        /// Sets the template of the component.
        /// </summary>
        public string Template { get; set; }

        /// <summary>
        /// Sets the template handler of the component.
        /// </summary>
        public string TemplateHandler { get; set; }

        /// <summary>
        /// Sets the commandsGroup of the component.
        /// </summary>
        public string[] CommandsGroup { get; set; }

        /// <summary>
        /// Sets the Template of the component.
        /// </summary>
        [HtmlAttributeNotBound]
        public IDictionary<string, string> Templates { get; } = new Dictionary<string, string>();

        /// <summary>
        /// Initializes a new instance of the <see cref="SchedulerToolbarCustomToolTagHelper"/> class.
        /// </summary>
        public SchedulerToolbarCustomToolTagHelper()
        {
        }

        /// <inheritdoc />
        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        /// <inheritdoc />
        protected override void AddSelfToParent(TagHelperContext context)
        {
            // This starting value is always replaced by a matched case, and any unmatched tag
            // returns before the key is used.
            var key = typeof(SchedulerToolbarCustomToolTagHelperCollection);
            // Maps the tag name to the collection type that its parent element is stored under in
            // context.Items. For example, scheduler-desktop-tool, which may appear only under
            // scheduler-desktop-items, maps to SchedulerToolbarDesktopToolTagHelperCollection.
            switch (context.TagName)
            {
                case "scheduler-tool":
                    key = typeof(SchedulerToolbarCustomToolTagHelperCollection);
                    break;
                case "scheduler-desktop-tool":
                    key = typeof(SchedulerToolbarDesktopToolTagHelperCollection);
                    break;
                case "scheduler-mobile-main-tool":
                    key = typeof(SchedulerToolbarMobileMainToolTagHelperCollection);
                    break;
                case "scheduler-mobile-nav-tool":
                    key = typeof(SchedulerToolbarMobileNavToolTagHelperCollection);
                    break;
                default:
                    // For any other tag name, the tool is not registered anywhere.
                    return;
            }

            // Find parent collection
            if (context.Items.ContainsKey(key))
            {
                // The same tag name picks the concrete collection type to cast to. If no parent is
                // stored under the key, the tool is quietly left out.
                switch (context.TagName)
                {
                    case "scheduler-tool":
                        (context.Items[key] as SchedulerToolbarCustomToolTagHelperCollection).Add(this);
                        break;
                    case "scheduler-desktop-tool":
                        (context.Items[key] as SchedulerToolbarDesktopToolTagHelperCollection).Add(this);
                        break;
                    case "scheduler-mobile-main-tool":
                        (context.Items[key] as SchedulerToolbarMobileMainToolTagHelperCollection).Add(this);
                        break;
                    case "scheduler-mobile-nav-tool":
                        (context.Items[key] as SchedulerToolbarMobileNavToolTagHelperCollection).Add(this);
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Builds the client settings for this tool, adding only the options that were set, so an
        /// empty dictionary comes back when nothing is set.
        /// </summary>
        public Dictionary<string, object> Serialize()
        {
            var settings = new Dictionary<string, object>();

            if (Name.HasValue())
            {
                settings["name"] = Name;
            }

            if (Type.HasValue())
            {
                settings["type"] = Type;
            }

            // Template sources are tried in order: TemplateHandler, then Template, then a nested
            // template. For example, if TemplateHandler is "fn" and Template is "<b/>", the result
            // holds a descriptor named "fn" and Template is ignored.
            if (TemplateHandler.HasValue())
            {
                // Wrapping the handler name in a ClientHandlerDescriptor marks the value as a
                // handler reference, not literal template text.
                settings["template"] = new ClientHandlerDescriptor { HandlerName = TemplateHandler };
            }
            else if (Template.HasValue())
            {
                settings["template"] = Template;
            }
            else if (Templates.ContainsKey(ToolTemplateName))
            {
                settings["template"] = new ClientHandlerDescriptor { HandlerName = Templates[ToolTemplateName] };
            }

            // Any non-null CommandsGroup, even an empty one, replaces Type. For example, Type
            // "button" with CommandsGroup {"a","b"} yields type "buttonGroup" and buttons
            // ["a","b"].
            if(CommandsGroup != null)
            {
                settings["type"] = "buttonGroup";
                settings["buttons"] = CommandsGroup;
            }

            return settings;
        }
    }
}
