/*
 * Configures a Popover: each method stores its argument on the component held by the base builder
 * and returns the builder. Action buttons go through a factory over the component's Actions list,
 * which appends a new action per Add call, so buttons keep the order they are added in.
 */
using System;
using System.Collections.Generic;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Fluent builder for a Popover; each call overwrites the value an earlier call set.
    /// </summary>
    public class PopoverBuilder : WidgetBuilderBase<Popover, PopoverBuilder>, IHideObjectMembers
    {
        public PopoverBuilder(Popover component)
            : base(component)
        {
        }

        public PopoverBuilder For(string value)
        {
            // The value given to For is stored in the component's Container property; this builder
            // writes no property named For.
            Component.Container = value;
            return this;
        }

        public PopoverBuilder Filter(string value)
        {
            Component.Filter = value;
            return this;
        }

        public PopoverBuilder Header(string value)
        {
            Component.Header = value;
            return this;
        }

        public PopoverBuilder Body(string value)
        {
            Component.Body = value;
            return this;
        }

        public PopoverBuilder Position(string value)
        {
            Component.Position = value;
            return this;
        }

        public PopoverBuilder ShowOn(string value)
        {
            Component.ShowOn = value;
            return this;
        }

        public PopoverBuilder Width(object value)
        {
            // Width and Height take object, so a number or a string such as "300px" is stored
            // unchanged, with no conversion or check here.
            Component.Width = value;
            return this;
        }

        public PopoverBuilder Height(object value)
        {
            Component.Height = value;
            return this;
        }

        public PopoverBuilder Offset(int value)
        {
            Component.Offset = value;
            return this;
        }

        public PopoverBuilder ActionsLayout(string value)
        {
            Component.ActionsLayout = value;
            return this;
        }

        public PopoverBuilder Actions(Action<PopoverActionFactory> configurator)
        {
            // Repeated Actions calls add to the same list rather than replacing it.
            configurator(new PopoverActionFactory(Component.Actions));
            return this;
        }
    }
}
