using Kendo.Mvc.UI;
using Kendo.Mvc.UI.Fluent;
using System.ComponentModel;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Fluent builder over a TabStripItemIconSettings instance; each setter writes straight into
    /// that instance and returns this so calls can be chained.
    /// </summary>
    public class TabStripItemIconSettingsBuilder
    {
        public TabStripItemIconSettingsBuilder(TabStripItemIconSettings container)
        {
            Container = container;
        }
        protected TabStripItemIconSettings Container { get; private set; }

        /// <summary>
        /// The name of the item icon.
        /// </summary>
        public TabStripItemIconSettingsBuilder Name(string value)
        {
            Container.Name = value;

            return this;
        }
        /// <summary>
        /// The variant of the item icon.
        /// </summary>
        public TabStripItemIconSettingsBuilder Variant(string value)
        {
            // Variant is a plain string here, unlike the TaskBoard icon builders, which take
            // IconVariant; no value is checked.
            Container.Variant = value;

            return this;
        }
    }
}
