/*
 * Renders a ScrollView. WriteHtml leaves the markup to ScrollViewHtmlBuilder, and
 * WriteInitializationScript passes the options from Serialize to the initializer under the name
 * "ScrollView". Serialize starts from the base widget options and adds pager, content height,
 * duration and messages, each only when it is set. The items list is created empty in the
 * constructor and is not written by Serialize.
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
    /// The ScrollView widget: its element and the client options that were set.
    /// </summary>
    public class ScrollView : WidgetBase
    {
        public ScrollView(ViewContext viewContext, IJavaScriptInitializer initializer, IUrlGenerator urlGenerator)
            : base(viewContext, initializer)
        {
            UrlGenerator = urlGenerator;
            Messages = new ScrollViewMessagesSettings();
            Items = new List<ScrollViewItem>();
        }

        public IUrlGenerator UrlGenerator { get; private set; }

        public bool? EnablePager { get; set; }

        public string ContentHeight { get; set; }

        public int? Duration { get; set; }

        public ScrollViewMessagesSettings Messages { get; private set; }

        public List<ScrollViewItem> Items { get; private set; }

        public override void WriteInitializationScript(TextWriter writer)
        {
            writer.Write(Initializer.Initialize(Selector, "ScrollView", Serialize()));
            base.WriteInitializationScript(writer);
        }

        public override IDictionary<string, object> Serialize()
        {
            // Builds on the base dictionary rather than a fresh one, so any options the base
            // supplies are kept, and a key set here replaces a base key of the same name.
            var settings = base.Serialize();

            if (EnablePager.HasValue)
            {
                settings["enablePager"] = EnablePager;
            }
            if (ContentHeight.HasValue())
            {
                settings["contentHeight"] = ContentHeight;
            }
            if (Duration.HasValue)
            {
                settings["duration"] = Duration;
            }
            var messagesJson = Messages.ToJson();
            // Messages are nested only when their JSON has at least one entry.
            if (messagesJson.Count > 0)
            {
                settings["messages"] = messagesJson;
            }
            return settings;
        }

        protected override void WriteHtml(TextWriter writer)
        {
            new ScrollViewHtmlBuilder(this)
                .Build()
                .WriteTo(writer);
            base.WriteHtml(writer);
        }
    }
}
