/*
 * Lets callers set the sort value and add groups on one column menu columns settings object
 * through chained calls that each return this builder.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;

    public class GridColumnMenuColumnsSettingsBuilder
    {
        public GridColumnMenuColumnsSettingsBuilder(GridColumnMenuColumnsSettings container)
        {
            Container = container;
        }

        protected GridColumnMenuColumnsSettings Container
        {
            get; private set;
        }

        public GridColumnMenuColumnsSettingsBuilder Sort(string value) 
        {
            Container.Sort = value;

            return this;
        }

        /// <summary>
        /// The configurator gets a factory over the container's own Groups list, so any group it
        /// adds goes into these settings.
        /// </summary>
        public GridColumnMenuColumnsSettingsBuilder Groups(Action<GridColumnMenuColumnsSettingsGroupFactory> configurator)
        {
            configurator(new GridColumnMenuColumnsSettingsGroupFactory(Container.Groups));

            return this;
        }
    }
}
