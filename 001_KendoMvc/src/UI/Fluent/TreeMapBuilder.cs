/*
 * Fluent setters for a TreeMap widget. Each method writes to the Component held by the base
 * builder and returns this builder, so a later call replaces an earlier one. Data comes either
 * through DataSource, which configures the component's data source with a read-only builder, or
 * through BindTo, which puts local items into the Data of that same data source.
 */
using System;
using System.Collections;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Sets the options of the TreeMap.
    /// </summary>
    public class TreeMapBuilder : WidgetBuilderBase<TreeMap, TreeMapBuilder>, IHideObjectMembers
    {
        public TreeMapBuilder(TreeMap component) : base(component)
        {
        }

        public TreeMapBuilder DataSource(Action<ReadOnlyDataSourceBuilder> configurator)
        {
            configurator(new ReadOnlyDataSourceBuilder(Component.DataSource, Component.ViewContext, Component.UrlGenerator));
            return this;
        }

        public TreeMapBuilder BindTo(IEnumerable data)
        {
            // BindTo and DataSource act on the same DataSource object, and BindTo replaces only
            // its Data.
            Component.DataSource.Data = data;
            return this;
        }

        /// <summary>
        /// The layout: "squarified", "horizontal" or "vertical".
        /// </summary>
        public TreeMapBuilder Type(string value)
        {
            Component.Type = value;
            return this;
        }

        public TreeMapBuilder Theme(string value)
        {
            Component.Theme = value;
            return this;
        }

        public TreeMapBuilder TextField(string value)
        {
            Component.TextField = value;
            return this;
        }

        public TreeMapBuilder ValueField(string value)
        {
            Component.ValueField = value;
            return this;
        }

        public TreeMapBuilder ColorField(string value)
        {
            Component.ColorField = value;
            return this;
        }

        public TreeMapBuilder Colors(params string[] value)
        {
            // Colors replaces the whole array. A call with no arguments stores an empty array, not
            // null.
            Component.Colors = value;
            return this;
        }
    }
}
