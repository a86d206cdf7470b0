namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Sets the effects and duration of one direction of a popup animation.
    /// </summary>
    public class PopupAnimationEffectBuilder : IHideObjectMembers
    {
        private readonly PopupAnimationEffect effect;

        public PopupAnimationEffectBuilder(PopupAnimationEffect effect)
        {
            this.effect = effect;
        }

        public PopupAnimationEffectBuilder Effects(string value)
        {
            effect.Effects = value;
            return this;
        }

        public PopupAnimationEffectBuilder Duration(int value)
        {
            effect.Duration = value;
            return this;
        }
    }
}
