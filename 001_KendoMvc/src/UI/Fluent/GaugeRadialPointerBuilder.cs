/*
 * Sets a radial gauge's pointer by writing each value onto the settings object given to the
 * constructor and returning the builder for chaining. Value, opacity and length are stored
 * unchecked, so a value outside the scale or an opacity above one is passed on as given.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;

    /// <summary>
    /// Configures the pointer of a radial gauge.
    /// </summary>
    public class GaugeRadialPointerBuilder : IHideObjectMembers
    {
        private readonly GaugeRadialPointer container;

        public GaugeRadialPointerBuilder(GaugeRadialPointer settings)
        {
            container = settings;
        }

        public GaugeRadialPointerBuilder Value(double value)
        {
            container.Value = value;
            return this;
        }

        public GaugeRadialPointerBuilder Color(string value)
        {
            container.Color = value;
            return this;
        }

        public GaugeRadialPointerBuilder Opacity(double value)
        {
            container.Opacity = value;
            return this;
        }

        public GaugeRadialPointerBuilder Length(double value)
        {
            container.Length = value;
            return this;
        }
    }
}
