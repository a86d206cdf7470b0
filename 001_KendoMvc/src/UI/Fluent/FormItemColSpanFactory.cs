/*
 * Adds column-span entries to a list the caller owns: each Add appends an empty FormItemColSpan
 * and returns a builder over that same object, so later builder calls fill in the listed entry.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System.Collections.Generic;
    
    public class FormItemColSpanFactory<T> : IHideObjectMembers where T : class
    {
        private readonly List<FormItemColSpan> container;

        public FormItemColSpanFactory(List<FormItemColSpan> container)
        {
            this.container = container;
        }

        /// <summary>
        /// Adds a new configuration item to the Col Span collection.
        /// </summary>
        public virtual FormItemColSpanBuilder<T> Add()
        {
            var item = new FormItemColSpan();
            container.Add(item);
            return new FormItemColSpanBuilder<T>(item);
        }
    }
}
