/*
 * Renders a duration picker and emits the script that starts the client TimeDurationPicker with
 * the options that were set. Serialize copies the event handlers into a new dictionary and adds
 * each set scalar option. It turns the size, rounding, fill and adaptive choices into their client
 * names and nests columns, shortcuts and messages only when they are non-empty.
 * WriteInitializationScript passes that dictionary to the initializer; WriteHtml delegates the
 * markup to TimeDurationPickerHtmlBuilder before the base output.
 */
namespace Kendo.Mvc.UI
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using Kendo.Mvc.Extensions;
    using Kendo.Mvc.Infrastructure;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;

    /// <summary>
    /// A picker of a duration (days to milliseconds) from columns of parts and preset shortcuts.
    /// </summary>
    public class TimeDurationPicker : WidgetBase, IFormEditor
    {
        public TimeDurationPicker(ViewContext viewContext, IJavaScriptInitializer initializer, IUrlGenerator urlGenerator)
            : base(viewContext, initializer)
        {
            UrlGenerator = urlGenerator;
            // Columns, Shortcuts and Messages start empty, so Serialize can test them without null
            // checks and omits them until they are filled.
            Columns = new List<TimeDurationPickerColumn>();
            Shortcuts = new List<TimeDurationPickerShortcut>();
            Messages = new TimeDurationPickerMessagesSettings();
        }

        public IUrlGenerator UrlGenerator { get; private set; }

        public double? Value { get; set; }

        public bool? Enable { get; set; }

        public bool? Readonly { get; set; }

        public string InputMode { get; set; }

        public string Separator { get; set; }

        public AdaptiveMode? AdaptiveMode { get; set; }

        public string AdaptiveTitle { get; set; }

        public string AdaptiveSubtitle { get; set; }

        public ComponentSize? Size { get; set; }

        public Rounded? Rounded { get; set; }

        public FillMode? FillMode { get; set; }

        public List<TimeDurationPickerColumn> Columns { get; private set; }

        public List<TimeDurationPickerShortcut> Shortcuts { get; private set; }

        public TimeDurationPickerMessagesSettings Messages { get; private set; }

        public override IDictionary<string, object> Serialize()
        {
            // A copy keeps the options added below out of the Events dictionary itself.
            var json = new Dictionary<string, object>(Events);

            // Value is sent as a number when set; zero counts as set and is therefore written.
            if (Value.HasValue)
            {
                json["value"] = Value;
            }

            if (Enable.HasValue)
            {
                json["enable"] = Enable;
            }

            if (Readonly.HasValue)
            {
                json["readonly"] = Readonly;
            }

            if (InputMode.HasValue())
            {
                json["inputMode"] = InputMode;
            }

            if (Separator.HasValue())
            {
                json["separator"] = Separator;
            }

            if (AdaptiveMode.HasValue)
            {
                // Enum choices are turned into their client names by their Serialize extensions
                // before being stored.
                json["adaptiveMode"] = AdaptiveMode.Value.Serialize();
            }

            if (AdaptiveTitle.HasValue())
            {
                json["adaptiveTitle"] = AdaptiveTitle;
            }

            if (AdaptiveSubtitle.HasValue())
            {
                json["adaptiveSubtitle"] = AdaptiveSubtitle;
            }

            if (Size.HasValue)
            {
                json["size"] = Size.Value.Serialize();
            }

            if (Rounded.HasValue)
            {
                json["rounded"] = Rounded.Value.Serialize();
            }

            if (FillMode.HasValue)
            {
                json["fillMode"] = FillMode.Value.Serialize();
            }

            if (Columns.Any())
            {
                // Each column and shortcut serializes itself; Select is deferred, so their ToJson
                // calls run when the sequence is enumerated.
                json["columns"] = Columns.Select(item => item.ToJson());
            }

            if (Shortcuts.Any())
            {
                json["shortcuts"] = Shortcuts.Select(item => item.ToJson());
            }

            var messages = Messages.ToJson();
            // An empty messages dictionary leaves the "messages" key out.
            if (messages.Any())
            {
                json["messages"] = messages;
            }

            return json;
        }

        public override void WriteInitializationScript(TextWriter writer)
        {
            writer.Write(Initializer.Initialize(Selector, "TimeDurationPicker", Serialize()));

            base.WriteInitializationScript(writer);
        }

        protected override void WriteHtml(TextWriter writer)
        {
            // Markup comes from the builder and is written before the base class's own output.
            new TimeDurationPickerHtmlBuilder(this).Build().WriteTo(writer);

            base.WriteHtml(writer);
        }
    }
}
