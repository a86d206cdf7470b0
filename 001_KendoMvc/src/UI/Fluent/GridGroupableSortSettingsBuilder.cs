/*
 * Fluent builder that fills in a grid's group-sort settings: Compare wraps a handler name in a
 * ClientHandlerDescriptor and Dir stores a ListSortDirection. Both write straight into the
 * settings object passed to the constructor and return the builder, so calls chain.
 */
using Kendo.Mvc.Infrastructure;
using System.ComponentModel;

namespace Kendo.Mvc.UI.Fluent
{
    public class GridGroupableSortSettingsBuilder : IHideObjectMembers
    {
        private readonly GridGroupableSortSettings settings;

        public GridGroupableSortSettingsBuilder(GridGroupableSortSettings settings)
        {
            this.settings = settings;
        }

        public GridGroupableSortSettingsBuilder Compare(string compare)
        {
            settings.Compare = new ClientHandlerDescriptor{ 
                HandlerName = compare
            };

            return this;
        }

        public GridGroupableSortSettingsBuilder Dir(ListSortDirection direction)
        {
            settings.Dir = direction;

            return this;
        }
    }
}
