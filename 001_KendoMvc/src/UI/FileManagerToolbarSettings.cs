namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Represents the toolbar settings for the FileManager.
    /// </summary>
    public class FileManagerToolbarSettings : JsonObject
    {
        /// <summary>
        /// Gets the handler which will triggered when a tool is clicked.
        /// </summary>
        public ClientHandlerDescriptor Click { get; set; } = new ClientHandlerDescriptor();

        /// <summary>
        /// Gets the handler which will triggered when the toolbar closes.
        /// </summary>
        public ClientHandlerDescriptor Close { get; set; } = new ClientHandlerDescriptor();

        /// <summary>
        /// Gets the handler which will triggered when the toolbar opens.
        /// </summary>
        public ClientHandlerDescriptor Open { get; set; } = new ClientHandlerDescriptor();

        /// <summary>
        /// Gets the handler which will triggered when the toolbar is opened or closed.
        /// </summary>
        public ClientHandlerDescriptor Toggle { get; set; } = new ClientHandlerDescriptor();

        /// <summary>
        /// Gets the handler which will triggered when the FileManager Toolbar overflow popup closes.
        /// </summary>
        public ClientHandlerDescriptor OverflowClose { get; set; } = new ClientHandlerDescriptor();

        /// <summary>
        /// Gets the handler which will triggered when the FileManager Toolbar overflow popup opens.
        /// </summary>
        public ClientHandlerDescriptor OverflowOpen { get; set; } = new ClientHandlerDescriptor();

        /// <summary>
        /// Initializes a new instance of the <see cref="FileManagerToolbarSettings"/> class.
        /// </summary>
        public FileManagerToolbarSettings()
        {
            // Enabled defaults to true, so a new settings object describes a visible toolbar.
            Enabled = true;
            // Items and Overflow must stay non-null because Serialize calls ToJson on both without
            // checking.
            Items = new List<FileManagerToolbarSettingsItem>();
            Overflow = new FileManagerToolbarOverflowSettings();
            Click = new ClientHandlerDescriptor();
            Close = new ClientHandlerDescriptor();
            Open = new ClientHandlerDescriptor();
            Toggle = new ClientHandlerDescriptor();
            OverflowClose = new ClientHandlerDescriptor();
            OverflowOpen = new ClientHandlerDescriptor();
            Overflow = new FileManagerToolbarOverflowSettings();
        }


        /// <summary>
        /// Gets or sets flag indicating if the toolbar is visible.
        /// </summary>
        public bool Enabled { get; set; }

        /// <summary>
        /// Gets or sets the toolbar items.
        /// </summary>
        public List<FileManagerToolbarSettingsItem> Items { get; set; }

        /// <summary>
        /// Gets the configuration for toolbar overflow items.
        /// </summary>
        public FileManagerToolbarOverflowSettings Overflow { get; set; }

        /// <summary>
        /// Serializes to the specified JSON.
        /// </summary>
        /// <param name="json">The JSON dictionary.</param>
        protected override void Serialize(IDictionary<string, object> json)
        {
            // An empty item list produces no "items" key, which leaves the choice of tools to the
            // widget.
            var items = Items.ToJson();
            if (items.Any())
            {
                json["items"] = items;
            }

            // Each handler starts as an empty descriptor. Only one that was given a value is
            // written, so unset events are never bound on the client.
            if (Click.HasValue())
            {
                json["click"] = Click;
            }

            if (Close.HasValue())
            {
                json["close"] = Close;
            }

            if (Open.HasValue())
            {
                json["open"] = Open;
            }

            if (Toggle.HasValue())
            {
                json["toggle"] = Toggle;
            }

            // Mode and scroll options are nested under "overflow". The overflow popup's open and
            // close handlers are not: they are written below at toolbar level as overflowOpen and
            // overflowClose.
            var overflow = Overflow.ToJson();
            if (overflow.Any())
            {
                json["overflow"] = overflow;
            }

            if (OverflowClose.HasValue())
            {
                json["overflowClose"] = OverflowClose;
            }

            if (OverflowOpen.HasValue())
            {
                json["overflowOpen"] = OverflowOpen;
            }
        }
    }
}
