/*
 * Represents a media player widget on the server. It renders a div carrying the widget id and HTML
 * attributes, then writes a script that initializes the client MediaPlayer on that element's
 * selector with the options built by Serialize. Serialize starts from the base settings and adds
 * each nullable flag, and the volume, only when it has a value. It adds the media object only when
 * its JSON has entries, so options left unset are not written into the script.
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
    /// The MediaPlayer widget: its element and the client options that were set.
    /// </summary>
    public class MediaPlayer : WidgetBase
    {
        public MediaPlayer(ViewContext viewContext, IJavaScriptInitializer initializer, IUrlGenerator urlGenerator)
            : base(viewContext, initializer)
        {
            UrlGenerator = urlGenerator;
            Media = new MediaPlayerMedia();
        }

        public IUrlGenerator UrlGenerator { get; private set; }

        public bool? AutoPlay { get; set; }

        public bool? AutoRepeat { get; set; }

        public bool? FullScreen { get; set; }

        public bool? Mute { get; set; }

        public bool? Navigatable { get; set; }

        public bool? ForwardSeek { get; set; }

        public int? Volume { get; set; }

        public MediaPlayerMedia Media { get; private set; }

        public override void WriteInitializationScript(TextWriter writer)
        {
            // Serialize runs here, when the script is written, so options set after construction
            // still reach the client. The base script is written after the initializer call.
            writer.Write(Initializer.Initialize(Selector, "MediaPlayer", Serialize()));
            base.WriteInitializationScript(writer);
        }

        public override IDictionary<string, object> Serialize()
        {
            var settings = base.Serialize();

            if (AutoPlay.HasValue)
            {
                settings["autoPlay"] = AutoPlay;
            }
            if (AutoRepeat.HasValue)
            {
                settings["autoRepeat"] = AutoRepeat;
            }
            if (FullScreen.HasValue)
            {
                settings["fullScreen"] = FullScreen;
            }
            if (Mute.HasValue)
            {
                settings["mute"] = Mute;
            }
            if (Navigatable.HasValue)
            {
                settings["navigatable"] = Navigatable;
            }
            if (ForwardSeek.HasValue)
            {
                settings["forwardSeek"] = ForwardSeek;
            }
            if (Volume.HasValue)
            {
                settings["volume"] = Volume;
            }
            var mediaJson = Media.ToJson();
            // Media is created in the constructor, so it is never null here. With neither a title
            // nor a source set it yields no entries, and no media key is sent.
            if (mediaJson.Count > 0)
            {
                settings["media"] = mediaJson;
            }
            return settings;
        }

        protected override void WriteHtml(TextWriter writer)
        {
            new HtmlElement("div")
                .Attribute("id", Id)
                .Attributes(HtmlAttributes)
                .WriteTo(writer);
            base.WriteHtml(writer);
        }
    }
}
