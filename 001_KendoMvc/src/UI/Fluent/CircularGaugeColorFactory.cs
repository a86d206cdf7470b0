/*
 * Builds up a caller-supplied list of CircularGaugeColor entries. Every Add appends a new entry in
 * call order and returns a CircularGaugeColorBuilder bound to it, so no entry is replaced or
 * deduplicated.
 */
using System;
using System.Collections.Generic;

namespace Kendo.Mvc.UI.Fluent
{
    public class CircularGaugeColorFactory : IHideObjectMembers
    {
        private IList<CircularGaugeColor> container;

        public CircularGaugeColorFactory(List<CircularGaugeColor> container)
        {
            this.container = container;
        }

        public virtual CircularGaugeColorBuilder Add()
        {
            var item = new CircularGaugeColor();

            container.Add(item);

            return new CircularGaugeColorBuilder(item);
        }

        Type IHideObjectMembers.GetType()
        {
            return GetType();
        }
    }
}
