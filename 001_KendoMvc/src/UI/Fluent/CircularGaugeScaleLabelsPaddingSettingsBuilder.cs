namespace Kendo.Mvc.UI.Fluent
{
    using System;

    /// <summary>
    /// Per-side label padding, the inner counterpart of the margin builder; each setter changes
    /// only one side.
    /// </summary>
    public class CircularGaugeScaleLabelsPaddingSettingsBuilder : IHideObjectMembers
    {
        private readonly CircularGaugeScaleLabelsPaddingSettings container;

        public CircularGaugeScaleLabelsPaddingSettingsBuilder(CircularGaugeScaleLabelsPaddingSettings settings)
        {
            container = settings;
        }

        /// <summary>
        /// The top padding of the label.
        /// </summary>
        public CircularGaugeScaleLabelsPaddingSettingsBuilder Top(double value)
        {
            // No range check, so negative padding is stored as given.
            container.Top = value;

            return this;
        }

        /// <summary>
        /// The bottom padding of the label.
        /// </summary>
        public CircularGaugeScaleLabelsPaddingSettingsBuilder Bottom(double value)
        {
            container.Bottom = value;

            return this;
        }

        /// <summary>
        /// The left padding of the label.
        /// </summary>
        public CircularGaugeScaleLabelsPaddingSettingsBuilder Left(double value)
        {
            container.Left = value;

            return this;
        }

        /// <summary>
        /// The right padding of the label.
        /// </summary>
        public CircularGaugeScaleLabelsPaddingSettingsBuilder Right(double value)
        {
            container.Right = value;

            return this;
        }

        /// <summary>
        /// Explicit IHideObjectMembers implementation that keeps GetType out of the chained calls.
        /// </summary>
        Type IHideObjectMembers.GetType()
        {
            return GetType();
        }
    }
}
