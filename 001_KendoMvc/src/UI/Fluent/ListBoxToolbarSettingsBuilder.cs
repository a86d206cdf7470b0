namespace Kendo.Mvc.UI.Fluent
{
    using System.Linq;

    /// <summary>
    /// Configures the list box's toolbar: its position and its tools.
    /// </summary>
    public class ListBoxToolbarSettingsBuilder : IHideObjectMembers
    {
        private readonly ListBoxToolbarSettings settings;

        public ListBoxToolbarSettingsBuilder(ListBoxToolbarSettings settings)
        {
            this.settings = settings;
        }

        public ListBoxToolbarSettingsBuilder Position(ListBoxToolbarPosition value)
        {
            settings.Position = value;
            return this;
        }

        /// <summary>
        /// The tools by their client names, such as "moveUp" or "transferTo".
        /// </summary>
        public ListBoxToolbarSettingsBuilder Tools(params string[] tools)
        {
            settings.Tools = tools.ToList();
            return this;
        }
    }
}
