namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using System.Linq;
    using Kendo.Mvc.Extensions;

    /// <summary>
    /// The grid layout of a form or a group: its columns (a number or a responsive list) and gutter
    /// (a CSS size or gutter settings).
    /// </summary>
    public class FormGridSettings : JsonObject
    {
        public FormGridSettings()
        {
            Cols = new List<FormGridSettingsCol>();
        }

        public double? ColsNumber { get; set; }

        public List<FormGridSettingsCol> Cols { get; private set; }

        public FormGridGutterSettings Gutter { get; set; }

        public string GutterValue { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            if (Cols.Any())
            {
                json["cols"] = Cols.Select(col => col.ToJson());
            }
            else if (ColsNumber.HasValue)
            {
                json["cols"] = ColsNumber;
            }

            if (GutterValue.HasValue())
            {
                json["gutter"] = GutterValue;
            }
            else if (Gutter != null)
            {
                var gutter = Gutter.ToJson();
                if (gutter.Any())
                {
                    json["gutter"] = gutter;
                }
            }
        }
    }
}
