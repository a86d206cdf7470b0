/*
 * Fluent builder that sets the name and variant of a TabStrip item action's icon on the wrapped
 * settings. It returns itself after each call so the two setters chain.
 */
namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Sets the icon of a TabStrip item action.
    /// </summary>
    public class TabStripItemActionIconSettingsBuilder : IHideObjectMembers
    {
        /// <summary>
        /// Target of both setters; it is readonly and fixed by the constructor.
        /// </summary>
        private readonly TabStripItemActionIconSettings container;

        public TabStripItemActionIconSettingsBuilder(TabStripItemActionIconSettings settings)
        {
            container = settings;
        }

        public TabStripItemActionIconSettingsBuilder Name(string value)
        {
            container.Name = value;
            return this;
        }

        public TabStripItemActionIconSettingsBuilder Variant(string value)
        {
            container.Variant = value;
            return this;
        }
    }
}
