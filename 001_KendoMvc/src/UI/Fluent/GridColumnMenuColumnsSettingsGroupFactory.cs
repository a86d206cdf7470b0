/*
 * Each Add call appends a new empty group to the list passed in and returns a builder for that
 * group.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System.Collections.Generic;

    public class GridColumnMenuColumnsSettingsGroupFactory
    {
        public GridColumnMenuColumnsSettingsGroupFactory(List<GridColumnMenuColumnsSettingsGroup> container)
        {
            Container = container;
        }

        protected List<GridColumnMenuColumnsSettingsGroup> Container
        {
            get; private set;
        }

        public virtual GridColumnMenuColumnsSettingsGroupBuilder Add() 
        {
            var settings = new GridColumnMenuColumnsSettingsGroup();
            // The group joins the list before the caller configures it, so it stays there even if
            // none of its fields are ever set.
            Container.Add(settings);

            return new GridColumnMenuColumnsSettingsGroupBuilder(settings);
        }
    }
}
