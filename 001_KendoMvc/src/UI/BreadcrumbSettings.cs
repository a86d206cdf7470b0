namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;

    using Kendo.Mvc.Extensions;

    /// <summary>
    /// Icon options for the separator drawn between breadcrumb items, written as client widget
    /// settings.
    /// </summary>
    public class BreadcrumbDelimiterIconSettings : JsonObject
    {
        public BreadcrumbDelimiterIconSettings()
        {
        }

        /// <summary>
        /// Specifies the icon name that will be rendered as a separator between the breadcrumb items.
        /// </summary>
        /// <example>
        /// <code lang="Razor" tab-title="New Options">
        ///@(Html.Kendo().Breadcrumb()
        ///    .Name("breadcrumb")
        ///    .Items(items =>
        ///    {
        ///        items.Add().Text("Values").Url("#");
        ///        items.Add().Text("Concepts").Url("#");
        ///        items.Add().Text("Search").Url("#").Selected(true);
        ///    })
        ///    .Delimiter(d => d.Icon(i => i.Name("gt")))
        ///)
        /// </code>
        /// </example>
        /// <remarks>Takes precedence over <code>Delimiter</code>. Available in Kendo UI for jQuery.</remarks>
        public string Name { get; set; }

        /// <summary>
        /// Specifies the variant of the icon.
        /// </summary>
        /// <example>
        /// <code lang="Razor" tab-title="New Options">
        ///@(Html.Kendo().Breadcrumb()
        ///    .Name("breadcrumb")
        ///    .Items(items =>
        ///    {
        ///        items.Add().Text("Values").Url("#");
        ///        items.Add().Text("Concepts").Url("#");
        ///        items.Add().Text("Search").Url("#").Selected(true);
        ///    })
        ///    .Delimiter(d => d.Icon(i => i.Name("gt").Variant(IconVariant.Outline)))
        ///)
        /// </code>
        /// </example>
        /// <remarks>Available in Kendo UI for jQuery.</remarks>
        public IconVariant? Variant { get; set; }

        /// <summary>
        /// A key is written only when its option is set, so an empty icon adds nothing and the
        /// client widget keeps its own defaults.
        /// </summary>
        protected override void Serialize(IDictionary<string, object> json)
        {
            // An empty name is treated the same as an unset one and leaves out the "name" key.
            if (Name.HasValue())
            {
                json["name"] = Name;
            }
            // An unset variant is left out; a set one is written through the enum's Serialize()
            // result, not its C# name.
            if (Variant != null)
            {
                json["variant"] = Variant?.Serialize();
            }
        }
    }

    /// <summary>
    /// Icon options for the individual breadcrumb items, written as client widget settings.
    /// </summary>
    public class BreadcrumbItemIconSettings : JsonObject
    {
        public BreadcrumbItemIconSettings()
        {
        }

        /// <summary>
        /// Specifies the icon name that will be rendered inside the breadcrumb items.
        /// </summary>
        /// <example>
        /// <code lang="Razor" tab-title="Kendo IconClass">
        ///@(Html.Kendo().Breadcrumb()
        ///    .Name("breadcrumb")
        ///    .Items(items =>
        ///    {
        ///        items.Add().Icon(i => i.Name("folder-open-fill")).Text("Docs");
        ///        items.Add().Icon(i => i.Name("folder-fill")).Text("Components");
        ///        items.Add().Icon(i => i.Name("file-txt")).Text("Upload.cs").Selected(true);
        ///    })
        ///)
        /// </code>
        /// </example>
        /// <remarks>Available in Kendo UI for jQuery.</remarks>
        public string Name { get; set; }

        /// <summary>
        /// Specifies the variant of the icon.
        /// </summary>
        /// <example>
        /// <code lang="Razor" tab-title="Kendo IconClass">
        ///@(Html.Kendo().Breadcrumb()
        ///    .Name("breadcrumb")
        ///    .Items(items =>
        ///    {
        ///        items.Add().Icon(i => i.Name("folder-open-fill").Variant(IconVariant.Outline)).Text("Docs");
        ///        items.Add().Icon(i => i.Name("folder-fill").Variant(IconVariant.Outline)).Text("Components");
        ///        items.Add().Icon(i => i.Name("file-txt").Variant(IconVariant.Outline)).Text("Upload.cs").Selected(true);
        ///    })
        ///)
        /// </code>
        /// </example>
        /// <remarks>Available in Kendo UI for jQuery.</remarks>
        public IconVariant? Variant { get; set; }

        /// <summary>
        /// Writes the same "name" and "variant" keys as the separator icon, by the same rules.
        /// </summary>
        protected override void Serialize(IDictionary<string, object> json)
        {
            // An empty name leaves out the "name" key.
            if (Name.HasValue())
            {
                json["name"] = Name;
            }
            if (Variant != null)
            {
                json["variant"] = Variant?.Serialize();
            }
        }
    }

    /// <summary>
    /// Icon options for the root breadcrumb item, written as client widget settings.
    /// </summary>
    public class BreadcrumbRootIconSettings : JsonObject
    {
        public BreadcrumbRootIconSettings()
        {
        }

        /// <summary>
        /// Specifies the icon name that will be rendered inside the root breadcrumb items.
        /// </summary>
        /// <example>
        /// <code lang="Razor" tab-title="New Options">
        ///@(Html.Kendo().Breadcrumb()
        ///    .Name("breadcrumb")
        ///    .Items(items =>
        ///    {
        ///        items.Add().Text("Values").Url("#");
        ///        items.Add().Text("Concepts").Url("#");
        ///        items.Add().Text("Search").Url("#").Selected(true);
        ///    })
        ///    .RootIcon(i => i.Name("home"))
        ///)
        /// </code>
        /// </example>
        /// <remarks>Available in Kendo UI for jQuery.</remarks>
        public string Name { get; set; }

        /// <summary>
        /// Specifies the variant of the icon.
        /// </summary>
        /// <example>
        /// <code lang="Razor" tab-title="New Options">
        ///@(Html.Kendo().Breadcrumb()
        ///    .Name("breadcrumb")
        ///    .Items(items =>
        ///    {
        ///        items.Add().Text("Values").Url("#");
        ///        items.Add().Text("Concepts").Url("#");
        ///        items.Add().Text("Search").Url("#").Selected(true);
        ///    })
        ///    .RootIcon(i => i.Name("home").Variant(IconVariant.Outline))
        ///)
        /// </code>
        /// </example>
        /// <remarks>Available in Kendo UI for jQuery.</remarks>
        public IconVariant? Variant { get; set; }

        /// <summary>
        /// Writes the same "name" and "variant" keys as the other two icon types, with unset values
        /// left out.
        /// </summary>
        protected override void Serialize(IDictionary<string, object> json)
        {
            if (Name.HasValue())
            {
                json["name"] = Name;
            }
            if (Variant != null)
            {
                json["variant"] = Variant?.Serialize();
            }
        }
    }
}
