/*
 * Fills in one CheckBoxGroupItem in place, usually the one CheckBoxGroupItemFactory.Add has
 * already put in the group's list. Each method assigns a single property and returns the builder,
 * so a later call to the same method replaces the earlier value.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.AspNetCore.Mvc.ViewFeatures;

using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI.Fluent
{
    public class CheckBoxGroupItemBuilder : IHideObjectMembers
    {
        private readonly CheckBoxGroupItem container;
        public CheckBoxGroupItemBuilder(CheckBoxGroupItem settings)
        {
            container = settings;
        }

        public CheckBoxGroupItemBuilder CssClass(string value)
        {
            container.CssClass = value;

            return this;
        }
        public CheckBoxGroupItemBuilder Enabled(bool value)
        {
            container.Enabled = value;

            return this;
        }

        public CheckBoxGroupItemBuilder Encoded(bool value)
        {
            container.Encoded = value;

            return this;
        }

        public CheckBoxGroupItemBuilder Label(string value)
        {
            container.Label = value;

            return this;
        }

        public CheckBoxGroupItemBuilder Value(string value)
        {
            container.Value = value;

            return this;
        }

        public CheckBoxGroupItemBuilder HtmlAttributes(object value)
        {
            // Converts the object with the ToDictionary extension and hands the result to the
            // dictionary overload.
            return HtmlAttributes(value.ToDictionary());
        }

        public CheckBoxGroupItemBuilder HtmlAttributes(IDictionary<string, object> value)
        {
            // Replaces the whole attribute dictionary rather than merging, so a second call
            // discards the attributes set by the first.
            container.HtmlAttributes = value;

            return this;
        }

        /// <summary>
        /// Explicit interface implementation. The unqualified GetType inside resolves to
        /// Object.GetType, not back to this member, so it does not recurse.
        /// </summary>
        Type IHideObjectMembers.GetType()
        {
            return GetType();
        }
    }
}
