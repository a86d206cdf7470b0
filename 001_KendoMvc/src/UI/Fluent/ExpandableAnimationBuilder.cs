namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Configures an <see cref="ExpandableAnimation"/>.
    /// </summary>
    public class ExpandableAnimationBuilder : IHideObjectMembers
    {
        private readonly ExpandableAnimation animation;

        public ExpandableAnimationBuilder(ExpandableAnimation animation)
        {
            this.animation = animation;
        }

        /// <summary>
        /// Turns the animation on or off.
        /// </summary>
        public ExpandableAnimationBuilder Enable(bool value)
        {
            animation.Enabled = value;

            return this;
        }
    }
}
