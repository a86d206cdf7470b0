namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using Kendo.Mvc.Extensions;

    /// <summary>
    /// The media the MediaPlayer plays: its title and the URL of its source.
    /// </summary>
    public class MediaPlayerMedia : JsonObject
    {
        public string Title { get; set; }

        public string Source { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            if (Title.HasValue())
            {
                json["title"] = Title;
            }

            if (Source.HasValue())
            {
                json["source"] = Source;
            }
        }
    }
}
