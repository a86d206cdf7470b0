namespace Kendo.Mvc.TagHelpers
{
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using Kendo.Mvc.Extensions;
    using Microsoft.AspNetCore.Razor.TagHelpers;

    /// <summary>
    /// The TagHelper for TreeListFilterableOperatorsDateSettings.
    /// </summary>
    [HtmlTargetElement("date", ParentTag = "treelist-filterable-operators", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class TreeListFilterableOperatorsDateSettingsTagHelper : TagHelperChildBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TreeListFilterableOperatorsDateSettingsTagHelper"/> class.
        /// </summary>
        public TreeListFilterableOperatorsDateSettingsTagHelper()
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

        protected override void AddSelfToParent(TagHelperContext context)
        {
            // This registers with the operators settings helper found in the context items;
            // without one, the date labels are dropped silently. Assigning the property means a
            // later date element replaces an earlier one.
            var typeInfo = typeof(TreeListFilterableOperatorsSettingsTagHelper);
            if (context.Items.ContainsKey(typeInfo))
            {
                ((TreeListFilterableOperatorsSettingsTagHelper)context.Items[typeInfo]).Date = this;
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
        /// Gets or sets the eq.
        ///</summary>
        public string Eq { get; set; }

        ///<summary>
        /// Gets or sets the neq.
        ///</summary>
        public string Neq { get; set; }

        ///<summary>
        /// Gets or sets the isnull.
        ///</summary>
        public string Isnull { get; set; }

        ///<summary>
        /// Gets or sets the isnotnull.
        ///</summary>
        public string Isnotnull { get; set; }

        ///<summary>
        /// Gets or sets the gte.
        ///</summary>
        public string Gte { get; set; }

        ///<summary>
        /// Gets or sets the gt.
        ///</summary>
        public string Gt { get; set; }

        ///<summary>
        /// Gets or sets the lte.
        ///</summary>
        public string Lte { get; set; }

        ///<summary>
        /// Gets or sets the lt.
        ///</summary>
        public string Lt { get; set; }

        /// <summary>
        /// The keys are the operator names written as fixed strings, all in lower case (for example
        /// "isnull" and "isnotnull"). They do not follow the casing of the property names. The
        /// result is empty when no label is set.
        /// </summary>
        internal Dictionary<string, object> SerializeSettings()
        {
            var settings = new Dictionary<string, object>();

            // A null label makes this expression null, which is not equal to true, so the key is
            // skipped. A non-null label is written only when HasValue returns true.
            if(Eq?.HasValue() == true)
                settings["eq"] = Eq;

            if(Neq?.HasValue() == true)
                settings["neq"] = Neq;

            if(Isnull?.HasValue() == true)
                settings["isnull"] = Isnull;

            if(Isnotnull?.HasValue() == true)
                settings["isnotnull"] = Isnotnull;

            if(Gte?.HasValue() == true)
                settings["gte"] = Gte;

            if(Gt?.HasValue() == true)
                settings["gt"] = Gt;

            if(Lte?.HasValue() == true)
                settings["lte"] = Lte;

            if(Lt?.HasValue() == true)
                settings["lt"] = Lt;

            return settings;
        }
    }
}
