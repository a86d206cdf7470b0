/*
 * Fluent editor for list virtualization settings that changes the wrapped VirtualSettings object
 * in place.
 */
using System;
using System.Web;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI.Fluent
{
    public class VirtualSettingsBuilder : IHideObjectMembers
    {
        private VirtualSettings settings;
        public VirtualSettingsBuilder(VirtualSettings settings)
        {
            this.settings = settings;
        }

        public VirtualSettingsBuilder Enable(bool enable)
        {
            settings.Enable = enable;
            return this;
        }

        public VirtualSettingsBuilder ItemHeight(int itemHeight)
        {
            // Every option setter also switches virtualization on, so Enable(false) only holds if
            // it is called after them. For example, Enable(false).ItemHeight(26) ends with Enable
            // set to true.
            settings.Enable = true;
            settings.ItemHeight = itemHeight;
            return this;
        }

        public VirtualSettingsBuilder ValueMapper(Func<object, object> handler)
        {
            settings.Enable = true;
            // A new descriptor replaces any earlier one, so a later ValueMapper call discards the
            // previous delegate or handler name.
            settings.ValueMapper = new ClientHandlerDescriptor { TemplateDelegate = handler };
            return this;
        }

        public VirtualSettingsBuilder ValueMapper(string handler)
        {
            settings.Enable = true;
            settings.ValueMapper = new ClientHandlerDescriptor { HandlerName = handler };
            return this;
        }

        public VirtualSettingsBuilder MapValueTo(string handler)
        {
            settings.Enable = true;
            settings.MapValueTo = handler;
            return this;
        }
    }
}
