/*
 * Describes the image editor toolbar, with its items, overflow options and client-side event
 * handlers, turned into a JSON dictionary by Serialize. Items and Overflow are serialized through
 * their own ToJson and added only when they produce entries, while each handler is added only when
 * HasValue reports it set. The constructor creates every nested object that Serialize reads, so
 * Serialize can call them without null checks.
 */
using System.Collections.Generic;
using System.Linq;

namespace Kendo.Mvc.UI
{
    public class ImageEditorToolbarSettings:JsonObject
    {
        public ImageEditorToolbarSettings()
        {
            // Enabled starts as true, so the toolbar is visible unless a caller turns it off.
            Enabled = true;

            Items = new List<ImageEditorToolbarSettingsItem>();

            Overflow = new ImageEditorToolbarOverflowSettings();

            Click = new ClientHandlerDescriptor();

            Close = new ClientHandlerDescriptor();

            Open = new ClientHandlerDescriptor();

            Toggle = new ClientHandlerDescriptor();

            OverflowClose = new ClientHandlerDescriptor();

            OverflowOpen = new ClientHandlerDescriptor();

            Overflow = new ImageEditorToolbarOverflowSettings();
        }

        public ClientHandlerDescriptor Click { get; set; } = new ClientHandlerDescriptor();

        public ClientHandlerDescriptor Close { get; set; } = new ClientHandlerDescriptor();

        public ClientHandlerDescriptor Open { get; set; } = new ClientHandlerDescriptor();

        public ClientHandlerDescriptor Toggle { get; set; } = new ClientHandlerDescriptor();

        public ClientHandlerDescriptor OverflowClose { get; set; } = new ClientHandlerDescriptor();

        public ClientHandlerDescriptor OverflowOpen { get; set; } = new ClientHandlerDescriptor();

        /// <summary>
        ///  Specifies if the editor toolbar is visible.
        /// </summary>
        public bool Enabled { get; set; }

         /// <summary>
        ///  Gets or sets the items of the toolbar.
        /// </summary>
        public List<ImageEditorToolbarSettingsItem> Items { get; set; }

        /// <summary>
        /// Allows for configuration of the overflow properties of the toolbar.
        /// </summary>
        public ImageEditorToolbarOverflowSettings Overflow { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            // The "items" key is written only when the converted item collection has at least one
            // element.
            var itemsAsDictionary = Items.ToJson();

            if (itemsAsDictionary.Any()) json["items"] = itemsAsDictionary;

            // Each handler is stored as the descriptor object itself, not as a string, leaving its
            // rendering to the JSON writer.
            if (Click.HasValue()) json["click"] = Click;

            if (Close.HasValue()) json["close"] = Close;

            if (Open.HasValue()) json["open"] = Open;

            if (Toggle.HasValue()) json["toggle"] = Toggle;

            // Overflow follows the same rule as Items: its serialization holds only the options
            // that have values, so with none set the "overflow" key is left out.
            var overflowAsDictionary = Overflow.ToJson();

            if (overflowAsDictionary.Any()) json["overflow"] = overflowAsDictionary;

            if (OverflowClose.HasValue()) json["overflowClose"] = OverflowClose;

            if (OverflowOpen.HasValue()) json["overflowOpen"] = OverflowOpen;
        }
    }
}
