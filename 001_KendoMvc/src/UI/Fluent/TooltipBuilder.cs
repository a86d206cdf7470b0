/*
 * Fluent builder for a Tooltip component inherited through WidgetBuilderBase. Each method stores
 * one value on the component and returns this for chaining. Content can come from three separate
 * settings: a literal string, a client handler name or a load-from address. The builder sets each
 * of them without clearing the others. Numbers are stored as given, with no range checks.
 */
using System;
using System.Collections.Generic;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Fluent builder for a Tooltip; each call overwrites the value an earlier call set.
    /// </summary>
    public class TooltipBuilder : WidgetBuilderBase<Tooltip, TooltipBuilder>, IHideObjectMembers
    {
        public TooltipBuilder(Tooltip component)
            : base(component)
        {
        }

        /// <summary>
        /// For writes the Container property, not a property named For.
        /// </summary>
        public TooltipBuilder For(string value)
        {
            Component.Container = value;
            return this;
        }

        public TooltipBuilder Filter(string value)
        {
            Component.Filter = value;
            return this;
        }

        public TooltipBuilder Content(string value)
        {
            Component.Content = value;
            return this;
        }

        /// <summary>
        /// Stores only the handler name, on the component's existing ContentHandler object.
        /// </summary>
        public TooltipBuilder ContentHandler(string handler)
        {
            Component.ContentHandler.HandlerName = handler;
            return this;
        }

        public TooltipBuilder LoadContentFrom(string value)
        {
            Component.LoadContentFrom = value;
            return this;
        }

        public TooltipBuilder Position(string value)
        {
            Component.Position = value;
            return this;
        }

        public TooltipBuilder ShowOn(string value)
        {
            Component.ShowOn = value;
            return this;
        }

        public TooltipBuilder AutoHide(bool value)
        {
            Component.AutoHide = value;
            return this;
        }

        public TooltipBuilder Callout(bool value)
        {
            Component.Callout = value;
            return this;
        }

        /// <summary>
        /// Width and Height are doubles, while ShowAfter and Offset are ints; none of them is
        /// validated.
        /// </summary>
        public TooltipBuilder Width(double value)
        {
            Component.Width = value;
            return this;
        }

        public TooltipBuilder Height(double value)
        {
            Component.Height = value;
            return this;
        }

        /// <summary>
        /// The delay is stored as an int with no unit conversion, so a negative value passes
        /// through unchanged.
        /// </summary>
        public TooltipBuilder ShowAfter(int value)
        {
            Component.ShowAfter = value;
            return this;
        }

        public TooltipBuilder Offset(int value)
        {
            Component.Offset = value;
            return this;
        }

        public TooltipBuilder ThemeColor(TooltipThemeColor value)
        {
            Component.ThemeColor = value;
            return this;
        }
    }
}
