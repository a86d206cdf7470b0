namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Defines the configuration API for the <see cref="PivotGridExcelSettings"/> class.
    /// </summary>
    public class PivotGridExcelSettingsBuilder<T> where T : class
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PivotGridExcelSettingsBuilder<T>" /> class.
        /// </summary>
        /// <param name="container">The Excel settings.</param>
        public PivotGridExcelSettingsBuilder(PivotGridExcelSettings<T> container)
        {
            // Every setter writes into this Excel settings object.
            this.Container = container;
        }
        
        protected PivotGridExcelSettings<T> Container
        {
            get;
            private set;
        }

        /// <summary>
        /// The name of the exported file. The ".xlsx" extension is optional and will be added if not specified already.
        /// </summary>
        /// <param name="value">The default value is Export.xlsx.</param>
        public PivotGridExcelSettingsBuilder<T> FileName(string value)
        {
            // Stored as given. The ".xlsx" extension is added by the export when it is missing,
            // not here.
            this.Container.FileName = value;
            return this;
        }

        /// <summary>
        /// When set to true the top-level cells will render filter buttons.
        /// </summary>
        /// <param name="value">The default value is false.</param>
        public PivotGridExcelSettingsBuilder<T> Filterable(bool value)
        {
            this.Container.Filterable = value;
            return this;
        }

        /// <summary>
        /// When set to true the top-level cells will render filter buttons.
        /// </summary>
        public PivotGridExcelSettingsBuilder<T> Filterable()
        {
            // Shorthand for Filterable(true).
            this.Container.Filterable = true;
            return this;
        }
        /// <summary>
        /// Indicates whether the export should be realized through a server-side service even when exporting in a supported browser.
        /// </summary>
        /// <param name="value">The default value is false.</param>
        public PivotGridExcelSettingsBuilder<T> ForceProxy(bool value)
        {
            // ForceProxy and ProxyURL are set separately. Forcing the proxy without setting
            // ProxyURL leaves the URL at whatever the settings already hold.
            this.Container.ForceProxy = value;
            return this;
        }

        /// <summary>
        /// Indicates whether the export should be realized through a server-side service even when exporting in a supported browser.
        /// </summary>
        public PivotGridExcelSettingsBuilder<T> ForceProxy()
        {
            // Shorthand for ForceProxy(true).
            this.Container.ForceProxy = true;
            return this;
        }

        /// <summary>
        /// The URL of the proxy which will be used to create the XLSX file.
        /// </summary>
        /// <param name="value">The proxy URL.</param>
        public PivotGridExcelSettingsBuilder<T> ProxyURL(string value)
        {
            this.Container.ProxyURL = value;
            return this;
        }
    }
}
