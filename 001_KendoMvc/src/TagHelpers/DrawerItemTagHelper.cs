using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.UI;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// These are the tag helpers that provide a Razor syntax for the <see cref="Drawer"/> widget.
    /// </summary>
    [HtmlTargetElement("drawer-item", ParentTag = "drawer-items", TagStructure = TagStructure.NormalOrSelfClosing)]
    [RestrictChildren("drawer-items", "drawer-item-template","mini-template", "icon")]
    [SuppressTagRendering]
    public class DrawerItemTagHelper : TagHelperCollectionItemBase, ITemplateComponent
    {

        private const string TemplateName = "drawer-item-template";
        private const string MiniTemplateName = "mini-template";

        private DrawerItemTagHelper PreviousInstance { get; set; }

        /// <summary>
        /// Collection of all template tag helpers in this tag helper.
        /// </summary>
        [HtmlAttributeNotBound]
        public IList<DrawerItemTagHelper> Items { get; set; } = new List<DrawerItemTagHelper>();

        private IDictionary<string, string> Attributes { get; set; } = new Dictionary<string, string>();

        /// <summary>
        /// Collection of templates where the key is the name of the template and the value is the content of the template.
        /// </summary>
        [HtmlAttributeNotBound]
        public IDictionary<string, string> Templates { get; } = new Dictionary<string, string>();

        /// <summary>
        /// Creates a new instance of the <see cref="DrawerItemTagHelper"/> class.
        /// </summary>
        public DrawerItemTagHelper()
        {
        }

        /// <inheritdoc />
        public override void Init(TagHelperContext context)
        {
            AddSelfToContext(context);
            base.Init(context);
        }

        /// <inheritdoc />
        public async override Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // Items nest, and each one keys the shared context by its type. The outer item is
            // remembered here so it can be restored after the children run.
            var contextKey = this.GetType();

            if (context.Items.ContainsKey(contextKey))
            {
                PreviousInstance = context.Items[contextKey] as DrawerItemTagHelper;
            }

            // Children run now and find this item under the type key, which is how nested
            // drawer-items and the icon tag attach to it.
            await output.GetChildContentAsync();

            // Restores the enclosing item, so a sibling declared after this one attaches to the
            // right parent. For the outermost item PreviousInstance is null and this item stays
            // registered.
            context.Items[contextKey] = PreviousInstance ?? this;

            // Leftover HTML attributes are captured after the children run and are passed to the
            // client as "attr". A duplicate attribute name would make ToDictionary throw.
            Attributes = output.Attributes.ToDictionary(a => a.Name, a => a.Value.ToString());

            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// Pass self instance to parent tag helper if needed. This is an abstract method which must be implemented in all child tag helpers.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentContextKey = typeof(DrawerItemNestedItemsTagHelper);

            // An enclosing nested drawer-items takes priority. The top-level drawer-items is used
            // only when there is none.
            if (context.Items.ContainsKey(parentContextKey))
            {
                (context.Items[parentContextKey] as DrawerItemNestedItemsTagHelper).Add(this);
                return;
            }

            // A top-level item needs a registered drawer-items. If there is none, the cast yields
            // null and the Add call throws.
            parentContextKey = typeof(DrawerItemsTagHelper);

            (context.Items[parentContextKey] as DrawerItemsTagHelper).Add(this);
        }

        /// <summary>
        /// Serialize the tag helper and return a dictionary result
        /// </summary>
        public Dictionary<string, object> Serialize()
        {
            var settings = SerializeSettings();

            // Attributes starts as an empty dictionary, so "attr" is always emitted, empty when no
            // extra attributes were given.
            if (Attributes != null) {
              settings["attr"] = Attributes;
            }

            // The "items" value is a lazy sequence. Each child is serialized recursively when the
            // result is enumerated.
            if (Items != null && Items.Any()) {
              settings["items"] = Items.Select(i => i.Serialize());
            }

            // Template content is merged last, so it can supersede the "template" and
            // "miniTemplate" handler names set in SerializeSettings, depending on how Merge treats
            // existing keys.
            settings.Merge(SerializeTemplates());

            return settings;
        }

        /// <summary>
        /// Specifies the inner text of the drawer item.
        /// </summary>
        public string Text { get; set; }

        /// <summary>
        /// Specifies an icon from an external icon set to be displayed beside the item text.
        /// </summary>
        [HtmlAttributeName("icon")]
        public string Icon { get; set; }

        /// <summary>
        /// The settings of the icon element.
        /// </summary>
        [HtmlAttributeNotBound]
        public DrawerItemIconSettingsTagHelper IconSettings { get; set; }

        /// <summary>
        /// Specifies that the separator will be rendered.
        /// </summary>
        public bool? Separator { get; set; }

        /// <summary>
        /// Specifies the selected state of the item.
        /// </summary>
        public bool? Selected { get; set; }

        /// <summary>
        /// Specifies the enabled state of the item.
        /// </summary>
        public bool? Enabled { get; set; }

        /// <summary>
        /// Specifies an additional CSS class rendered on the DrawerItem element.
        /// </summary>
        public string CssClass { get; set; }

        /// <summary>
        /// The name of a client-side handler which will be called when a drawer item is being rendered.
        /// </summary>
        public string TemplateHandler { get; set; }

        /// <summary>
        /// The name of a client-side handler which will be called to render the mini template for a drawer item.
        /// </summary>
        public string MiniTemplateHandler { get; set; }

        /// <summary>
        /// Specifies the expanded state of the item.
        /// This setting is only valid when used with child items.
        /// </summary>
        public bool? Expanded { get; set; }

        internal Dictionary<string, object> SerializeSettings()
        {
            var settings = new Dictionary<string, object>();

            if (Text?.HasValue() == true)
            {
                settings["text"] = Text;
            }

            // A plain icon attribute wins over a nested icon tag. The nested tag is consulted only
            // when the attribute is null or empty.
            if (Icon?.HasValue() == true)
            {
                settings["icon"] = Icon;
            }
            else if (IconSettings != null)
            {
                var iconSettings = IconSettings.Serialize();

                // An icon tag with neither name nor variant yields an empty dictionary and emits
                // no "icon" key.
                if (iconSettings.Any())
                {
                    settings["icon"] = iconSettings;
                }
            }

            if (Separator.HasValue)
            {
                settings["separator"] = Separator;
            }

            if (Selected.HasValue)
            {
                settings["selected"] = Selected;
            }

            if (Enabled.HasValue)
            {
                settings["enabled"] = Enabled;
            }

            if (CssClass?.HasValue() == true)
            {
                settings["cssClass"] = CssClass;
            }

            // Both handler names are sent as client function references, not as plain strings.
            if (TemplateHandler.HasValue())
            {
                settings["template"] = new ClientHandlerDescriptor { HandlerName = TemplateHandler };
            }

            if (MiniTemplateHandler.HasValue())
            {
                settings["miniTemplate"] = new ClientHandlerDescriptor { HandlerName = MiniTemplateHandler };
            }

            if (Expanded.HasValue)
            {
                settings["expanded"] = Expanded;
            }

            return settings;
        }

        /// <summary>
        /// Serializes the templates specified in the tag helper
        /// </summary>
        /// <returns>A dictionary containing all templates parsed by the tag helper</returns>
        public Dictionary<string, object> SerializeTemplates()
        {
            var templates = new Dictionary<string, object>();

            // Template content is keyed by tag name, either drawer-item-template or mini-template,
            // and mapped to the client option names.
            if (Templates.TryGetValue(TemplateName, out string template))
            {
                templates["template"] = new ClientHandlerDescriptor { HandlerName = template };
            }

            if (Templates.TryGetValue(MiniTemplateName, out string miniTemplate))
            {
                templates["miniTemplate"] = new ClientHandlerDescriptor { HandlerName = miniTemplate };
            }

            return templates;
        }
    }
}
