/*
 * Sets the icon options of a split button menu item. The settings object passed to the constructor
 * is kept. Name and Variant each assign one property on that object and return the same builder,
 * so calls can be chained.
 */
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.AspNetCore.Routing;

using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI.Fluent
{
    public class SplitButtonItemIconSettingsBuilder : IHideObjectMembers
    {
        private readonly SplitButtonItemIconSettings container;

        public SplitButtonItemIconSettingsBuilder(SplitButtonItemIconSettings settings)
        {
            container = settings;
        }

        public SplitButtonItemIconSettingsBuilder Name(string value)
        {
            container.Name = value;

            return this;
        }

        public SplitButtonItemIconSettingsBuilder Variant(IconVariant value)
        {
            container.Variant = value;

            return this;
        }
    }
}
