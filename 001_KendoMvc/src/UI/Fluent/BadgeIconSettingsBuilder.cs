/*
 * Fluent builder that writes an icon name and variant straight onto the BadgeIconSettings passed
 * to its constructor. Each setter returns the same builder, so calls can be chained in any order.
 */
using Kendo.Mvc.Infrastructure;

namespace Kendo.Mvc.UI.Fluent
{
    public class BadgeIconSettingsBuilder : IHideObjectMembers
    {
        /// <summary>
        /// Readonly, so every call edits the settings object supplied at construction.
        /// </summary>
        private readonly BadgeIconSettings container;

        public BadgeIconSettingsBuilder(BadgeIconSettings settings)
        {
            container = settings;
        }

        public BadgeIconSettingsBuilder Name(string value)
        {
            container.Name = value;
            return this;
        }
        public BadgeIconSettingsBuilder Variant(IconVariant value)
        {
            container.Variant = value;
            return this;
        }
    }
}
