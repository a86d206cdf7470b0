/*
 * Sets a linear gauge's pointer by writing each value onto the settings object given to the
 * constructor and returning the builder for chaining. Values are stored unchecked, so out-of-scale
 * values or opacities outside zero to one are passed on as given.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;

    /// <summary>
    /// Configures the pointer of a linear gauge.
    /// </summary>
    public class GaugeLinearPointerBuilder : IHideObjectMembers
    {
        /// <summary>
        /// Shared with the gauge, so changes show up on it directly.
        /// </summary>
        private readonly GaugeLinearPointer container;

        public GaugeLinearPointerBuilder(GaugeLinearPointer settings)
        {
            container = settings;
        }

        public GaugeLinearPointerBuilder Value(double value)
        {
            container.Value = value;
            return this;
        }

        public GaugeLinearPointerBuilder Color(string value)
        {
            container.Color = value;
            return this;
        }

        public GaugeLinearPointerBuilder Opacity(double value)
        {
            container.Opacity = value;
            return this;
        }

        public GaugeLinearPointerBuilder Shape(string value)
        {
            container.Shape = value;
            return this;
        }

        public GaugeLinearPointerBuilder Size(double value)
        {
            container.Size = value;
            return this;
        }
    }
}
