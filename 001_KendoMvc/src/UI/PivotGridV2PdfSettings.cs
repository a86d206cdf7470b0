using System;
using System.Collections.Generic;
using System.Linq;
using Kendo.Mvc.Extensions;
using Kendo.Mvc;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// PDF export options for PivotGridV2&lt;T&gt;. A key is written only when its option is set,
    /// so the map carries only what the developer chose.
    /// </summary>
    public class PivotGridV2PdfSettings<T> where T : class
    {
        /// <summary>
        /// Created with the instance and get-only, so it is never null. Callers configure it in
        /// place rather than replacing it.
        /// </summary>
        public PivotGridV2PdfMarginSettings<T> Margin { get; } = new PivotGridV2PdfMarginSettings<T>();

        /// <summary>
        /// Serializes the current instance including all members.
        /// </summary>
        /// <returns>A <see cref="Dictionary&lt;String, Object&gt;"/> that represents the current instance.</returns>
        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        /// <summary>
        /// The PDF author.
        /// </summary>
        public string Author
        {
            get;
            set;
        }

        /// <summary>
        /// Controls whether the printer dialog is automatically opened after the PDF is generated.
        /// </summary>
        public bool? AutoPrint
        {
            get;
            set;
        }

        /// <summary>
        /// Controls whether the text selection will remain available in the resulting PDF file.
        /// </summary>
        public bool? AvoidLinks
        {
            get;
            set;
        }

        /// <summary>
        /// The PDF creator.
        /// </summary>
        public string Creator
        {
            get;
            set;
        }

        /// <summary>
        /// The PDF creation date.
        /// </summary>
        public DateTime? Date
        {
            get;
            set;
        }

        /// <summary>
        /// The name of the file to save the data in.
        /// </summary>
        public string FileName
        {
            get;
            set;
        }

        /// <summary>
        /// Force proxy requesting 
        /// The option is used in cases (like Amazon Elastic Beanstalk/Azure Web Sites) when IIS removes the binary part of requests identified as file requests.
        /// </summary>
        public bool? ForceProxy
        {
            get;
            set;
        }

        /// <summary>
        /// The PDF JPEG image quality. The correct value range is between 0.1 (small file size, low image quality) and 1 (good image quality, large file size). Defaults to 0.82.
        /// </summary>
        public double? JpegQuality
        {
            get;
            set;
        }

        /// <summary>
        /// Exports PNG images as PNG and not as JPEG. Enabling this option also allows semitransparency.
        /// </summary>
        public bool? KeepPNG
        {
            get;
            set;
        }

        /// <summary>
        /// The PDF keywords.
        /// </summary>
        public string Keywords
        {
            get;
            set;
        }

        /// <summary>
        /// Controls the PDF orientation.
        /// </summary>
        public bool? Landscape
        {
            get;
            set;
        }

        /// <summary>
        /// The paper size which will be used by the PDF printer engine.
        /// </summary>
        public string PaperSize
        {
            get;
            set;
        }

        /// <summary>
        /// A URL to the server handler which is going to process the export. Required in browsers (like Safari and Opera) which do not support the native "saveAs" mechanism.
        /// </summary>
        public string ProxyURL
        {
            get;
            set;
        }

        /// <summary>
        /// The target of the hidden iframe into which the data is posted when exporting to PDF. Defaults to an anonymous blank form.
        /// 
        /// </summary>
        public string ProxyTarget
        {
            get;
            set;
        }

        /// <summary>
        /// The PDF subject.
        /// </summary>
        public string Subject
        {
            get;
            set;
        }

        /// <summary>
        /// The PDF title. The one set in the settings takes precedence over the document title.
        /// </summary>
        public string Title
        {
            get;
            set;
        }

        /// <summary>
        /// PivotGridV2 instance.
        /// </summary>
        public PivotGridV2<T> PivotGridV2
        {
            get;
            set;
        }

        protected virtual Dictionary<string, object> SerializeSettings()
        {
            var result = new Dictionary<string, object>();

            // Strings are checked with HasValue() and nullables with their HasValue property.
            // Booleans are written when false as well.
            if (Author.HasValue())
            {
                result["author"] = Author;
            }

            if (AutoPrint.HasValue)
            {
                result["autoPrint"] = AutoPrint;
            }

            if (AvoidLinks.HasValue)
            {
                result["avoidLinks"] = AvoidLinks;
            }

            if (Creator.HasValue())
            {
                result["creator"] = Creator;
            }

            if (Date.HasValue)
            {
                result["date"] = Date;
            }

            if (FileName.HasValue())
            {
                result["fileName"] = FileName;
            }

            if (ForceProxy.HasValue)
            {
                result["forceProxy"] = ForceProxy;
            }

            // Passed through as given. This method does not enforce the 0.1 to 1 range from its
            // summary.
            if (JpegQuality.HasValue)
            {
                result["jpegQuality"] = JpegQuality;
            }

            if (KeepPNG.HasValue)
            {
                result["keepPNG"] = KeepPNG;
            }

            if (Keywords.HasValue())
            {
                result["keywords"] = Keywords;
            }

            if (Landscape.HasValue)
            {
                result["landscape"] = Landscape;
            }

            // Margin is serialized on every call and added only if at least one side is set, so an
            // untouched Margin leaves margin out of the map.
            var margin = Margin.Serialize();
            if (margin.Any())
            {
                result["margin"] = margin;
            }

            // PaperSize is a string here, while PdfSettings.PaperSize is an object written as is.
            if (PaperSize.HasValue())
            {
                result["paperSize"] = PaperSize;
            }

            // ProxyURL and ProxyTarget are written independently of ForceProxy.
            if (ProxyURL.HasValue())
            {
                result["proxyURL"] = ProxyURL;
            }

            if (ProxyTarget.HasValue())
            {
                result["proxyTarget"] = ProxyTarget;
            }

            if (Subject.HasValue())
            {
                result["subject"] = Subject;
            }

            if (Title.HasValue())
            {
                result["title"] = Title;
            }

            return result;
        }
    }
}
