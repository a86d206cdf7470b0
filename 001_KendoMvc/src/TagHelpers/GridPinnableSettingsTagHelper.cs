using System.Collections.Generic;
using System.Linq;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.UI;
using Microsoft.AspNetCore.Razor.TagHelpers;
using System.Threading.Tasks;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// Represents the Kendo UI Grid PinnableSettings tag helper.
    /// </summary>
    [HtmlTargetElement("pinnable", ParentTag = "kendo-grid", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class GridPinnableSettingsTagHelper : TagHelperChildBase
    {
        #region Properties

        /// <summary>
        /// Gets or sets a value indicating whether the pin functionality is enabled.
        /// </summary>
        public bool? Enabled { get; set; }

        /// <summary>
        /// Gets or sets the name(s).
        /// </summary>
        public object[] Top { get; set; }

        /// <summary>
        /// Gets or sets the name(s).
        /// </summary>
        public object[] Bottom { get; set; }

        /// <summary>
        /// Gets or sets the pin row location.
        /// </summary>
        public GridPinRowLocation? PinRowLocation { get; set; }

        /// <summary>
        /// Gets or sets the row's specific pinnability settings.
        /// Accepts a boolean or JavaScript function reference.
        /// </summary>
        public string IsRowPinnable { get; set; }

        #endregion

        #region Base

        /// <summary>
        /// Initializes a new instance of the GridPinnableSettingsTagHelper class.
        /// </summary>
        public GridPinnableSettingsTagHelper()
        {
        }

        /// <summary>
        /// Initializes the tag helper.
        /// </summary>
        /// <param name="context">The <see cref="TagHelperContext"/>.</param>
        public override void Init(TagHelperContext context)
        {
            // The instance is added to the context before base initialization, so it can act as a
            // parent to nested elements.
            AddSelfToContext(context);
            base.Init(context);
        }

        /// <summary>
        /// Processes the tag helper.
        /// </summary>
        /// <param name="context">The <see cref="TagHelperContext"/>.</param>
        /// <param name="output">The <see cref="TagHelperOutput"/>.</param>
        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // Child content is awaited before base processing so any nested elements run first,
            // even though this element renders nothing itself.
            await output.GetChildContentAsync();
            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// Adds the TagHelper to its parent.
        /// </summary>
        /// <param name="context">The <see cref="TagHelperContext"/>.</param>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            // The grid is found by type in the shared context items; if this element is not under
            // a grid that registered itself, the settings are silently dropped.
            var parentType = typeof(GridTagHelper);
            if (context.Items.ContainsKey(parentType))
            {
                (context.Items[parentType] as GridTagHelper).Pinnable = this;
            }
        }
        #endregion

        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        internal Dictionary<string, object> SerializeSettings()
        {
            Dictionary<string, object> result = new Dictionary<string, object>();

            // Null and empty arrays are both skipped, so an empty Top emits no "top" key and the
            // client default applies instead of an explicit empty list.
            if (Top?.Any() == true)
            {
                result["top"] = Top;
            }

            if (Bottom?.Any() == true)
            {
                result["bottom"] = Bottom;
            }

            // Only an explicitly set location is written; leaving it null lets the client choose
            // the default placement.
            if (PinRowLocation.HasValue)
                result["pinRowLocation"] = PinRowLocation.Serialize();

            // A non-empty IsRowPinnable is always emitted as a handler reference rather than a
            // literal, so a value such as "true" reaches the client as a handler name or inline
            // code, not a JSON boolean.
            if (IsRowPinnable?.HasValue() == true)
            {
                result["isRowPinnable"] = CreateHandler(IsRowPinnable);
            }

            return result;
        }
    }
}
