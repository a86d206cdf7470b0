namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;

    /// <summary>
    /// Base of the HTML builders: Build creates the node tree in BuildCore and then lets each
    /// adorner modify the root node.
    /// </summary>
    public abstract class HtmlBuilderBase : IHtmlBuilder
    {
        protected HtmlBuilderBase()
        {
            Adorners = new List<IHtmlAdorner>();
        }

        public IList<IHtmlAdorner> Adorners { get; private set; }

        public IHtmlNode Build()
        {
            var root = BuildCore();

            foreach (var adorner in Adorners)
            {
                adorner.ApplyTo(root);
            }

            return root;
        }

        protected abstract IHtmlNode BuildCore();
    }
}
