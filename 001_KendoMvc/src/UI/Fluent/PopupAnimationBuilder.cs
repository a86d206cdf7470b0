/*
 * Configures a popup's animation. Enable sets the on/off flag, while Open and Close each give a
 * callback an effect builder over a separate effect object, so the two directions get their own
 * effects and duration.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;

    /// <summary>
    /// Configures the open and close animations of a popup.
    /// </summary>
    public class PopupAnimationBuilder : IHideObjectMembers
    {
        private readonly PopupAnimation animation;

        public PopupAnimationBuilder(PopupAnimation animation)
        {
            this.animation = animation;
        }

        public PopupAnimationBuilder Enable(bool value)
        {
            // Only the flag is set here; the Open and Close effects stay as they were.
            animation.Enabled = value;
            return this;
        }

        public PopupAnimationBuilder Open(Action<PopupAnimationEffectBuilder> configurator)
        {
            configurator(new PopupAnimationEffectBuilder(animation.Open));
            return this;
        }

        public PopupAnimationBuilder Close(Action<PopupAnimationEffectBuilder> configurator)
        {
            configurator(new PopupAnimationEffectBuilder(animation.Close));
            return this;
        }
    }
}
