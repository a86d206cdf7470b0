namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;

    /// <summary>
    /// The pager of a data-bound widget. Each option is written only when it differs from the
    /// client's default.
    /// </summary>
    public class PageableSettings : JsonObject
    {
        public PageableSettings()
        {
            Info = true;
            Numeric = true;
            PreviousNext = true;
            ButtonCount = 10;
        }

        public bool Enabled { get; set; }

        public bool Info { get; set; }

        public bool Numeric { get; set; }

        public bool PreviousNext { get; set; }

        public bool Input { get; set; }

        public bool Refresh { get; set; }

        public int ButtonCount { get; set; }

        /// <summary>
        /// True, or the page sizes to offer (numbers, or "all").
        /// </summary>
        public object PageSizes { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            if (!Info)
            {
                json["info"] = false;
            }

            if (!Numeric)
            {
                json["numeric"] = false;
            }

            if (!PreviousNext)
            {
                json["previousNext"] = false;
            }

            if (Input)
            {
                json["input"] = true;
            }

            if (Refresh)
            {
                json["refresh"] = true;
            }

            if (ButtonCount != 10)
            {
                json["buttonCount"] = ButtonCount;
            }

            if (PageSizes != null)
            {
                json["pageSizes"] = PageSizes;
            }
        }
    }
}
