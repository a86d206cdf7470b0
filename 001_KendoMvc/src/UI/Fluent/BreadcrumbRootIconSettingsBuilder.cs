/*
 * Fluent builder that copies Name and Variant onto the BreadcrumbRootIconSettings given at
 * construction. It returns itself from each setter so calls chain.
 */
using Kendo.Mvc.Infrastructure;

namespace Kendo.Mvc.UI.Fluent
{
    public class BreadcrumbRootIconSettingsBuilder : IHideObjectMembers
    {
        private readonly BreadcrumbRootIconSettings container;

        public BreadcrumbRootIconSettingsBuilder(BreadcrumbRootIconSettings settings)
        {
            container = settings;
        }

        /// <summary>
        /// Calling Name twice keeps only the second value.
        /// </summary>
        public BreadcrumbRootIconSettingsBuilder Name(string value)
        {
            container.Name = value;
            return this;
        }
        public BreadcrumbRootIconSettingsBuilder Variant(IconVariant value)
        {
            container.Variant = value;
            return this;
        }
    }
}
