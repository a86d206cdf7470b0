namespace Kendo.Mvc.UI.Fluent
{
    using System;

    /// <summary>
    /// Per-side label margins; each setter changes only its own side and leaves the other sides as
    /// they were.
    /// </summary>
    public class CircularGaugeScaleLabelsMarginSettingsBuilder : IHideObjectMembers
    {
        private readonly CircularGaugeScaleLabelsMarginSettings container;

        public CircularGaugeScaleLabelsMarginSettingsBuilder(CircularGaugeScaleLabelsMarginSettings settings)
        {
            container = settings;
        }

        /// <summary>
        /// The top margin of the label.
        /// </summary>
        public CircularGaugeScaleLabelsMarginSettingsBuilder Top(double value)
        {
            // Negative or NaN values are accepted without checks.
            container.Top = value;

            return this;
        }

        /// <summary>
        /// The bottom margin of the label.
        /// </summary>
        public CircularGaugeScaleLabelsMarginSettingsBuilder Bottom(double value)
        {
            container.Bottom = value;

            return this;
        }

        /// <summary>
        /// The left margin of the label.
        /// </summary>
        public CircularGaugeScaleLabelsMarginSettingsBuilder Left(double value)
        {
            container.Left = value;

            return this;
        }

        /// <summary>
        /// The right margin of the label.
        /// </summary>
        public CircularGaugeScaleLabelsMarginSettingsBuilder Right(double value)
        {
            container.Right = value;

            return this;
        }

        /// <summary>
        /// Explicit interface member that hides GetType from the fluent list.
        /// </summary>
        Type IHideObjectMembers.GetType()
        {
            return GetType();
        }
    }
}
