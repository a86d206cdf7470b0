/*
 * Sets the split button messages. The builder keeps the settings object it receives. LabelSuffix
 * assigns that one property and returns the same builder, so further calls can be chained.
 */
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.AspNetCore.Routing;

using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI.Fluent
{
    public class SplitButtonMessagesSettingsBuilder : IHideObjectMembers
    {
        private readonly SplitButtonMessagesSettings container;

        public SplitButtonMessagesSettingsBuilder(SplitButtonMessagesSettings settings)
        {
            container = settings;
        }

        public SplitButtonMessagesSettingsBuilder LabelSuffix(string value)
        {
            container.LabelSuffix = value;

            return this;
        }
    }
}
