/*
 * Copies the title and source of a media tag into the Media object of the enclosing media player,
 * which serializes that object under its media key.
 */
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// The media of a media player tag: its title and source.
    /// </summary>
    [HtmlTargetElement("media", ParentTag = "kendo-mediaplayer", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class MediaPlayerMediaTagHelper : TagHelperChildBase
    {
        public string Title { get; set; }

        public string Source { get; set; }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            // Nothing is set when no media player is in the context items; a second media tag
            // overwrites the first, since the player holds a single Media.
            if (context.Items.ContainsKey(typeof(MediaPlayerTagHelper)))
            {
                var media = (context.Items[typeof(MediaPlayerTagHelper)] as MediaPlayerTagHelper).Media;
                media.Title = Title;
                media.Source = Source;
            }
        }
    }
}
