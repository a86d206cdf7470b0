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

            if (BodyTemplateId.HasValue())
            {
                json["bodyTemplateId"] = BodyTemplateId;
            }

            if (HeaderText.HasValue())
            {
                json["header"] = HeaderText;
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
