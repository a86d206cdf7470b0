namespace Kendo.Mvc.TagHelpers
{
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using Kendo.Mvc.Extensions;
    using Microsoft.AspNetCore.Razor.TagHelpers;

    /// <summary>
    /// The TagHelper for TreeListFilterableMessagesSettings.
    /// </summary>
    [HtmlTargetElement("treelist-filterable-messages", ParentTag = "filterable", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class TreeListFilterableMessagesSettingsTagHelper : TagHelperChildBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TreeListFilterableMessagesSettingsTagHelper"/> class.
        /// </summary>
        public TreeListFilterableMessagesSettingsTagHelper()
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
        /// The parent is looked up by the type of the filterable settings helper, not by the tag
        /// name. If that helper has not registered itself, these messages are dropped silently.
        /// When several messages elements appear, the last one processed wins.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            var typeInfo = typeof(TreeListFilterableSettingsTagHelper);
            if (context.Items.ContainsKey(typeInfo))
            {
                ((TreeListFilterableSettingsTagHelper)context.Items[typeInfo]).Messages = this;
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

        ///<summary>
        /// Gets or sets the and.
        ///</summary>
        public string And { get; set; }

        ///<summary>
        /// Gets or sets the clear.
        ///</summary>
        public string Clear { get; set; }

        ///<summary>
        /// Gets or sets the filter.
        ///</summary>
        public string Filter { get; set; }

        ///<summary>
        /// Gets or sets the info.
        ///</summary>
        public string Info { get; set; }

        ///<summary>
        /// Gets or sets the title.
        ///</summary>
        public string Title { get; set; }

        ///<summary>
        /// Gets or sets the isFalse.
        ///</summary>
        public string IsFalse { get; set; }

        ///<summary>
        /// Gets or sets the isTrue.
        ///</summary>
        public string IsTrue { get; set; }

        ///<summary>
        /// Gets or sets the or.
        ///</summary>
        public string Or { get; set; }

        /// <summary>
        /// Each text is optional, and the key names are fixed camelCase strings, independent of the
        /// property names. The result is empty when no text is set.
        /// </summary>
        internal Dictionary<string, object> SerializeSettings()
        {
            var settings = new Dictionary<string, object>();

            // With a null property the expression yields null, which is not equal to true, so the
            // key is skipped and HasValue is never called. Otherwise HasValue alone decides
            // whether the text is written.
            if(And?.HasValue() == true)
                settings["and"] = And;

            if(Clear?.HasValue() == true)
                settings["clear"] = Clear;

            if(Filter?.HasValue() == true)
                settings["filter"] = Filter;

            if(Info?.HasValue() == true)
                settings["info"] = Info;

            if(Title?.HasValue() == true)
                settings["title"] = Title;

            if(IsFalse?.HasValue() == true)
                settings["isFalse"] = IsFalse;

            if(IsTrue?.HasValue() == true)
                settings["isTrue"] = IsTrue;

            if(Or?.HasValue() == true)
                settings["or"] = Or;

            return settings;
        }
    }
}
