/*
 * Sets a chat user's IconUrl and Name directly on the ChatUserSettings passed in. Each setter
 * returns the builder so calls can be chained.
 */
using Kendo.Mvc.Extensions;
using Microsoft.AspNetCore.Mvc.Rendering;

namespace Kendo.Mvc.UI.Fluent
{
    public class ChatUserSettingsBuilder : IHideObjectMembers
    {
        /// <summary>
        /// This is shared with the caller, so assignments show up on the caller's object
        /// immediately.
        /// </summary>
        private readonly ChatUserSettings container;

        public ChatUserSettingsBuilder(ChatUserSettings settings)
        {
            container = settings;
        }

        public ChatUserSettingsBuilder IconUrl(string value)
        {
            container.IconUrl = value;
            return this;
        }

        public ChatUserSettingsBuilder Name(string value)
        {
            container.Name = value;
            return this;
        }
    }
}
