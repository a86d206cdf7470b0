/*
 * Sets the name and variant of a Dialog action's icon by writing into a DialogActionIconSettings
 * held by reference.
 */
using Kendo.Mvc.Infrastructure;

namespace Kendo.Mvc.UI.Fluent
{
    public class DialogActionIconSettingsBuilder : IHideObjectMembers
    {
        private readonly DialogActionIconSettings container;

        public DialogActionIconSettingsBuilder(DialogActionIconSettings settings)
        {
            container = settings;
        }

        public DialogActionIconSettingsBuilder Name(string value)
        {
            container.Name = value;
            return this;
        }
        /// <summary>
        /// The variant is an IconVariant enum value, stored without a check.
        /// </summary>
        public DialogActionIconSettingsBuilder Variant(IconVariant value)
        {
            container.Variant = value;
            return this;
        }
    }
}
