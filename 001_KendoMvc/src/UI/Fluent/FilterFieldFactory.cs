namespace Kendo.Mvc.UI.Fluent
{
    using System;
    using System.Collections.Generic;
    using System.Linq.Expressions;

    using Kendo.Mvc.Extensions;

    public class FilterFieldFactory<T> : IHideObjectMembers
    {
        private readonly List<FilterField<T>> container;

        public FilterFieldFactory(List<FilterField<T>> container)
        {
            this.container = container;
        }

        /// <summary>
        /// Adds a new item to the collection.
        /// </summary>
        /// <returns>The created instance.</returns>
        public virtual FilterFieldBuilder<T> Add()
        {
            // The field joins the shared list before the builder is returned. It stays there even
            // if nothing else is configured, and list order sets field order.
            var item = new FilterField<T>();

            container.Add(item);

            return new FilterFieldBuilder<T>(item);
        }

        /// <summary>
        /// Adds a new item to the collection.
        /// </summary>
        /// <typeparam name="TValue">The type of the member.</typeparam>
        /// <param name="expression">The expression.</param>
        /// <returns>The created instance.</returns>
        public virtual FilterFieldBuilder<T> Add<TValue>(Expression<Func<T, TValue>> expression)
        {
            var item = new FilterField<T>();

            // The member's CLR type is mapped to a JavaScript type name and lowercased. Name is
            // then taken from the same expression, so only a member-access lambda works.
            item.Type = expression.ToMemberExpression().Type().ToJavaScriptType().ToLowerInvariant();
            item.Name = expression.MemberWithoutInstance();

            container.Add(item);

            return new FilterFieldBuilder<T>(item);
        }
    }
}
