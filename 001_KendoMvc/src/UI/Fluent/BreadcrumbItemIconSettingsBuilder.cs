/*
 * Fluent builder that assigns Name and Variant on the BreadcrumbItemIconSettings given at
 * construction. It returns itself from both setters so they chain.
 */
using Kendo.Mvc.Infrastructure;

namespace Kendo.Mvc.UI.Fluent
{
    public class BreadcrumbItemIconSettingsBuilder : IHideObjectMembers
    {
        private readonly BreadcrumbItemIconSettings container;

        public BreadcrumbItemIconSettingsBuilder(BreadcrumbItemIconSettings settings)
        {
            container = settings;
        }

        public BreadcrumbItemIconSettingsBuilder Name(string value)
        {
            container.Name = value;
            return this;
        }
        /// <summary>
        /// Repeated calls overwrite the variant; only the last one takes effect.
        /// </summary>
        public BreadcrumbItemIconSettingsBuilder Variant(IconVariant value)
        {
            container.Variant = value;
            return this;
        }
    }
}
