namespace Kendo.Mvc.UI.Fluent
{
    using System.Collections.Generic;

    /// <summary>
    /// Adds color ranges to a CircularProgressBar, in the order of the calls.
    /// </summary>
    public class CircularProgressBarColorFactory : IHideObjectMembers
    {
        private readonly List<CircularProgressBarColor> container;

        public CircularProgressBarColorFactory(List<CircularProgressBarColor> container)
        {
            this.container = container;
        }

        public virtual CircularProgressBarColorBuilder Add()
        {
            var color = new CircularProgressBarColor();
            container.Add(color);

            return new CircularProgressBarColorBuilder(color);
        }
    }
}
