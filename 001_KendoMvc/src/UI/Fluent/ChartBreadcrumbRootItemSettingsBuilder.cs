/*
 * Sets the options of a breadcrumb's root item, one property at a time, on the settings object
 * passed in, and each setter returns the builder for chaining. Nothing is validated or combined
 * here: strings such as Href or the class names are stored as given, null included, and calling a
 * setter again replaces its value.
 */
namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Configures the root item of a chart breadcrumb.
    /// </summary>
    public class ChartBreadcrumbRootItemSettingsBuilder : IHideObjectMembers
    {
        private readonly ChartBreadcrumbRootItemSettings container;

        /// <summary>
        /// ChartBreadcrumbBuilder.RootItem passes the breadcrumb component's own RootItem settings,
        /// so changes made here land on that component.
        /// </summary>
        public ChartBreadcrumbRootItemSettingsBuilder(ChartBreadcrumbRootItemSettings settings)
        {
            container = settings;
        }

        public ChartBreadcrumbRootItemSettingsBuilder Encoded(bool value)
        {
            container.Encoded = value;
            return this;
        }

        public ChartBreadcrumbRootItemSettingsBuilder Type(string value)
        {
            container.Type = value;
            return this;
        }

        public ChartBreadcrumbRootItemSettingsBuilder Href(string value)
        {
            container.Href = value;
            return this;
        }

        public ChartBreadcrumbRootItemSettingsBuilder Text(string value)
        {
            container.Text = value;
            return this;
        }

        public ChartBreadcrumbRootItemSettingsBuilder Icon(string value)
        {
            container.Icon = value;
            return this;
        }

        public ChartBreadcrumbRootItemSettingsBuilder ItemClass(string value)
        {
            container.ItemClass = value;
            return this;
        }

        public ChartBreadcrumbRootItemSettingsBuilder LinkClass(string value)
        {
            container.LinkClass = value;
            return this;
        }

        public ChartBreadcrumbRootItemSettingsBuilder IconClass(string value)
        {
            container.IconClass = value;
            return this;
        }

        /// <summary>
        /// ShowIcon and ShowText are separate flags, each set only by its own method.
        /// </summary>
        public ChartBreadcrumbRootItemSettingsBuilder ShowIcon(bool value)
        {
            container.ShowIcon = value;
            return this;
        }

        public ChartBreadcrumbRootItemSettingsBuilder ShowText(bool value)
        {
            container.ShowText = value;
            return this;
        }
    }
}
