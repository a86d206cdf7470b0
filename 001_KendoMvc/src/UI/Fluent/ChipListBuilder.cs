/*
 * Configures a ChipList component through chained setters that each write one property and return
 * the same builder. Items passes the delegate a ChipListItemFactory over the list's Items
 * collection, so every Add inside it appends a new chip item to the component. Events works the
 * same way, using a ChipListEventBuilder over the events dictionary.
 */
using System;

namespace Kendo.Mvc.UI.Fluent
{
    public class ChipListBuilder : WidgetBuilderBase<ChipList, ChipListBuilder>
    {
        private readonly ChipList container;

        public ChipListBuilder(ChipList component)
            : base(component)
        {
            container = component;
        }

        public ChipListBuilder Removable(bool value) 
        {
            container.Removable = value;
    
            return this;
        }

        public ChipListBuilder Items(Action<ChipListItemFactory> configurator)
        {
            // Calling Items more than once keeps adding to the same collection, because the
            // factory does not clear earlier items.
            configurator(new ChipListItemFactory(container.Items));

            return this;
        }

        public ChipListBuilder Size(ComponentSize value) 
        {
            container.Size = value;
    
            return this;
        }

        public ChipListBuilder ItemSize(ComponentSize value) 
        {
            container.ItemSize = value;
    
            return this;
        }

        public ChipListBuilder Rounded(Rounded value) 
        {
            container.Rounded = value;
    
            return this;
        }

        public ChipListBuilder FillMode(ChipFillMode value) 
        {
            container.FillMode = value;
    
            return this;
        }

        public ChipListBuilder Selectable(ChipListSelectableMode value) 
        {
            container.Selectable = value;
    
            return this;
        }

        public ChipListBuilder Events(Action<ChipListEventBuilder> configurator)
        {
            configurator(new ChipListEventBuilder(Component.Events));

            return this;
        }
    }
}
