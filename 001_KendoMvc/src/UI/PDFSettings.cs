/*
 * Holds the PDF export options and writes them into a JSON dictionary through the JsonObject
 * Serialize override. A key is added only when its option was set, so unset options produce no key
 * at all. Strings must pass HasValue(), nullable values must have a value, and the plain bools
 * Landscape and ForceProxy are written only when true. At most one "template" entry is written,
 * chosen from three possible sources.
 */
namespace Kendo.Mvc.UI
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Kendo.Mvc.Extensions;

    public class PDFSettings : JsonObject
    {
        public bool? AllPages { get; set; }
        public bool? AutoPrint { get; set; }
        public string ForcePageBreak { get; set; }
        public string ProxyURL { get; set; }
        /// <summary>
        /// Typed as object, so any non-null value is written unchanged.
        /// </summary>
        public object AvoidLinks { get; set; }
        public string ProxyTarget { get; set; }
        /// <summary>
        /// Also typed as object and written unchanged whenever it is non-null.
        /// </summary>
        public object PaperSize { get; set; }
        public string FileName { get; set; }
        public string Title { get; set; }
        public string Author { get; set; }
        public string Subject { get; set; }
        public string Keywords { get; set; }
        public string Creator { get; set; }
        public DateTime? Date { get; set; }
        /// <summary>
        /// Not nullable, so false and unset produce the same output: no "landscape" key.
        /// </summary>
        public bool Landscape { get; set; }
        public string Template { get; set; }
        public string TemplateId { get; set; }
        public string TemplateHandler { get; set; }
        public bool? RepeatHeaders { get; set; }
        public double? Scale { get; set; }
        /// <summary>
        /// Written only when it is non-null and holds at least one entry, so an empty dictionary is
        /// left out.
        /// </summary>
        public IDictionary<string, object> Margin { get; set; }
        public double? JpegQuality { get; set; }
        public bool? KeepPNG { get; set; }
        public bool ForceProxy { get; set; }

        protected override void Serialize(IDictionary<string,object> json)
        {
            if (AllPages.HasValue)
            {
                json["allPages"] = AllPages;
            }

            if (AvoidLinks != null)
            {
                json["avoidLinks"] = AvoidLinks;
            }

            if (ProxyURL.HasValue())
            {
                json["proxyURL"] = ProxyURL;
            }

            if (ProxyTarget.HasValue())
            {
                json["proxyTarget"] = ProxyTarget;
            }

            if (FileName.HasValue())
            {
                json["fileName"] = FileName;
            }

            if (PaperSize != null)
            {
                json["paperSize"] = PaperSize;
            }

            if (Landscape)
            {
                json["landscape"] = Landscape;
            }

            if (Margin != null && Margin.Any())
            {
                json["margin"] = Margin;
            }

            if (Title.HasValue())
            {
                json["title"] = Title;
            }

            if (Author.HasValue())
            {
                json["author"] = Author;
            }

            if (Subject.HasValue())
            {
                json["subject"] = Subject;
            }

            if (Keywords.HasValue())
            {
                json["keywords"] = Keywords;
            }

            if (Creator.HasValue())
            {
                json["creator"] = Creator;
            }

            if (ForcePageBreak.HasValue())
            {
                json["forcePageBreak"] = ForcePageBreak;
            }

            // This null check means the same as HasValue on the nullable DateTime.
            if (Date != null)
            {
                json["date"] = Date;
            }

            // TemplateId wins over Template, and Template wins over TemplateHandler. For
            // TemplateId "pdfTpl", the handler name becomes jQuery('#pdfTpl').html(), which reads
            // the template from that element's HTML. It is wrapped in a ClientHandlerDescriptor,
            // not written as a plain string.
            if (TemplateId.HasValue())
            {
                json["template"] = new ClientHandlerDescriptor { HandlerName = string.Format("jQuery('#{0}').html()", TemplateId) };
            }
            else if (Template.HasValue())
            {
                json["template"] = Template;
            }
            else if (TemplateHandler.HasValue())
            {
                // The handler name is passed through as given, wrapped the same way as the
                // TemplateId case.
                json["template"] = new ClientHandlerDescriptor { HandlerName = TemplateHandler };
            }

            if (RepeatHeaders.HasValue)
            {
                json["repeatHeaders"] = RepeatHeaders;
            }

            if (Scale.HasValue)
            {
                json["scale"] = Scale;
            }

            // Writes a literal true, because false is never emitted.
            if (ForceProxy)
            {
                json["forceProxy"] = true;
            }

            if (AutoPrint.HasValue)
            {
                json["autoPrint"] = AutoPrint;
            }

            if (JpegQuality.HasValue)
            {
                json["jpegQuality"] = JpegQuality;
            }

            if (KeepPNG.HasValue)
            {
                json["keepPNG"] = KeepPNG;
            }
        }
    }
}
