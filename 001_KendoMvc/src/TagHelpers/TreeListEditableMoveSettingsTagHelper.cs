namespace Kendo.Mvc.TagHelpers
{
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Razor.TagHelpers;

    /// <summary>
    /// The TagHelper for TreeListEditableMoveSettings.
    /// </summary>
    [HtmlTargetElement("move", ParentTag = "editable", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class TreeListEditableMoveSettingsTagHelper : TagHelperChildBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TreeListEditableMoveSettingsTagHelper"/> class.
        /// </summary>
        public TreeListEditableMoveSettingsTagHelper()
        {
        }

        /// <summary>
        /// Executes <see cref="TagHelperChildBase.ProcessAsync"/>.
        /// </summary>
        /// <param name="context">TagHelperContext</param>
        /// <param name="output">TagHelperOutput</param>
        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// The helper attaches only when an editable settings helper has registered itself in the
        /// context items; otherwise these settings are dropped silently. A second move element
        /// replaces the first, because the property is assigned, not added to.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            var typeInfo = typeof(TreeListEditableSettingsTagHelper);
            if (context.Items.ContainsKey(typeInfo))
            {
                ((TreeListEditableSettingsTagHelper)context.Items[typeInfo]).Move = this;
            }
        }

        /// <summary>
        /// Serializes the settings. Called after the TagHelper process is completed.
        /// </summary>
        public Dictionary<string, object> Serialize()
        {
            var settings = SerializeSettings();
            return settings;
        }

        /// <summary>
        /// Gets or sets the enabled.
        /// </summary>
        public bool? Enabled { get; set; }
        /// <summary>
        /// Gets or sets the clickMoveClick.
        /// </summary>
        public bool? ClickMoveClick { get; set; }
        /// <summary>
        /// Gets or sets the reorderable.
        /// </summary>
        public bool? Reorderable { get; set; }
        /// <summary>
        /// Each call returns a new dictionary, which is empty when no option is set.
        /// </summary>
        internal Dictionary<string, object> SerializeSettings()
        {
            var settings = new Dictionary<string, object>();

            // An unset nullable flag writes no key at all, rather than a false value. The key
            // names are camelCase strings, so renaming a property does not change the output.
            if (ClickMoveClick.HasValue)
                settings["clickMoveClick"] = ClickMoveClick;
            if (Reorderable.HasValue)
                settings["reorderable"] = Reorderable;

            return settings;
        }
    }
}
