/*
 * Collects PDF export options into the PDFSettings object passed to the constructor. Each method
 * sets one property and returns the same builder so calls chain. Several properties take values of
 * different shapes depending on the overload, such as a name or a width and height pair for
 * PaperSize, and the last call that writes a property wins.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;
    using System.Collections.Generic;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Html;
    using Kendo.Mvc.Extensions;
    using Kendo.Mvc.UI;
    using Kendo.Mvc.Infrastructure;

    public class PDFSettingsBuilder {

        private readonly PDFSettings pdf;

        public PDFSettingsBuilder(PDFSettings pdf) {
            this.pdf = pdf;
        }
        /// <summary>
        /// Only turns the flag on, and the same holds for Landscape, so this builder cannot set
        /// either back to false.
        /// </summary>
        public PDFSettingsBuilder AllPages() {
            pdf.AllPages = true;
            return this;
        }

        public PDFSettingsBuilder AvoidLinks() {
            pdf.AvoidLinks = true;
            return this;
        }

        public PDFSettingsBuilder AvoidLinks(bool avoidLinks) {
            pdf.AvoidLinks = avoidLinks;
            return this;
        }

        /// <summary>
        /// Stores the string in the same AvoidLinks property the bool overloads use, so whichever
        /// overload runs last decides its value.
        /// </summary>
        public PDFSettingsBuilder AvoidLinks(string avoidLinks) {
            pdf.AvoidLinks = avoidLinks;
            return this;
        }

        public PDFSettingsBuilder Landscape() {
            pdf.Landscape = true;
            return this;
        }

        public PDFSettingsBuilder FileName(string fileName) {
            pdf.FileName = fileName;
            return this;
        }

        public PDFSettingsBuilder PaperSize(string paperSize) {
            pdf.PaperSize = paperSize;
            return this;
        }

        /// <summary>
        /// Stores a two-element array in width, height order, so PaperSize(600, 800) gives { 600,
        /// 800 }. The string pair overload does the same with strings, and either one replaces a
        /// name set earlier.
        /// </summary>
        public PDFSettingsBuilder PaperSize(double width, double height) {
            pdf.PaperSize = new double[] { width, height };
            return this;
        }
        public PDFSettingsBuilder PaperSize(string width, string height) {
            pdf.PaperSize = new string[] { width, height };
            return this;
        }
        public PDFSettingsBuilder ProxyURL(string url) {
            pdf.ProxyURL = url;
            return this;
        }
        public PDFSettingsBuilder ProxyTarget(string target) {
            pdf.ProxyTarget = target;
            return this;
        }
        /// <summary>
        /// Builds a new dictionary keyed top, right, bottom and left on each call, so a later call
        /// replaces all four sides rather than one. For example, Margin(10, 20, 10, 20) maps
        /// "right" to 20.
        /// </summary>
        public PDFSettingsBuilder Margin(double top, double right, double bottom, double left) {
            pdf.Margin = new Dictionary<string, object>{ 
                { "top", top }, 
                { "right", right }, 
                { "bottom", bottom }, 
                { "left", left }
            };
            return this;
        }

        /// <summary>
        /// Has the same shape as the numeric overload but uses string values, and it also replaces
        /// the whole dictionary.
        /// </summary>
        public PDFSettingsBuilder Margin(string top, string right, string bottom, string left) {
            pdf.Margin = new Dictionary<string, object>() {
                { "top",  top }, 
                { "right", right } , 
                { "bottom", bottom }, 
                { "left", left }
            };
            return this;
        }


        public PDFSettingsBuilder Title(string title) {
            pdf.Title = title;
            return this;
        }

        public PDFSettingsBuilder Author(string author) {
            pdf.Author=author;
            return this;
        }

        public PDFSettingsBuilder ForcePageBreak(string selector) {
            pdf.ForcePageBreak = selector;
            return this;
        }


        public PDFSettingsBuilder Subject(string subject) {
            pdf.Subject = subject;
            return this;
        }

        public PDFSettingsBuilder Keywords(string keywords) {
            pdf.Keywords = keywords;
            return this;
        }

        /// <summary>
        /// Calling RepeatHeaders() with no argument is the same as passing true.
        /// </summary>
        public PDFSettingsBuilder RepeatHeaders(bool value) {
            pdf.RepeatHeaders = value;
            return this;
        }

        public PDFSettingsBuilder RepeatHeaders() {
            pdf.RepeatHeaders = true;
            return this;
        }

        public PDFSettingsBuilder Scale(double scale) {
            pdf.Scale = scale;
            return this;
        }
 
        public PDFSettingsBuilder Template(string value) {
            pdf.Template = value;
            return this;
        }

        public PDFSettingsBuilder TemplateId(string templateId) {
            pdf.TemplateId = templateId;
            return this;
        }

        /// <summary>
        /// Renders the HTML content to a string and puts it in Template, the property
        /// Template(string) also writes. Template&lt;TModel&gt; and TemplateHandler write
        /// TemplateHandler instead, so the two pairs do not overwrite each other.
        /// </summary>
        public PDFSettingsBuilder TemplateView(IHtmlContent templateView)
        {
            pdf.Template = templateView.ToHtmlString();
            return this;
        }

        public PDFSettingsBuilder TemplateHandler(string value) {
            pdf.TemplateHandler = value;
            return this;
        }

        /// <summary>
        /// A later TemplateHandler(string) call overwrites what this stores, and the reverse is
        /// also true.
        /// </summary>
        public PDFSettingsBuilder Template<TModel>(TemplateBuilder<TModel> template) {
            pdf.TemplateHandler = template.ToHtmlString();
            return this;
        }

        public PDFSettingsBuilder Creator(string creator) {
            pdf.Creator = creator;
            return this;
        }

         /// <summary>
         /// The DateTime is stored as given, with no conversion in this builder.
         /// </summary>
         public PDFSettingsBuilder Date(DateTime date) {
            pdf.Date = date;
            return this;
        }

        public PDFSettingsBuilder ForceProxy(bool forceProxy) {
            pdf.ForceProxy = forceProxy;
            return this;
        }

        public PDFSettingsBuilder AutoPrint(bool value) {
            pdf.AutoPrint = value;
            return this;
        }

        public PDFSettingsBuilder JpegQuality(double value) {
            pdf.JpegQuality = value;
            return this;
        }

        public PDFSettingsBuilder KeepPNG(bool value) {
            pdf.KeepPNG = value;
            return this;
        }
    }       
}
