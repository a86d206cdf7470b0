/*
 * Writes the title and source onto the MediaPlayerMedia object it was given. The MediaPlayer
 * builder passes that object from its component, and each setter returns the builder so both can
 * be chained.
 */
namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Sets the media of a MediaPlayer.
    /// </summary>
    public class MediaPlayerMediaBuilder : IHideObjectMembers
    {
        private readonly MediaPlayerMedia container;

        public MediaPlayerMediaBuilder(MediaPlayerMedia settings)
        {
            container = settings;
        }

        public MediaPlayerMediaBuilder Title(string value)
        {
            container.Title = value;
            return this;
        }

        public MediaPlayerMediaBuilder Source(string value)
        {
            container.Source = value;
            return this;
        }
    }
}
