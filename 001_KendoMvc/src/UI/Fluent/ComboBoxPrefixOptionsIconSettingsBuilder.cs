/*
 * Fills the Name and Variant of a caller-supplied prefix icon settings object through chained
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

    public class ComboBoxPrefixOptionsIconSettingsBuilder
    {
        public ComboBoxPrefixOptionsIconSettingsBuilder(ComboBoxPrefixOptionsIconSettings container)
        {
            Container = container;
        }

        /// <summary>
        /// Assigned only in the constructor; each setter writes directly to this object and returns
        /// the same builder, so a later call to the same setter replaces the earlier value.
        /// </summary>
        protected ComboBoxPrefixOptionsIconSettings Container { get; private set; }
        public ComboBoxPrefixOptionsIconSettingsBuilder Name(string value)
        {
            Container.Name = value;
            return this;
        }
        public ComboBoxPrefixOptionsIconSettingsBuilder Variant(IconVariant value)
        {
            Container.Variant = value;
            return this;
        }
    }
}
