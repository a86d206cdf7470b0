/*
 * Renders a switch form editor as HTML and a client initialization script. Each output builds
 * option JSON with Serialize. This starts from the registered events and adds each setting only
 * when it differs from the client default. Checked and readonly are written only when true,
 * enabled only when false, and nullable values and messages only when set.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;

using Kendo.Mvc.Infrastructure;

using Microsoft.AspNetCore.Mvc.Rendering;

namespace Kendo.Mvc.UI
{
    public class Switch : WidgetBase, IFormEditor
    {
        /// <summary>
        /// A null URL generator is passed to the base class, and the one given here is kept in the
        /// UrlGenerator property instead.
        /// </summary>
        public Switch(ViewContext viewContext, IJavaScriptInitializer initializer, IUrlGenerator urlGenerator)
            : base(viewContext, initializer, null)
        {
            this.UrlGenerator = urlGenerator;
            this.Messages = new SwitchMessagesSettings();

            // The switch starts enabled, so enabled is left out of the JSON unless it is turned
            // off.
            this.Enabled = true;
        }

        internal IUrlGenerator UrlGenerator
        {
            get;
            private set;
        }

        public ComponentSize? Size { get; set; }

        public Rounded? TrackRounded { get; set; }

        public Rounded? ThumbRounded { get; set; }

        public bool Checked { get; set; }

        public bool Value { get; set; }

        public bool Enabled { get; set; }

        public bool ReadOnly { get; set; }

        public object Width { get; set; }

        public SwitchMessagesSettings Messages { get; set; }

        public override IDictionary<string, object> Serialize()
        {
            // Copying Events means handlers are included and the Events collection is not changed
            // by the additions below.
            var json = new Dictionary<string, object>(Events);

            var messages = Messages.ToJson();

            // Messages left at their default texts produce an empty result, so the messages key is
            // omitted.
            if (messages.Any())
            {
                json["messages"] = messages;
            }

            if (Width != null)
            {
                json["width"] = Width;
            }

            if (ReadOnly)
            {
                json["readonly"] = ReadOnly;
            }

            if (Checked)
            {
                json["checked"] = Checked;
            }

            if (!Enabled)
            {
                json["enabled"] = Enabled;
            }

            if (Size.HasValue)
            {
                json["size"] = Size.Value.Serialize();
            }

            if (TrackRounded.HasValue)
            {
                json["trackRounded"] = TrackRounded.Value.Serialize();
            }

            if (ThumbRounded.HasValue)
            {
                json["thumbRounded"] = ThumbRounded.Value.Serialize();
            }

            return json;
        }

        public override void WriteInitializationScript(TextWriter writer)
        {
            // The Switch initializer script is written before the base class writes its own script
            // output.
            writer.Write(Initializer.Initialize(Selector, "Switch", Serialize()));

            base.WriteInitializationScript(writer);
        }

        protected override void WriteHtml(TextWriter writer)
        {
            new SwitchHtmlBuilder(this)
                .Build()
                .WriteTo(writer);

            // The switch markup from the builder is written before any HTML the base class adds.
            base.WriteHtml(writer);
        }
    }
}
