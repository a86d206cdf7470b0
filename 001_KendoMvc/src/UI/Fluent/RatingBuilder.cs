/*
 * Configures a rating widget by writing values, flags and template strings onto the wrapped
 * component. Label and events are configured through nested builders handed to caller actions.
 * Each method returns the builder, and a repeated call overwrites the earlier value.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Configures the Rating widget.
    /// </summary>
    public class RatingBuilder : WidgetBuilderBase<Rating, RatingBuilder>
    {
        public RatingBuilder(Rating component) : base(component)
        {
        }

        /// <summary>
        /// Value, Min and Max are stored as given, and this builder does not clamp Value into the
        /// Min to Max range. For example, Value(7) with Max(5) stays 7 here.
        /// </summary>
        public RatingBuilder Value(double value)
        {
            Component.Value = value;
            return this;
        }

        public RatingBuilder Min(double value)
        {
            Component.Min = value;
            return this;
        }

        public RatingBuilder Max(double value)
        {
            Component.Max = value;
            return this;
        }

        /// <summary>
        /// Precision and Selection take free strings that are stored unchanged, and nothing here
        /// limits them to particular words.
        /// </summary>
        public RatingBuilder Precision(string value)
        {
            Component.Precision = value;
            return this;
        }

        public RatingBuilder Selection(string value)
        {
            Component.Selection = value;
            return this;
        }

        public RatingBuilder Enabled(bool value)
        {
            Component.Enabled = value;
            return this;
        }

        public RatingBuilder Readonly(bool value)
        {
            Component.Readonly = value;
            return this;
        }

        public RatingBuilder Tooltip(bool value)
        {
            Component.Tooltip = value;
            return this;
        }

        /// <summary>
        /// The three templates are independent strings, so setting one leaves the others as they
        /// were.
        /// </summary>
        public RatingBuilder ItemTemplate(string value)
        {
            Component.ItemTemplate = value;
            return this;
        }

        public RatingBuilder SelectedTemplate(string value)
        {
            Component.SelectedTemplate = value;
            return this;
        }

        public RatingBuilder HoveredTemplate(string value)
        {
            Component.HoveredTemplate = value;
            return this;
        }

        public RatingBuilder Label(Action<RatingLabelSettingsBuilder> configurator)
        {
            // The label builder wraps the component's own Label settings object, so several Label
            // calls edit the same settings.
            configurator(new RatingLabelSettingsBuilder(Component.Label));
            return this;
        }

        public RatingBuilder Events(Action<RatingEventBuilder> configurator)
        {
            // Events go through the component's single Events object in the same way.
            configurator(new RatingEventBuilder(Component.Events));
            return this;
        }
    }
}
