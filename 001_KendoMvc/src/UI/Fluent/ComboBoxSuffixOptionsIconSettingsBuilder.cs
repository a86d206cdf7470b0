/*
 * Fills the Name and Variant of a caller-supplied suffix icon settings object through chained
 * calls.
 */
using System.Collections.Concurrent;
using System.ComponentModel;
using System.Linq.Expressions;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.UI.Fluent;
namespace Kendo.Mvc.UI.Fluent
{
    using System.Linq.Expressions;

    public class ComboBoxSuffixOptionsIconSettingsBuilder
    {
        public ComboBoxSuffixOptionsIconSettingsBuilder(ComboBoxSuffixOptionsIconSettings container)
        {
            Container = container;
        }

        /// <summary>
        /// Set once by the constructor and never replaced; the builder keeps no copy of its own, so
        /// each setter writes straight into this object.
        /// </summary>
        protected ComboBoxSuffixOptionsIconSettings Container { get; private set; }
        public ComboBoxSuffixOptionsIconSettingsBuilder Name(string value)
        {
            Container.Name = value;
            return this;
        }
        public ComboBoxSuffixOptionsIconSettingsBuilder Variant(IconVariant value)
        {
            Container.Variant = value;
            return this;
        }
    }
}
