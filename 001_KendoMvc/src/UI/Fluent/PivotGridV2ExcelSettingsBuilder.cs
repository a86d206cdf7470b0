using Newtonsoft.Json;
using Kendo.Mvc.UI;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Fluent wrapper over a PivotGridV2ExcelSettings instance; each call writes one property
    /// straight onto that instance and returns this builder so calls can be chained. T is not used
    /// by any member shown here.
    /// </summary>
    public class PivotGridV2ExcelSettingsBuilder<T>
        where T : class
    {
        public PivotGridV2ExcelSettingsBuilder(PivotGridV2ExcelSettings container)
        {
            Container = container;
        }

        /// <summary>
        /// The setter is private, so the wrapped settings object cannot be swapped after
        /// construction; every call edits the same instance.
        /// </summary>
        protected PivotGridV2ExcelSettings Container
        {
            get; private set;
        }

        /// <summary>
        /// Defines the exported file name.
        /// </summary>
        public PivotGridV2ExcelSettingsBuilder<T> FileName(string value)
        {
            Container.FileName = value;

            return this;
        }

        /// <summary>
        /// Whether to show the filtering UI.
        /// </summary>
        public PivotGridV2ExcelSettingsBuilder<T> Filterable(bool value)
        {
            Container.Filterable = value;

            return this;
        }

        /// <summary>
        /// Whether to show the filtering UI.
        /// </summary>
        public PivotGridV2ExcelSettingsBuilder<T> Filterable()
        {
            // The parameterless overload always sets true; use the bool overload to turn filtering
            // off.
            Container.Filterable = true;

            return this;
        }

        /// <summary>
        /// True forces the exported content to be sent to the proxy.
        /// </summary>
        public PivotGridV2ExcelSettingsBuilder<T> ForceProxy(bool value)
        {
            Container.ForceProxy = value;

            return this;
        }

        /// <summary>
        /// Forces the exported content to be sent to the proxy.
        /// </summary>
        public PivotGridV2ExcelSettingsBuilder<T> ForceProxy()
        {
            // Like Filterable(), this only ever sets true; pass false to the bool overload to
            // clear it.
            Container.ForceProxy = true;

            return this;
        }

        /// <summary>
        /// Defines the handler that will export the widget.
        /// </summary>
        public PivotGridV2ExcelSettingsBuilder<T> ProxyURL(string value)
        {
            Container.ProxyURL = value;

            return this;
        }
    }

}
