/*
 * Renders a one-time-password input and writes a script that initializes it on the client with the
 * options that were set. The fields are described either by a plain count (Items) or by a list of
 * groups (ItemsList); when any group exists the list is written and the count is ignored.
 * Serialize copies the event handlers and adds every other option only when it has a value,
 * converting enums to their client strings. The markup comes from OTPInputHtmlBuilder and the
 * script from the initializer under the name "OTPInput".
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
    /// A one-time-password input of a number of single-character fields, optionally grouped.
    /// </summary>
    public class OTPInput : WidgetBase, IFormEditor
    {
        public OTPInput(ViewContext viewContext, IJavaScriptInitializer initializer, IUrlGenerator urlGenerator)
            : base(viewContext, initializer)
        {
            // Kept for other code to use; Serialize and WriteHtml here do not read it.
            UrlGenerator = urlGenerator;
        }

        public IUrlGenerator UrlGenerator { get; private set; }

        public string Value { get; set; }

        /// <summary>
        /// A plain field count, written as a number only when ItemsList is empty.
        /// </summary>
        public double? Items { get; set; }

        /// <summary>
        /// The groups set through OTPInputBuilder.Items(Action); they win over the plain count.
        /// </summary>
        public List<OTPInputItem> ItemsList { get; } = new List<OTPInputItem>();

        public string Placeholder { get; set; }

        public string Separator { get; set; }

        public bool? Space { get; set; }

        public OTPType? Type { get; set; }

        public string InputMode { get; set; }

        public bool? Enable { get; set; }

        public bool? Readonly { get; set; }

        public ComponentSize? Size { get; set; }

        public Rounded? Rounded { get; set; }

        public FillMode? FillMode { get; set; }

        public override IDictionary<string, object> Serialize()
        {
            // Copying Events keeps the handlers' dictionary unchanged while options are added.
            var json = new Dictionary<string, object>(Events);

            if (Value.HasValue())
            {
                json["value"] = Value;
            }

            // Groups win: with two groups of length 3, "items" becomes a list of two objects, each
            // with groupLength 3, and Items is not written even when set.
            if (ItemsList.Any())
            {
                json["items"] = ItemsList.ToJson();
            }
            else if (Items.HasValue)
            {
                json["items"] = Items;
            }

            if (Placeholder.HasValue())
            {
                json["placeholder"] = Placeholder;
            }

            if (Separator.HasValue())
            {
                json["separator"] = Separator;
            }

            if (Space.HasValue)
            {
                json["space"] = Space;
            }

            // Type is converted with Serialize rather than written as the enum, so the client gets
            // its string form.
            if (Type.HasValue)
            {
                json["type"] = Type.Value.Serialize();
            }

            if (InputMode.HasValue())
            {
                json["inputMode"] = InputMode;
            }

            if (Enable.HasValue)
            {
                json["enable"] = Enable;
            }

            if (Readonly.HasValue)
            {
                json["readonly"] = Readonly;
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

            return json;
        }

        public override void WriteInitializationScript(TextWriter writer)
        {
            writer.Write(Initializer.Initialize(Selector, "OTPInput", Serialize()));

            base.WriteInitializationScript(writer);
        }

        protected override void WriteHtml(TextWriter writer)
        {
            // The builder reads the component's properties to produce the field markup.
            new OTPInputHtmlBuilder(this).Build().WriteTo(writer);

            base.WriteHtml(writer);
        }
    }
}
