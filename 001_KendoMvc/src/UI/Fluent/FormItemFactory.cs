namespace Kendo.Mvc.UI.Fluent
{
    using System.Collections.Generic;
    using System.Linq.Expressions;
    using Kendo.Mvc.Extensions;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;

    
    /// <summary>
    /// Items are appended in call order, so the list order follows the order of the Add calls.
    /// </summary>
    public class FormItemFactory<T> : IHideObjectMembers where T : class
    {
        private readonly List<FormItem> container;
        private readonly ViewContext viewContext;
        private readonly IUrlGenerator generator;

        public FormItemFactory(List<FormItem> container, ViewContext viewContext, IUrlGenerator generator)
        {
            this.container = container;
            this.viewContext = viewContext;
            this.generator = generator;
        }

        /// <summary>
        /// Adds a new configuration item to the Items collection.
        /// </summary>
        public virtual FormItemBuilder<T> Add()
        {
            var item = new FormItem();
            container.Add(item);
            return new FormItemBuilder<T>(item, viewContext, generator);
        }

        /// <summary>
        /// Adds a new container configuration item to the Items collection.
        /// </summary>
        public virtual FormItemsContainerBuilder<T> AddGroup()
        {
            var item = new FormItem();
            // "group" marks the item as a container. The group builder then gives it its own Items
            // list and Grid settings.
            item.Type = "group";
            container.Add(item);

            return new FormItemsContainerBuilder<T>(item, viewContext, generator);
        }

        /// <summary>
        /// Adds a new configuration item to the Items collection, using the Html.AntiForgeryToken() helper.
        /// </summary>
        public virtual FormItemBuilder<T> AddAntiForgeryToken()
        {
            // The field name is the one used by the hidden input that the anti-forgery helper
            // renders. The token markup is produced once, here, and stored as a string in
            // EditorTemplate.
            var item = new FormItem
            {
                Field = "__RequestVerificationToken",
                EditorTemplate = ((IHtmlGenerator)viewContext.HttpContext.RequestServices.GetService(typeof(IHtmlGenerator))).GenerateAntiforgery(viewContext).ToHtmlString()
            };

            container.Add(item);

            return new FormItemBuilder<T>(item, viewContext, generator);
        }
    }
}
