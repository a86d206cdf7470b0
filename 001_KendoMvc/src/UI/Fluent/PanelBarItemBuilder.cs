/*
 * Configures one PanelBar item. Child items go through a factory whose container is this item, so
 * nesting Items calls builds a tree one level per call, and each Add appends in call order.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;
    using Microsoft.AspNetCore.Mvc.Rendering;

    /// <summary>
    /// Sets one PanelBar item, its content and its child items.
    /// </summary>
    public class PanelBarItemBuilder : ContentNavigationItemBuilder<PanelBarItem, PanelBarItemBuilder>
    {
        public PanelBarItemBuilder(PanelBarItem item, ViewContext viewContext)
            : base(item, viewContext)
        {
        }

        public PanelBarItemBuilder Items(Action<PanelBarItemFactory> addAction)
        {
            addAction(new PanelBarItemFactory(Item, ViewContext));
            return this;
        }

        public PanelBarItemBuilder Expanded(bool value)
        {
            Item.Expanded = value;
            return this;
        }

        public PanelBarItemBuilder Id(string value)
        {
            // The id is stored as given; nothing here checks that it is unique among items.
            Item.Id = value;
            return this;
        }
    }
}
