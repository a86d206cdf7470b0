/*
 * Configures a ChatToolbarSettings instance in place. It sets simple flags directly and hands the
 * Animation and Buttons sub-objects to nested builders through callbacks.
 */
using Kendo.Mvc.Extensions;
using System;
using Microsoft.AspNetCore.Mvc.Rendering;

namespace Kendo.Mvc.UI.Fluent
{
    public class ChatToolbarSettingsBuilder : IHideObjectMembers
    {
        private readonly ChatToolbarSettings container;

        public ChatToolbarSettingsBuilder(ChatToolbarSettings settings)
        {
            container = settings;
        }

        /// <summary>
        /// Only the Enabled flag is changed, so any other settings already on container.Animation
        /// stay as they are.
        /// </summary>
        public ChatToolbarSettingsBuilder Animation(bool enable)
        {
            container.Animation.Enabled = enable;
            return this;
        }

        /// <summary>
        /// The callback runs right away, before this method returns, and edits container.Animation
        /// through the wrapping builder. A null callback throws.
        /// </summary>
        public ChatToolbarSettingsBuilder Animation(Action<ExpandableAnimationBuilder> animationAction)
        {
            animationAction(new ExpandableAnimationBuilder(container.Animation));
            return this;
        }

        public ChatToolbarSettingsBuilder Scrollable(bool enable)
        {
            container.Scrollable = enable;
            return this;
        }

        public ChatToolbarSettingsBuilder Toggleable(bool enable)
        {
            container.Toggleable = enable;
            return this;
        }

        public ChatToolbarSettingsBuilder Buttons(Action<ChatToolbarButtonsFactory> action)
        {
            // The factory is given the existing Buttons object, so its changes are applied to this
            // container.
            action(new ChatToolbarButtonsFactory(container.Buttons));
            return this;
        }
    }
}
