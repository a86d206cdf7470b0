namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using System.Linq;
    using Kendo.Mvc.Extensions;

    /// <summary>
    /// One container of the TileLayout: its header, body template and spans.
    /// </summary>
    public class TileLayoutContainer : JsonObject
    {
        public string BodyTemplate { get; set; }

        public string BodyTemplateId { get; set; }

        public string HeaderText { get; set; }

        public int? ColSpan { get; set; }

        public int? RowSpan { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            if (BodyTemplate.HasValue())
            {
                json["bodyTemplate"] = BodyTemplate;
            }

            // The client reads the template of a container from a script element by its id.
            if (BodyTemplateId.HasValue())
            {
                json["bodyTemplate"] = new ClientHandlerDescriptor { HandlerName = string.Format("jQuery('#{0}').html()", BodyTemplateId) };
            }

            if (HeaderText.HasValue())
            {
                json["header"] = new Dictionary<string, object> { ["text"] = HeaderText };
            }

            if (ColSpan.HasValue)
            {
                json["colSpan"] = ColSpan;
            }

            if (RowSpan.HasValue)
            {
                json["rowSpan"] = RowSpan;
            }
        }
    }
}
