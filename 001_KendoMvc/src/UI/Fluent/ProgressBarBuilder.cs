/*
 * Configures a ProgressBar by writing each call's value onto the component held by the base
 * builder and returning the builder. Events go through a ProgressBarEventBuilder over the
 * component's Events dictionary.
 */
using System;
using System.Collections.Generic;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Fluent builder for a ProgressBar; each call overwrites the value an earlier call set.
    /// </summary>
    public class ProgressBarBuilder : WidgetBuilderBase<ProgressBar, ProgressBarBuilder>, IHideObjectMembers
    {
        public ProgressBarBuilder(ProgressBar component)
            : base(component)
        {
        }

        /// <summary>
        /// Value, Min and Max are stored independently with no range check here, so Value(150) with
        /// Max(100) reaches the component unchanged. The order of these calls does not matter to
        /// this builder.
        /// </summary>
        public ProgressBarBuilder Value(double value)
        {
            Component.Value = value;
            return this;
        }

        public ProgressBarBuilder Min(double value)
        {
            Component.Min = value;
            return this;
        }

        public ProgressBarBuilder Max(double value)
        {
            Component.Max = value;
            return this;
        }

        public ProgressBarBuilder Orientation(ProgressBarOrientation value)
        {
            Component.Orientation = value;
            return this;
        }

        public ProgressBarBuilder Reverse(bool value)
        {
            Component.Reverse = value;
            return this;
        }

        public ProgressBarBuilder ShowStatus(bool value)
        {
            Component.ShowStatus = value;
            return this;
        }

        /// <summary>
        /// Unlike the pivot builders, the boolean setters here have no parameterless overload, so
        /// the flag must always be passed.
        /// </summary>
        public ProgressBarBuilder Enable(bool value)
        {
            Component.Enable = value;
            return this;
        }

        /// <summary>
        /// ChunkCount is stored as given, including zero or negative numbers.
        /// </summary>
        public ProgressBarBuilder ChunkCount(int value)
        {
            Component.ChunkCount = value;
            return this;
        }

        public ProgressBarBuilder Events(Action<ProgressBarEventBuilder> configurator)
        {
            configurator(new ProgressBarEventBuilder(Component.Events));
            return this;
        }
    }
}
