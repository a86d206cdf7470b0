/*
 * Sets a scroll view's pager flag, content height and duration on the wrapped component, and opens
 * nested builders for its messages, items and events. Each nested builder is given the component's
 * existing object rather than a new one.
 */
using System;
using System.Collections.Generic;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Fluent builder for a ScrollView; each call overwrites the value an earlier call set.
    /// </summary>
    public class ScrollViewBuilder : WidgetBuilderBase<ScrollView, ScrollViewBuilder>, IHideObjectMembers
    {
        public ScrollViewBuilder(ScrollView component)
            : base(component)
        {
        }

        public ScrollViewBuilder EnablePager(bool value)
        {
            Component.EnablePager = value;
            return this;
        }

        public ScrollViewBuilder ContentHeight(string value)
        {
            // Stored as the given string, with no parsing here.
            Component.ContentHeight = value;
            return this;
        }

        public ScrollViewBuilder Duration(int value)
        {
            // Duration is stored as given, and zero or negative values are not rejected here.
            Component.Duration = value;
            return this;
        }

        public ScrollViewBuilder Messages(Action<ScrollViewMessagesSettingsBuilder> configurator)
        {
            configurator(new ScrollViewMessagesSettingsBuilder(Component.Messages));
            return this;
        }

        public ScrollViewBuilder Items(Action<ScrollViewItemFactory> configurator)
        {
            // The item factory works on the component's own Items collection, so several Items
            // calls all reach the same list.
            configurator(new ScrollViewItemFactory(Component.Items));
            return this;
        }

        public ScrollViewBuilder Events(Action<ScrollViewEventBuilder> configurator)
        {
            // Events likewise go to the component's single Events object.
            configurator(new ScrollViewEventBuilder(Component.Events));
            return this;
        }
    }
}
