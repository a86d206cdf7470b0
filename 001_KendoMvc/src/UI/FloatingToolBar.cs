using System.Collections.Generic;
using System.IO;
using System.Linq;
using Microsoft.AspNetCore.Mvc.Rendering;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.Infrastructure;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Server-side description of a floating toolbar. It renders a div placeholder and an
    /// initialization script that passes only the options actually configured.
    /// </summary>
    public class FloatingToolBar : WidgetBase
    {
        public FloatingToolBar(ViewContext viewContext, IJavaScriptInitializer initializer, IUrlGenerator urlGenerator)
            : base(viewContext, initializer, null)
        {

            UrlGenerator = urlGenerator;

            // The nested settings objects are created up front so that Serialize can call ToJson
            // on them without null checks. Setting any of these properties to null later makes
            // Serialize throw.
            ContainerAlign = new FloatingToolBarContainerAlignSettings();
            Margin = new FloatingToolBarMarginSettings();
            Messages = new FloatingToolBarMessagesSettings();
            Overflow = new FloatingToolBarOverflowSettings();

            // Starts empty. An empty list emits no "items" key at all.
            Items = new List<ToolBarItem>();
        }

        /// <summary>
        /// Defines the UrlGenerator that is used by the FloatingToolBar and all of its children to generate URLs from action routes.
        /// </summary>
        internal IUrlGenerator UrlGenerator { get; private set; }

        /// <summary>
        /// Specifies if the widget is visible on initialization.
        /// </summary>
        /// <remarks>
        /// Hiding the FloatingToolBar does not automatically detach its event handlers or stop its operations. This can cause issues, especially if the widget is hidden based on user interactions on the page.
        /// To completely stop the widget, you should destroy it instead of just hiding it.
        /// </remarks>
        public bool? Visible { get; set; }

        /// <summary>
        /// Sets the anchor to which the toolbar will attach.
        /// Passing **null** will make the toolbar attach to the document body.
        /// A valid value is any CSS selector.
        /// </summary>
        /// <remarks>
        /// An element that has **position: relative** is required for positioning the FloatingToolBar. In such an element, the FloatingToolBar will interact with the provided <strong>container</strong>.
        /// </remarks>
        public string Anchor { get; set; }

        /// <summary>
        /// Configures the <code>overflow</code> settings of the FloatingToolBar.
        /// </summary>
        public FloatingToolBarOverflowSettings Overflow { get; set; }

        /// <summary>
        /// Configures whether the user will be able to change the position of
        /// the FloatingToolBar by dragging it. Currently, it allows switching between vertical and horizontal orientation.
        /// </summary>
        public bool? Draggable { get; set; }

        /// <summary>
        /// Defines the <code>aria-label</code> attribute for the FloatingToolBar.
        /// </summary>
        public string AriaLabel { get; set; }

        /// <summary>
        /// Sets the alignment of the toolbar to the container.
        /// Starts with "vertical" and ends with one of: "left" | "center" | "right".
        /// </summary>
        /// <remarks>
        /// Use negative margin to fit it into the container.
        /// </remarks>
        public FloatingToolBarContainerAlignSettings ContainerAlign { get; set; }

        /// <summary>
        /// By default, the FloatingToolBar is rendered relative to its <code>anchor</code>.
        /// Use the <code>margin</code> option to set a distance from the <code>anchor</code>.
        /// The value refers to the width of **character 0** in your theme.
        /// </summary>
        public FloatingToolBarMarginSettings Margin { get; set; }

        /// <summary>
        /// Allows messages for the various FloatingToolBar features to be customized.
        /// Useful for rendering the widget in different languages.
        /// </summary>
        public FloatingToolBarMessagesSettings Messages { get; set; }

        /// <summary>
        /// Initial position of the FloatingToolBar.
        /// </summary>
        public FloatingToolBarPosition? Position { get; set; }

        /// <summary>
        /// Configures the Size of the FloatingToolBar. Provides options for Padding and Gap between the Items.
        /// </summary>
        public ComponentSize? Size { get; set; }

        /// <summary>
        /// Defines the Fill Mode options of the FloatingToolBar. Provides options for background, borders and color.
        /// </summary>
        public FillMode? FillMode { get; set; }

        /// <summary>
        /// Configures the child items of the FloatingToolBar.
        /// </summary>
        public List<ToolBarItem> Items { get; set; }

        public override void WriteInitializationScript(TextWriter writer)
        {
            // The selector is derived from the component id, so it must agree with the id rendered
            // by FloatingToolBarHtmlBuilder.
            writer.Write(Initializer.Initialize(Selector, "FloatingToolBar", Serialize()));

            base.WriteInitializationScript(writer);
        }

        public override IDictionary<string, object> Serialize()
        {
            // Starts from a copy of the Events dictionary, so handlers become options. A later
            // option with the same key as an event name overwrites that handler.
            var settings = new Dictionary<string, object>(Events);

            if (Visible.HasValue)
            {
                settings["visible"] = Visible;
            }

            if (Anchor.HasValue())
            {
                settings["anchor"] = Anchor;
            }

            // A nested object with nothing set serializes to an empty dictionary and is left out
            // entirely. This way the client does not receive "overflow: {}" in place of its
            // defaults.
            var overflowJsonObject = Overflow.ToJson();
            if (overflowJsonObject.Any())
            {
                settings["overflow"] = overflowJsonObject;
            }

            if (Draggable.HasValue)
            {
                settings["draggable"] = Draggable;
            }

            if (AriaLabel.HasValue())
            {
                settings["ariaLabel"] = AriaLabel;
            }

            var containerAlignJsonObject = ContainerAlign.ToJson();
            if (containerAlignJsonObject.Any())
            {
                settings["containerAlign"] = containerAlignJsonObject;
            }

            var marginJsonObject = Margin.ToJson();
            if (marginJsonObject.Any())
            {
                settings["margin"] = marginJsonObject;
            }

            var messagesJsonObject = Messages.ToJson();
            if (messagesJsonObject.Any())
            {
                settings["messages"] = messagesJsonObject;
            }

            // Enum values are emitted as lowercase tokens through their Serialize extensions, for
            // example FloatingToolBarPosition.Bottom becomes "bottom".
            if (Position.HasValue)
            {
                settings["position"] = Position.Value.Serialize();
            }

            if (Size.HasValue)
            {
                settings["size"] = Size.Value.Serialize();
            }

            if (this.FillMode.HasValue)
            {
                settings["fillMode"] = this.FillMode.Value.Serialize();
            }

            // Each ToolBarItem is serialized through ToJson. The key is written only when at least
            // one item exists.
            var itemsJsonObject = Items.ToJson();
            if (itemsJsonObject.Any())
            {
                settings["items"] = itemsJsonObject;
            }

            return settings;
        }

        protected override void WriteHtml(TextWriter writer)
        {
            // The placeholder markup is written before the base output, so the element exists when
            // the script that follows runs.
            new FloatingToolBarHtmlBuilder(this).Build().WriteTo(writer);

            base.WriteHtml(writer);
        }
    }
}
