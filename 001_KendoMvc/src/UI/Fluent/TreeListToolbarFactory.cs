namespace Kendo.Mvc.UI.Fluent
{
    using System;

    /// <summary>
    /// Adds the tree list's toolbar items, in call order, and sets the toolbar's overflow.
    /// </summary>
    public class TreeListToolbarFactory<T> : IHideObjectMembers where T : class
    {
        private readonly TreeListToolbarSettings<T> settings;

        public TreeListToolbarFactory(TreeListToolbarSettings<T> settings)
        {
            this.settings = settings;
        }

        public TreeListToolbarBuilder<T> Create()
        {
            return Add("create");
        }

        public TreeListToolbarBuilder<T> Save()
        {
            return Add("save");
        }

        public TreeListToolbarBuilder<T> Cancel()
        {
            return Add("cancel");
        }

        public TreeListToolbarBuilder<T> Excel()
        {
            return Add("excel");
        }

        public TreeListToolbarBuilder<T> Pdf()
        {
            return Add("pdf");
        }

        public TreeListToolbarBuilder<T> Search()
        {
            return Add("search");
        }

        /// <summary>
        /// An item configured wholly through the returned builder (name, text, click, template).
        /// </summary>
        public TreeListToolbarBuilder<T> Custom()
        {
            return Add(null);
        }

        /// <summary>
        /// A named item with its own text; its click handler names a client function.
        /// </summary>
        public TreeListToolbarBuilder<T> Custom(string name, string text, string click = null)
        {
            var builder = Add(name).Text(text);

            return click != null ? builder.Click(click) : builder;
        }

        public TreeListToolbarFactory<T> Overflow(Action<TreeListToolbarOverflowSettingsBuilder<T>> configurator)
        {
            configurator(new TreeListToolbarOverflowSettingsBuilder<T>(settings.Overflow));

            return this;
        }

        private TreeListToolbarBuilder<T> Add(string name)
        {
            // The builder's Click overloads fill this one descriptor.
            var item = new TreeListToolbar<T> { Name = name, TreeList = settings.TreeList, Click = new ClientHandlerDescriptor() };

            settings.Items.Add(item);

            return new TreeListToolbarBuilder<T>(item);
        }
    }
}
