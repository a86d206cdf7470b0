namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Adds the tree list's toolbar items, in call order.
    /// </summary>
    public class TreeListToolbarFactory<T> : IHideObjectMembers where T : class
    {
        private readonly TreeListToolbarSettings<T> settings;

        public TreeListToolbarFactory(TreeListToolbarSettings<T> settings)
        {
            this.settings = settings;
        }

        public void Create()
        {
            Add("create");
        }

        public void Save()
        {
            Add("save");
        }

        public void Cancel()
        {
            Add("cancel");
        }

        public void Excel()
        {
            Add("excel");
        }

        public void Pdf()
        {
            Add("pdf");
        }

        public void Search()
        {
            Add("search");
        }

        /// <summary>
        /// A named item with its own text; its click handler names a client function.
        /// </summary>
        public void Custom(string name, string text, string click = null)
        {
            var item = Add(name);

            item.Text = text;

            if (click != null)
            {
                item.Click = new ClientHandlerDescriptor { HandlerName = click };
            }
        }

        private TreeListToolbar<T> Add(string name)
        {
            var item = new TreeListToolbar<T> { Name = name, TreeList = settings.TreeList };

            settings.Items.Add(item);

            return item;
        }
    }
}
