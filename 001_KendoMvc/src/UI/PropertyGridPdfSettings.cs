/*
 * Holds the PDF export options of the property grid and turns them into a dictionary of only the
 * set values, with the page margins as a nested object. Strings are written when they have a
 * value, and nullable values when they are not null. The margin is written only when at least one
 * side is set. The property grid adds the result under "pdf" only when it is non-empty.
 */
namespace Kendo.Mvc.UI
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Kendo.Mvc.Extensions;

    /// <summary>
    /// The PDF export of the property grid. Each option is written only when it is set.
    /// </summary>
    public class PropertyGridPdfSettings : JsonObject
    {
        public PropertyGridPdfSettings()
        {
            // Margin starts non-null, so Serialize can call ToJson on it without a check.
            Margin = new PropertyGridPdfMarginSettings();
        }

        public string Author { get; set; }

        public bool? AutoPrint { get; set; }

        public bool? AvoidLinks { get; set; }

        public string Creator { get; set; }

        public DateTime? Date { get; set; }

        public string FileName { get; set; }

        public bool? ForceProxy { get; set; }

        public double? JpegQuality { get; set; }

        public bool? KeepPNG { get; set; }

        public string Keywords { get; set; }

        public bool? Landscape { get; set; }

        public PropertyGridPdfMarginSettings Margin { get; set; }

        public string PaperSize { get; set; }

        public string ProxyURL { get; set; }

        public string ProxyTarget { get; set; }

        public string Subject { get; set; }

        public string Title { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            if (Author.HasValue())
            {
                json["author"] = Author;
            }

            if (AutoPrint.HasValue)
            {
                // AutoPrint, AvoidLinks, ForceProxy, KeepPNG and Landscape are nullable, so an
                // explicit false is still sent. Only null leaves the key out.
                json["autoPrint"] = AutoPrint;
            }

            if (AvoidLinks.HasValue)
            {
                json["avoidLinks"] = AvoidLinks;
            }

            if (Creator.HasValue())
            {
                json["creator"] = Creator;
            }

            if (Date.HasValue)
            {
                // The DateTime is stored as is. Its text form depends on the serializer that later
                // writes the settings.
                json["date"] = Date;
            }

            if (FileName.HasValue())
            {
                json["fileName"] = FileName;
            }

            if (ForceProxy.HasValue)
            {
                json["forceProxy"] = ForceProxy;
            }

            if (JpegQuality.HasValue)
            {
                json["jpegQuality"] = JpegQuality;
            }

            if (KeepPNG.HasValue)
            {
                json["keepPNG"] = KeepPNG;
            }

            if (Keywords.HasValue())
            {
                json["keywords"] = Keywords;
            }

            if (Landscape.HasValue)
            {
                json["landscape"] = Landscape;
            }

            // For example, setting only Top to 20 gives "margin": {"top": 20}. When every side is
            // null, no "margin" key is written.
            var margin = Margin.ToJson();
            if (margin.Any())
            {
                json["margin"] = margin;
            }

            if (PaperSize.HasValue())
            {
                json["paperSize"] = PaperSize;
            }

            // ProxyURL and ProxyTarget are written independently of ForceProxy. Each one appears
            // whenever it has a value.
            if (ProxyURL.HasValue())
            {
                json["proxyURL"] = ProxyURL;
            }

            if (ProxyTarget.HasValue())
            {
                json["proxyTarget"] = ProxyTarget;
            }

            if (Subject.HasValue())
            {
                json["subject"] = Subject;
            }

            if (Title.HasValue())
            {
                json["title"] = Title;
            }
        }
    }
}
