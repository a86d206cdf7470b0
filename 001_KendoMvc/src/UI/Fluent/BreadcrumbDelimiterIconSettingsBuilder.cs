/*
 * Fluent builder that writes Name and Variant directly onto the BreadcrumbDelimiterIconSettings it
 * wraps. It returns itself after each call so settings can be chained.
 */
using Kendo.Mvc.Infrastructure;

namespace Kendo.Mvc.UI.Fluent
{
    public class BreadcrumbDelimiterIconSettingsBuilder : IHideObjectMembers
    {
        private readonly BreadcrumbDelimiterIconSettings container;

        public BreadcrumbDelimiterIconSettingsBuilder(BreadcrumbDelimiterIconSettings settings)
        {
            container = settings;
        }

        /// <summary>
        /// A null name is stored as null; nothing here checks the value.
        /// </summary>
        public BreadcrumbDelimiterIconSettingsBuilder Name(string value)
        {
            container.Name = value;
            return this;
        }
        public BreadcrumbDelimiterIconSettingsBuilder Variant(IconVariant value)
        {
            container.Variant = value;
            return this;
        }
    }
}
