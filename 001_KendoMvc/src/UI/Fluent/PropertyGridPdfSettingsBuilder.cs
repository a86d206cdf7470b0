/*
 * Sets PDF export options on a PropertyGridPdfSettings object the caller owns, one property per
 * method, and returns the builder for chaining. Margin hands the existing margin object to a
 * nested builder instead of creating a new one.
 */
using System;
using Microsoft.AspNetCore.Mvc.Rendering;

using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI.Fluent
{
    public class PropertyGridPdfSettingsBuilder<T> : IHideObjectMembers where T : class
    {
        /// <summary>
        /// Each setter writes here right away, so later calls overwrite earlier ones.
        /// </summary>
        private readonly PropertyGridPdfSettings container;

        public PropertyGridPdfSettingsBuilder(PropertyGridPdfSettings settings)
        {
            container = settings;
        }

        public PropertyGridPdfSettingsBuilder<T> Author(string value)
        {
            container.Author = value;

            return this;
        }

        public PropertyGridPdfSettingsBuilder<T> AutoPrint(bool value)
        {
            container.AutoPrint = value;

            return this;
        }

        public PropertyGridPdfSettingsBuilder<T> AvoidLinks(bool value)
        {
            container.AvoidLinks = value;

            return this;
        }

        public PropertyGridPdfSettingsBuilder<T> Creator(string value)
        {
            container.Creator = value;

            return this;
        }

        /// <summary>
        /// The DateTime is stored as passed, with no conversion to another time zone here.
        /// </summary>
        public PropertyGridPdfSettingsBuilder<T> Date(DateTime value)
        {
            container.Date = value;

            return this;
        }

        public PropertyGridPdfSettingsBuilder<T> FileName(string value)
        {
            container.FileName = value;

            return this;
        }

        /// <summary>
        /// Only stores the flag; ProxyURL is a separate setting and is not checked against it here.
        /// </summary>
        public PropertyGridPdfSettingsBuilder<T> ForceProxy(bool value)
        {
            container.ForceProxy = value;

            return this;
        }

        /// <summary>
        /// No range check is done here; the value is stored as given.
        /// </summary>
        public PropertyGridPdfSettingsBuilder<T> JpegQuality(double value)
        {
            container.JpegQuality = value;

            return this;
        }

        public PropertyGridPdfSettingsBuilder<T> KeepPNG(bool value)
        {
            container.KeepPNG = value;

            return this;
        }

        public PropertyGridPdfSettingsBuilder<T> Keywords(string value)
        {
            container.Keywords = value;

            return this;
        }

        public PropertyGridPdfSettingsBuilder<T> Landscape(bool value)
        {
            container.Landscape = value;

            return this;
        }

        /// <summary>
        /// container.Margin is edited in place, so several Margin calls combine their settings and
        /// the last write to each side wins.
        /// </summary>
        public PropertyGridPdfSettingsBuilder<T> Margin(Action<PropertyGridPdfMarginSettingsBuilder<T>> configurator)
        {
            configurator(new PropertyGridPdfMarginSettingsBuilder<T>(container.Margin));

            return this;
        }

        /// <summary>
        /// Stored as a plain string, so a misspelled size is not caught here.
        /// </summary>
        public PropertyGridPdfSettingsBuilder<T> PaperSize(string value)
        {
            container.PaperSize = value;

            return this;
        }

        public PropertyGridPdfSettingsBuilder<T> ProxyURL(string value)
        {
            container.ProxyURL = value;

            return this;
        }

        public PropertyGridPdfSettingsBuilder<T> ProxyTarget(string value)
        {
            container.ProxyTarget = value;

            return this;
        }

        public PropertyGridPdfSettingsBuilder<T> Subject(string value)
        {
            container.Subject = value;

            return this;
        }

        public PropertyGridPdfSettingsBuilder<T> Title(string value)
        {
            container.Title = value;

            return this;
        }
    }
}
