/*
 * Fluent builder for grid row pinning that writes into the given settings object. It sets the top
 * and bottom row lists, the pinned-row location and a client callback that decides which rows may
 * be pinned, and returns itself for chaining.
 */
using Kendo.Mvc.Infrastructure;
using System;
using System.Collections;
using System.Linq;

namespace Kendo.Mvc.UI.Fluent
{
    public class GridPinnableSettingsBuilder<T> where T : class
    {
        public GridPinnableSettingsBuilder(GridPinnableSettings container)
        {
            Container = container;
        }

        protected GridPinnableSettings Container
        {
            get;
            private set;
        }

        /// <summary>
        /// Stores the params array itself, so Top(a, b) keeps a two-element array and Top() keeps
        /// an empty one.
        /// </summary>
        public GridPinnableSettingsBuilder<T> Top(params object[] value)
        {
            Container.Top = value;

            return this;
        }

        /// <summary>
        /// Copies any sequence into a new object[], boxing value types, and a null sequence throws
        /// from Cast. A single string also binds here because string is IEnumerable, so Top("ab")
        /// stores the characters 'a' and 'b'.
        /// </summary>
        public GridPinnableSettingsBuilder<T> Top(IEnumerable value)
        {
            Container.Top = value.Cast<object>().ToArray();

            return this;
        }

        public GridPinnableSettingsBuilder<T> Bottom(params object[] value)
        {
            Container.Bottom = value;

            return this;
        }

        public GridPinnableSettingsBuilder<T> Bottom(IEnumerable value)
        {
            Container.Bottom = value.Cast<object>().ToArray();

            return this;
        }

        public GridPinnableSettingsBuilder<T> PinRowLocation(GridPinRowLocation value)
        {
            Container.PinRowLocation = value;

            return this;
        }

        /// <summary>
        /// Two forms of the same callback: a handler name, or a delegate kept as TemplateDelegate.
        /// Whichever is called last replaces the other.
        /// </summary>
        public GridPinnableSettingsBuilder<T> IsRowPinnable(string handler)
        {
            Container.IsRowPinnable = new ClientHandlerDescriptor { HandlerName = handler };

            return this;
        }

        public GridPinnableSettingsBuilder<T> IsRowPinnable(Func<object, object> handler)
        {
            Container.IsRowPinnable = new ClientHandlerDescriptor { TemplateDelegate = handler };

            return this;
        }
    }
}
