/*
 * Configures the chat message box and writes its options for the client. Mode, row count and
 * maximum text area height are copied when set. The three affix template options hold the names of
 * client-side handlers rather than the templates themselves.
 */
namespace Kendo.Mvc.UI
{
    using Extensions;
    using System.Collections.Generic;

    public class ChatMessageBoxSettings : JsonObject
    {
        public ChatMessageBoxSettings()
        {
        }

        public string Mode { get; set; }

        public double? Rows { get; set; }

        public double? MaxTextAreaHeight { get; set; }

        public string StartAffixTemplateHandler { get; set; }

        public string EndAffixTemplateHandler { get; set; }

        public string TopAffixTemplateHandler { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            if (this.Mode.HasValue())
            {
                json["mode"] = this.Mode;
            }

            if (this.Rows.HasValue)
            {
                json["rows"] = this.Rows;
            }

            if (this.MaxTextAreaHeight.HasValue)
            {
                json["maxTextAreaHeight"] = this.MaxTextAreaHeight;
            }

            // string.IsNullOrEmpty skips null and "", but a whitespace-only name would still be
            // emitted.
            if (!string.IsNullOrEmpty(this.StartAffixTemplateHandler))
            {
                // The handler name is wrapped in a ClientHandlerDescriptor so the client receives
                // a reference to the named handler rather than a plain string. The key also drops
                // the "Handler" suffix, giving "startAffixTemplate".
                json["startAffixTemplate"] = new ClientHandlerDescriptor { HandlerName = this.StartAffixTemplateHandler };
            }

            if (!string.IsNullOrEmpty(this.EndAffixTemplateHandler))
            {
                json["endAffixTemplate"] = new ClientHandlerDescriptor { HandlerName = this.EndAffixTemplateHandler };
            }

            if (!string.IsNullOrEmpty(this.TopAffixTemplateHandler))
            {
                json["topAffixTemplate"] = new ClientHandlerDescriptor { HandlerName = this.TopAffixTemplateHandler };
            }
        }
    }
}
