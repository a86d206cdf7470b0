namespace Kendo.Mvc.TagHelpers
{
    using System.Collections.Generic;
    using System.Linq;
    using Kendo.Mvc.Extensions;
    using Kendo.Mvc.UI;
    using Microsoft.AspNetCore.Razor.TagHelpers;

    /// <summary>
    /// The ColumnMenuColumnsGroupTagHelper class.
    /// </summary>
    [HtmlTargetElement(
            tag: "column-menu-columns-group",
            ParentTag = "column-menu-columns-groups",
            TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class GridColumnMenuColumnsGroupTagHelper : TagHelperCollectionItemBase
    {
        /// <summary>
        /// Initializes a new instance of the GridColumnMenuColumnsGroupTagHelper class.
        /// </summary>
        public GridColumnMenuColumnsGroupTagHelper()
        {
            Columns = new List<string>();
        }

        private GridColumnTagHelper PreviousInstance { get; set; }

        /// <summary>
        /// Appends itself to a parent object.
        /// </summary>
        /// <param name="context">Tag helper context.</param>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            // Parents register themselves in context.Items under their own type, so the type is
            // the lookup key.
            var contextKey = typeof(GridColumnMenuColumnsGroupsTagHelper);
            // Without an enclosing groups tag in the context, this group is silently dropped.
            if (context.Items.ContainsKey(contextKey))
            {
                (context.Items[contextKey] as GridColumnMenuColumnsGroupsTagHelper).Add(this);
            }
        }

        /// <summary>
        /// The title for the column chooser group.
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// The column field names which should appear within the group.
        /// </summary>
        public IEnumerable<string> Columns { get; set; }

        /// <summary>
        /// Each key is added only when it has content, so an empty group serializes to an empty
        /// dictionary.
        /// </summary>
        internal virtual Dictionary<string, object> Serialize()
        {
            var serializer = new Dictionary<string, object>();

            // A null or empty title is left out instead of being written as an empty string.
            if (Title?.Any() == true)
            {
                serializer["title"] = Title;
            }

            // Columns is assumed non-null; the constructor's empty list means an unset attribute
            // just leaves the "columns" key out.
            if (Columns.Any())
            {
                serializer["columns"] = Columns;
            }

            return serializer;
        }
    }

    [HtmlTargetElement(
            tag: "column-menu-columns",
            ParentTag = "column-menu",
            TagStructure = TagStructure.NormalOrSelfClosing)]
    [RestrictChildren("column-menu-columns-groups")]
    [SuppressTagRendering]
    /// <summary>
    /// Represents the server-side GridColumnMenuColumnsSettingsTagHelper.
    /// </summary>
    public class GridColumnMenuColumnsSettingsTagHelper : TagHelperChildBase
    {
        /// <summary>
        /// Initializes a new instance of the GridColumnMenuColumnsSettingsTagHelper class.
        /// </summary>
        public GridColumnMenuColumnsSettingsTagHelper()
        {
            Groups = new GridColumnMenuColumnsGroupsTagHelper();
        }

        /// <summary>
        /// Asynchronously executes the tag helper.
        /// </summary>
        /// <param name="context">The TagHelper context.</param>
        /// <param name="output">The TagHelper output.</param>
        /// <returns>A Task representing the asynchronous operation.</returns>
        public async override System.Threading.Tasks.Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// Appends itself to a parent object.
        /// </summary>
        /// <param name="context">The Tag helper context.</param>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            // Without an enclosing column menu in the context, these settings are never attached
            // and produce no output.
            var contextKey = typeof(GridColumnMenuSettingsTagHelper);
            if (context.Items.ContainsKey(contextKey))
            {
                (context.Items[contextKey] as GridColumnMenuSettingsTagHelper).Columns = this;
            }
        }

        /// <summary>
        /// Gets or sets the column option groups.
        /// </summary>
        [HtmlAttributeNotBound]
        public GridColumnMenuColumnsGroupsTagHelper Groups
        {
            get;
            set;
        }

        public Dictionary<string, object> Serialize()
        {
            // Groups are added on top of the plain settings, so a "groups" key here overwrites any
            // of the same name.
            var serializer = SerializeSettings();

            // The constructor always creates Groups, so it is null only when set to null
            // explicitly.
            if (Groups != null)
            {
                // Select is lazy, so Any() below and whoever later enumerates the stored value
                // each call Serialize on every group again.
                var groups = Groups.Select(i => i.Serialize());

                // An empty group list omits the "groups" key instead of sending an empty array.
                if (groups.Any())
                {
                    serializer["groups"] = groups;
                }
            }

            return serializer;
        }
        public bool? Enabled { get; set; }
        public string Sort { get; set; }
        internal Dictionary<string, object> SerializeSettings()
        {
            var serailizer = new Dictionary<string, object>();

            // Sort is written only when it has a value.
            if (Sort?.HasValue() == true)
            {
                serailizer["sort"] = Sort;
            }

            return serailizer;
        }
    }

    /// <summary>
    /// Represents a sortable tag helper.
    /// </summary>
    [HtmlTargetElement(
            tag: "sortable",
            ParentTag = "column",
            TagStructure = TagStructure.NormalOrSelfClosing)]
    [HtmlTargetElement(
            tag: "sortable",
            ParentTag = "foreign-key-column",
            TagStructure = TagStructure.NormalOrSelfClosing)]
    [SuppressTagRendering]
    public class GridColumnSortableSettingsTagHelper : TagHelperChildBase
    {
        /// <summary>
        /// Initializes a new instance of the GridColumnSortableSettingsTagHelper class.
        /// </summary>
        public GridColumnSortableSettingsTagHelper()
        {
        }

        /// <summary>
        /// Asynchronously executes the tag helper.
        /// </summary>
        /// <param name="context">The TagHelper context.</param>
        /// <param name="output">The TagHelper output.</param>
        /// <returns>A Task representing the asynchronous operation.</returns>
        public async override System.Threading.Tasks.Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// Appends itself to a parent object.
        /// </summary>
        /// <param name="context">The Tag helper context.</param>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            var contextKey = typeof(GridColumnTagHelper);
            if (context.Items.ContainsKey(contextKey))
            {
                (context.Items[contextKey] as GridColumnTagHelper).Sortable = this;
            }
            // Both parent lookups always run, so if both column types are in the context, both
            // receive this same instance.
            contextKey = typeof(GridForeignKeyColumnSettingsTagHelper);
            if (context.Items.ContainsKey(contextKey))
            {
                (context.Items[contextKey] as GridForeignKeyColumnSettingsTagHelper).Sortable = this;
            }
        }

        public string InitialDirection { get; set; }
        public string Compare { get; set; }
        public bool? Enabled { get; set; }
        public bool? AllowUnsort { get; set; }
        internal Dictionary<string, object> SerializeSettings()
        {
            var serailizer = new Dictionary<string, object>();

            if (InitialDirection?.HasValue() == true)
            {
                serailizer["initialDirection"] = InitialDirection;
            }
            if (Compare?.HasValue() == true)
            {
                // Compare is wrapped as a client handler descriptor, so the string is treated as
                // the name of a client-side function rather than as a literal value.
                serailizer["compare"] = new ClientHandlerDescriptor { HandlerName = Compare };
            }
            // An explicit false is still written; only null leaves "allowUnsort" out.
            if (AllowUnsort.HasValue)
            {
                serailizer["allowUnsort"] = AllowUnsort;
            }

            return serailizer;
        }
    }
}
