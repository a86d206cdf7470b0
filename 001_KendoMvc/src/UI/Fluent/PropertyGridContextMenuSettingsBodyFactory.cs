using System.Collections.Generic;

namespace Kendo.Mvc.UI.Fluent
{
    public class PropertyGridContextMenuSettingsBodyFactory<T> : IHideObjectMembers
        where T : class
    {
        private readonly List<PropertyGridContextMenuSettingsBody> container;

        /// <summary>
        /// Initializes a new instance of the <see cref="PropertyGridContextMenuSettingsBodyFactory&lt;T&gt;"/> class.
        /// </summary>
        /// <param name="container">The body items.</param>
        public PropertyGridContextMenuSettingsBodyFactory(List<PropertyGridContextMenuSettingsBody> container)
        {
            this.container = container;
        }

        /// <summary>
        /// Adds a body item.
        /// </summary>
        public virtual PropertyGridContextMenuSettingsBodyBuilder<T> Add()
        {
            // Every call appends a new entry with no de-duplication. Entries stay in the order Add
            // was called, and the returned builder edits the entry that was just added.
            var item = new PropertyGridContextMenuSettingsBody();
            container.Add(item);
            return new PropertyGridContextMenuSettingsBodyBuilder<T>(item);
        }
    }
}
