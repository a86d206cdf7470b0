/*
 * Sets the PropertyGrid Excel settings: file name, filterable, force proxy and proxy URL. Each
 * value is written unchanged into the settings object from the constructor, and the builder is
 * returned typed with the same T for chaining.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using Microsoft.AspNetCore.Mvc.Rendering;
    using System.IO;

    public class PropertyGridExcelSettingsBuilder<T> : IHideObjectMembers where T : class
    {
        private readonly PropertyGridExcelSettings container;

        public PropertyGridExcelSettingsBuilder(PropertyGridExcelSettings settings)
        {
            container = settings;
        }
        public PropertyGridExcelSettingsBuilder<T> FileName(string value)
        {
            container.FileName = value;

            return this;
        }

        public PropertyGridExcelSettingsBuilder<T> Filterable(bool value)
        {
            container.Filterable = value;

            return this;
        }

        public PropertyGridExcelSettingsBuilder<T> ForceProxy(bool value)
        {
            container.ForceProxy = value;

            return this;
        }

        /// <summary>
        /// The URL string is stored as given; it is not validated or combined with ForceProxy here.
        /// </summary>
        public PropertyGridExcelSettingsBuilder<T> ProxyURL(string value)
        {
            container.ProxyURL = value;

            return this;
        }
    }
}
