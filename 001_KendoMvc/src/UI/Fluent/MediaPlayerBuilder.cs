/*
 * Sets the MediaPlayer's playback options by overwriting one component property per call and
 * returning the builder for chaining. Media hands the component's media object to a sub-builder
 * whose lambda runs right away.
 */
using System;
using System.Collections.Generic;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Fluent builder for a MediaPlayer; each call overwrites the value an earlier call set.
    /// </summary>
    public class MediaPlayerBuilder : WidgetBuilderBase<MediaPlayer, MediaPlayerBuilder>, IHideObjectMembers
    {
        public MediaPlayerBuilder(MediaPlayer component)
            : base(component)
        {
        }

        public MediaPlayerBuilder AutoPlay(bool value)
        {
            Component.AutoPlay = value;
            return this;
        }

        public MediaPlayerBuilder AutoRepeat(bool value)
        {
            Component.AutoRepeat = value;
            return this;
        }

        public MediaPlayerBuilder FullScreen(bool value)
        {
            Component.FullScreen = value;
            return this;
        }

        public MediaPlayerBuilder Mute(bool value)
        {
            Component.Mute = value;
            return this;
        }

        public MediaPlayerBuilder Navigatable(bool value)
        {
            Component.Navigatable = value;
            return this;
        }

        public MediaPlayerBuilder ForwardSeek(bool value)
        {
            Component.ForwardSeek = value;
            return this;
        }

        public MediaPlayerBuilder Volume(int value)
        {
            // The volume is stored exactly as given; no range is enforced here.
            Component.Volume = value;
            return this;
        }

        public MediaPlayerBuilder Media(Action<MediaPlayerMediaBuilder> configurator)
        {
            // Edits the MediaPlayerMedia instance the component already holds instead of replacing
            // it. A title and a source set in two separate Media calls both remain.
            configurator(new MediaPlayerMediaBuilder(Component.Media));
            return this;
        }
    }
}
