/*
 * Sets the name and variant of a toolbar icon on a settings object supplied by the caller. Both
 * setters write straight through and return the builder for chaining.
 */
namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Sets the icon of a toolbar item of the property grid.
    /// </summary>
    public class PropertyGridToolbarIconSettingsBuilder : IHideObjectMembers
    {
        private readonly PropertyGridToolbarIconSettings container;

        public PropertyGridToolbarIconSettingsBuilder(PropertyGridToolbarIconSettings settings)
        {
            container = settings;
        }

        public PropertyGridToolbarIconSettingsBuilder Name(string value)
        {
            container.Name = value;
            return this;
        }

        /// <summary>
        /// Stored unchanged, and the last call wins.
        /// </summary>
        public PropertyGridToolbarIconSettingsBuilder Variant(string value)
        {
            container.Variant = value;
            return this;
        }
    }
}
