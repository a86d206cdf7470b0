/*
 * Fluent setter for an action sheet button's icon: it keeps the settings object it was given and
 * writes each value straight into it, returning itself so calls can be chained.
 */
using Kendo.Mvc.Infrastructure;

namespace Kendo.Mvc.UI.Fluent
{
    public class ActionSheetActionButtonIconSettingsBuilder : IHideObjectMembers
    {
        private readonly ActionSheetActionButtonIconSettings container;

        public ActionSheetActionButtonIconSettingsBuilder(ActionSheetActionButtonIconSettings settings)
        {
            container = settings;
        }

        public ActionSheetActionButtonIconSettingsBuilder Name(string value)
        {
            container.Name = value;
            return this;
        }
        public ActionSheetActionButtonIconSettingsBuilder Variant(IconVariant value)
        {
            container.Variant = value;
            return this;
        }
    }
}
