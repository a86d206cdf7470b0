/*
 * Describes one color range of a circular gauge: Color, From and To each write a property on the
 * wrapped CircularGaugeColor and return the builder so they chain.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;


    public class CircularGaugeColorBuilder : IHideObjectMembers
    {
        private readonly CircularGaugeColor container;

        public CircularGaugeColorBuilder(CircularGaugeColor settings)
        {
            container = settings;
        }

        public CircularGaugeColorBuilder Color(string value)
        {
            container.Color = value;

            return this;
        }

        /// <summary>
        /// From and To are stored independently, with no check that From is below To.
        /// </summary>
        public CircularGaugeColorBuilder From(double value)
        {
            container.From = value;

            return this;
        }

        public CircularGaugeColorBuilder To(double value)
        {
            container.To = value;

            return this;
        }

        Type IHideObjectMembers.GetType()
        {
            return GetType();
        }
    }
}
