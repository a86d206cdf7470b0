/*
 * Renders the loader's element through LoaderHtmlBuilder and writes a client initializer from
 * Serialize. Serialize takes the base class's dictionary and adds size and visibility only when
 * each is set, so unset options add no key. Both write methods call the base implementation after
 * their own output.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.Infrastructure;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.AspNetCore.Mvc.ViewFeatures;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// The Loader widget: its element and the client options that were set.
    /// </summary>
    public class Loader : WidgetBase
    {
        public Loader(ViewContext viewContext, IJavaScriptInitializer initializer, IUrlGenerator urlGenerator)
            : base(viewContext, initializer)
        {
            UrlGenerator = urlGenerator;
        }

        public IUrlGenerator UrlGenerator { get; private set; }

        public LoaderSize? Size { get; set; }

        public bool? Visible { get; set; }

        public override void WriteInitializationScript(TextWriter writer)
        {
            writer.Write(Initializer.Initialize(Selector, "Loader", Serialize()));
            base.WriteInitializationScript(writer);
        }

        public override IDictionary<string, object> Serialize()
        {
            var settings = base.Serialize();

            if (Size.HasValue)
            {
                // Size is passed to Serialize while still nullable; the HasValue check above means
                // it holds a member here.
                settings["size"] = Size.Serialize();
            }
            if (Visible.HasValue)
            {
                // This is a nullable check, so an explicit false is written and only null is left
                // out.
                settings["visible"] = Visible;
            }
            return settings;
        }

        protected override void WriteHtml(TextWriter writer)
        {
            new LoaderHtmlBuilder(this)
                .Build()
                .WriteTo(writer);
            base.WriteHtml(writer);
        }
    }
}
