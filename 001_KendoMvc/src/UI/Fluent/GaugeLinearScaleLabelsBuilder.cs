/*
 * Sets how a linear gauge scale's labels look by writing each value onto the labels object passed
 * to the constructor and returning the builder for chaining. Format and Template are both stored
 * as raw strings; this builder neither checks nor applies them, and setting one does not clear the
 * other.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;

    /// <summary>
    /// Configures the labels of a linear gauge scale.
    /// </summary>
    public class GaugeLinearScaleLabelsBuilder : IHideObjectMembers
    {
        private readonly GaugeLinearScaleLabels container;

        public GaugeLinearScaleLabelsBuilder(GaugeLinearScaleLabels settings)
        {
            container = settings;
        }

        public GaugeLinearScaleLabelsBuilder Color(string value)
        {
            container.Color = value;
            return this;
        }

        public GaugeLinearScaleLabelsBuilder Font(string value)
        {
            container.Font = value;
            return this;
        }

        public GaugeLinearScaleLabelsBuilder Format(string value)
        {
            container.Format = value;
            return this;
        }

        public GaugeLinearScaleLabelsBuilder Template(string value)
        {
            container.Template = value;
            return this;
        }

        public GaugeLinearScaleLabelsBuilder Visible(bool value)
        {
            container.Visible = value;
            return this;
        }
    }
}
