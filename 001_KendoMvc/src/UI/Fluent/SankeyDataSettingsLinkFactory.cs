/*
 * Appends new link settings to a list owned by the caller. Each Add call returns a builder bound
 * to the added entry, so repeated calls create separate links in call order.
 */
using System.Collections.Generic;

namespace Kendo.Mvc.UI.Fluent
{
    public class SankeyDataSettingsLinkFactory : IHideObjectMembers
    {
        private readonly List<SankeyDataSettingsLink> container;

        public SankeyDataSettingsLinkFactory(List<SankeyDataSettingsLink> container)
        {
            this.container = container;
        }

        public virtual SankeyDataSettingsLinkBuilder Add()
        {
            var result = new SankeyDataSettingsLink();
            
            container.Add(result);
            
            return new SankeyDataSettingsLinkBuilder(result);
        }
    }
}
