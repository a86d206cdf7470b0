/*
 * Sets the icon options of a split button. The constructor keeps the settings object it is given.
 * Each method assigns one property on that object and returns the same builder, so calls can be
 * chained.
 */
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.AspNetCore.Routing;

using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI.Fluent
{
    public class SplitButtonIconSettingsBuilder : IHideObjectMembers
    {
        private readonly SplitButtonIconSettings container;

        public SplitButtonIconSettingsBuilder(SplitButtonIconSettings settings)
        {
            container = settings;
        }

        /// <summary>
        /// A later call overwrites the name stored by an earlier one. The same holds for Variant.
        /// </summary>
        public SplitButtonIconSettingsBuilder Name(string value)
        {
            container.Name = value;

            return this;
        }

        public SplitButtonIconSettingsBuilder Variant(IconVariant value)
        {
            container.Variant = value;

            return this;
        }
    }
}
