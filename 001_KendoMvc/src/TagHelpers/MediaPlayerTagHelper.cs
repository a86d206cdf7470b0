/*
 * Renders a media player as a div plus its client initialization script. ProcessAsync runs the
 * child content first, so a nested media tag fills the Media object before the base processing
 * calls WriteHtml and GetInitializationScript. SerializeSettings writes only the options that were
 * set, and adds the media only when its JSON form has entries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.Rendering;
using Kendo.Mvc.UI;
using Microsoft.AspNetCore.Html;
using Microsoft.AspNetCore.Mvc.TagHelpers;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// The tag helper of the MediaPlayer.
    /// </summary>
    [HtmlTargetElement("kendo-mediaplayer")]
    public class MediaPlayerTagHelper : TagHelperBase
    {
        public MediaPlayerTagHelper(IKendoHtmlGenerator generator)
            : base(generator)
        {
        }

        public bool? AutoPlay { get; set; }

        public bool? AutoRepeat { get; set; }

        public bool? FullScreen { get; set; }

        public bool? Mute { get; set; }

        public bool? Navigatable { get; set; }

        public bool? ForwardSeek { get; set; }

        /// <summary>
        /// The volume is sent to the client as given; no range is checked here.
        /// </summary>
        public int? Volume { get; set; }


        /// <summary>
        /// The media the player plays, set by its media tag.
        /// </summary>
        [HtmlAttributeNotBound]
        public MediaPlayerMedia Media { get; } = new MediaPlayerMedia();

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // The child tags run first, so their settings are in place when the widget is written.
            await output.GetChildContentAsync();
            await base.ProcessAsync(context, output);
        }

        protected override void WriteHtml(TagHelperOutput output)
        {
            GenerateId(output);
            // The attribute dictionary is empty, so the div carries only what the generator adds
            // for the id and name.
            var tag = Generator.GenerateTag("div", ViewContext, Id, Name, new Dictionary<string, object>());
            output.TagName = "div";
            output.TagMode = TagMode.StartTagAndEndTag;
            output.Content.Clear();
            output.MergeAttributes(tag);
        }

        protected override string GetInitializationScript()
        {
            return Initializer.Initialize(Selector, "MediaPlayer", Serialize());
        }

        protected override Dictionary<string, object> SerializeEvents()
        {
            // The player binds no event attributes, so this dictionary is always empty.
            var events = new Dictionary<string, object>();


            return events;
        }

        protected override Dictionary<string, object> SerializeSettings()
        {
            var settings = base.SerializeSettings();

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

            // Media always exists, as it is created with the helper; the media key is written only
            // when ToJson returns at least one entry.
            var media = Media.ToJson();
            if (media.Count > 0)
            {
                settings["media"] = media;
            }

            return settings;
        }
    }
}
