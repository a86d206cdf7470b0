/*
 * Sets the split button popup options. AppendTo stores the given string on the settings object
 * held since construction and returns the same builder for chaining.
 */
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.AspNetCore.Routing;

using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI.Fluent
{
    public class SplitButtonPopupSettingsBuilder : IHideObjectMembers
    {
        private readonly SplitButtonPopupSettings container;

        public SplitButtonPopupSettingsBuilder(SplitButtonPopupSettings settings)
        {
            container = settings;
        }

        public SplitButtonPopupSettingsBuilder AppendTo(string value)
        {
            container.AppendTo = value;

            return this;
        }
    }
}
