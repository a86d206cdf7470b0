/*
 * Configures a ButtonGroup through chained calls, each writing one property of the widget held by
 * WidgetBuilderBase. Items hands the widget to a ButtonGroupItemFactory so the callback can add
 * buttons.
 */
using System;
using System.Collections.Generic;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Fluent builder for a ButtonGroup; each call overwrites the value an earlier call set.
    /// </summary>
    public class ButtonGroupBuilder : WidgetBuilderBase<ButtonGroup, ButtonGroupBuilder>, IHideObjectMembers
    {
        public ButtonGroupBuilder(ButtonGroup component)
            : base(component)
        {
        }

        public ButtonGroupBuilder Enable(bool value)
        {
            Component.Enable = value;
            return this;
        }

        /// <summary>
        /// Stored as given. The builder does not check it against the number of items, which Items
        /// may add before or after this call.
        /// </summary>
        public ButtonGroupBuilder Index(int value)
        {
            Component.Index = value;
            return this;
        }

        public ButtonGroupBuilder Selection(string value)
        {
            Component.Selection = value;
            return this;
        }

        public ButtonGroupBuilder Size(ComponentSize value)
        {
            Component.Size = value;
            return this;
        }

        public ButtonGroupBuilder Rounded(Rounded value)
        {
            Component.Rounded = value;
            return this;
        }

        public ButtonGroupBuilder FillMode(ButtonFillMode value)
        {
            Component.FillMode = value;
            return this;
        }

        public ButtonGroupBuilder ThemeColor(ThemeColor value)
        {
            Component.ThemeColor = value;
            return this;
        }

        /// <summary>
        /// The factory is built over the whole group, not over its item list, and the callback runs
        /// at once. Each call to Items creates a new factory over the same group.
        /// </summary>
        public ButtonGroupBuilder Items(Action<ButtonGroupItemFactory> configurator)
        {
            configurator(new ButtonGroupItemFactory(Component));
            return this;
        }
    }
}
