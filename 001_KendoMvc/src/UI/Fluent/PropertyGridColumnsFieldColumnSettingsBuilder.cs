/*
 * Sets the width of a PropertyGrid field column by writing to the settings object from the
 * constructor. The method returns the builder typed with the same T, so chains keep that type.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using Microsoft.AspNetCore.Mvc.Rendering;
    using System.IO;

    public class PropertyGridColumnsFieldColumnSettingsBuilder<T> : IHideObjectMembers where T : class
    {
        private readonly PropertyGridColumnsFieldColumnSettings container;

        public PropertyGridColumnsFieldColumnSettingsBuilder(PropertyGridColumnsFieldColumnSettings settings)
        {
            container = settings;
        }
        public PropertyGridColumnsFieldColumnSettingsBuilder<T> Width(double value)
        {
            container.Width = value;

            return this;
        }
    }
}
