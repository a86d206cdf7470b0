/*
 * Reads the horizontal and vertical margin of a floating toolbar from a self-closing margin tag
 * and attaches itself to the enclosing FloatingToolBarTagHelper as its Margin. Init registers the
 * tag in the context before base initialization runs, and ProcessAsync awaits child content before
 * passing to the base. Serialize returns a dictionary holding only the margins that were set.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

using Kendo.Mvc.Extensions;

using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// The FloatingToolBar margin settings TagHelper.
    /// </summary>
    [SuppressTagRendering]
    [HtmlTargetElement("margin", TagStructure = TagStructure.WithoutEndTag, ParentTag = "kendo-floatingtoolbar")]
    public class FloatingToolBarMarginSettingsTagHelper : TagHelperChildBase
    {
        /// <summary>
        /// Creates a new instance of the <see cref="FloatingToolBarMarginSettingsTagHelper"/> class.
        /// </summary>
        public FloatingToolBarMarginSettingsTagHelper() { }

        /// <inheritdoc />
        public override void Init(TagHelperContext context)
        {
            AddSelfToContext(context);

            base.Init(context);
        }

        /// <inheritdoc />
        public async override Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await output.GetChildContentAsync();

            await base.ProcessAsync(context, output);
        }

        /// <inheritdoc />
        protected override void AddSelfToParent(TagHelperContext context)
        {
            var key = typeof(FloatingToolBarTagHelper);
            // The toolbar is looked up by its Type key. If it is absent, the margin is silently
            // not attached.
            if (context.Items.ContainsKey(key))
            {
                ((FloatingToolBarTagHelper)context.Items[key]).Margin = this;
            }
        }

        /// <summary>
        /// Serializes the <see cref="FloatingToolBarMarginSettingsTagHelper"/> into JSON.
        /// </summary>
        /// <returns>The JSON result.</returns>
        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        /// <summary>
        /// Specifies the horizontal margin.
        /// </summary>
        public double? Horizontal
        {
            get;
            set;
        }

        /// <summary>
        /// Specifies the vertical margin.
        /// </summary>
        public double? Vertical
        {
            get;
            set;
        }

        internal Dictionary<string, object> SerializeSettings()
        {
            Dictionary<string, object> settings = new Dictionary<string, object>();

            // Unset margins are left out instead of being written as null. Only HasValue is
            // tested, so a margin of 0 is still emitted. For example, Horizontal = 10 with
            // Vertical unset gives {"horizontal": 10}.
            if (Horizontal.HasValue)
            {
                // The nullable is stored as it is, so it boxes to a plain double and is not turned
                // into a string.
                settings["horizontal"] = Horizontal;
            }

            if (Vertical.HasValue)
            {
                settings["vertical"] = Vertical;
            }

            return settings;
        }
    }
}
