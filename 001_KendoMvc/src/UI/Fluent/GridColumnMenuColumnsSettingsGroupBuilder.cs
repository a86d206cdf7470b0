/*
 * Sets the title and column list of one column menu group, writing each value into the wrapped
 * group and returning the builder for chaining.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System.Collections.Generic;

    public class GridColumnMenuColumnsSettingsGroupBuilder
    {
        public GridColumnMenuColumnsSettingsGroupBuilder(GridColumnMenuColumnsSettingsGroup item)
        {
            Container = item;
        }

        /// <summary>
        /// Public setter, so callers can replace the group this builder writes into.
        /// </summary>
        public GridColumnMenuColumnsSettingsGroup Container
        {
            get; set;
        }

        public GridColumnMenuColumnsSettingsGroupBuilder Title(string value) 
        {
            Container.Title = value;

            return this;
        }

        public GridColumnMenuColumnsSettingsGroupBuilder Columns(IEnumerable<string> value)
        {
            Container.Columns = value;

            return this;
        }
    }
}
