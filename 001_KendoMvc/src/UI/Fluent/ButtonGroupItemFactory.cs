namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Adds items to a ButtonGroup, in the order of the calls.
    /// </summary>
    public class ButtonGroupItemFactory : IHideObjectMembers
    {
        private readonly ButtonGroup container;

        public ButtonGroupItemFactory(ButtonGroup container)
        {
            this.container = container;
        }

        public virtual ButtonGroupItemBuilder Add()
        {
            var item = new ButtonGroupItem();
            // The badge reads the group when it writes a template id.
            item.Badge.ButtonGroup = container;
            container.Items.Add(item);

            return new ButtonGroupItemBuilder(item);
        }
    }
}
