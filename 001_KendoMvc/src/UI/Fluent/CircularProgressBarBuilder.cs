/*
 * Configures a CircularProgressBar through chained calls that each overwrite one component
 * property. Colors gives the caller a factory bound to the component's color list, and every Add
 * on that factory appends a new color entry to the list.
 */
using System;
using System.Collections.Generic;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Fluent builder for a CircularProgressBar; each call overwrites the value an earlier call set.
    /// </summary>
    public class CircularProgressBarBuilder : WidgetBuilderBase<CircularProgressBar, CircularProgressBarBuilder>, IHideObjectMembers
    {
        public CircularProgressBarBuilder(CircularProgressBar component)
            : base(component)
        {
        }

        /// <summary>
        /// Value and Indeterminate are stored independently, and setting one does not change the
        /// other.
        /// </summary>
        public CircularProgressBarBuilder Value(double value)
        {
            Component.Value = value;
            return this;
        }

        public CircularProgressBarBuilder Indeterminate(bool value)
        {
            Component.Indeterminate = value;
            return this;
        }

        public CircularProgressBarBuilder Transitions(bool value)
        {
            Component.Transitions = value;
            return this;
        }

        /// <summary>
        /// The opacity is written unchecked, so out-of-range numbers reach the component unchanged.
        /// </summary>
        public CircularProgressBarBuilder Opacity(double value)
        {
            Component.Opacity = value;
            return this;
        }

        public CircularProgressBarBuilder Pointer(bool value)
        {
            Component.Pointer = value;
            return this;
        }

        public CircularProgressBarBuilder ThemeColor(ThemeColor value)
        {
            Component.ThemeColor = value;
            return this;
        }

        /// <summary>
        /// CircularProgressBarColorFactory.Add appends to Component.Colors and never clears it, so
        /// a second Colors call adds to the existing ranges instead of replacing them.
        /// </summary>
        public CircularProgressBarBuilder Colors(Action<CircularProgressBarColorFactory> configurator)
        {
            configurator(new CircularProgressBarColorFactory(Component.Colors));
            return this;
        }
    }
}
