/*
 * Sets the width of a PropertyGrid value column by writing to the settings object from the
 * constructor. The method returns the builder typed with the same T, so chains keep that type.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using Microsoft.AspNetCore.Mvc.Rendering;
    using System.IO;

    public class PropertyGridColumnsValueColumnSettingsBuilder<T> : IHideObjectMembers where T : class
    {
        private readonly PropertyGridColumnsValueColumnSettings container;

        public PropertyGridColumnsValueColumnSettingsBuilder(PropertyGridColumnsValueColumnSettings settings)
        {
            container = settings;
        }
        public PropertyGridColumnsValueColumnSettingsBuilder<T> Width(double value)
        {
            container.Width = value;

            return this;
        }
    }
}
