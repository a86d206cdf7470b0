namespace Kendo.Mvc.TagHelpers
{
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Razor.TagHelpers;

    /// <summary>
    /// The TagHelper for TreeListColumn.
    /// </summary>
    [SuppressTagRendering]
    [HtmlTargetElement("columns", ParentTag = "kendo-treelist")]
    [RestrictChildren("treelist-column")]
    public class TreeListColumnsTagHelper : TagHelperCollectionBase<TreeListColumnTagHelper>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TreeListColumnsTagHelper"/> class.
        /// </summary>
        public TreeListColumnsTagHelper() : base(new List<TreeListColumnTagHelper>())
        {
        }

        /// <summary>
        /// Gets the <see cref="IList{TSettings}"/>  object with all columns contained within the HTML helper.
        /// </summary>
        public IList<TreeListColumnTagHelper> Columns
        {
            get
            {
                return InternalRef;
            }
        }

        /// <summary>
        /// Stores the TreeListColumnsTagHelper object in the context items, processes the child columns and assigns itself to the parent TreeListTagHelper.
        /// </summary>
        /// <param name="context">TagHelperContext</param>
        /// <param name="output">TagHelperOutput</param>
        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // The helper is stored in the context items before child content runs, so anything
            // processed inside the columns element can look it up by this type. Moving this line
            // after the call below would hide it from the children.
            context.Items[GetType()] = this;

            await output.GetChildContentAsync();
            // The helper attaches itself only after all child content is processed, so the grid
            // receives a complete column list.
            AddSelfToParent(context);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            var typeInfo = typeof(TreeListTagHelper);

            // Without an enclosing treelist entry in the context items, the collection is never
            // attached and no error is raised.
            if (context.Items.ContainsKey(typeInfo))
            {
                ((TreeListTagHelper)context.Items[typeInfo]).Columns = this;
            }
        }
    }
}
