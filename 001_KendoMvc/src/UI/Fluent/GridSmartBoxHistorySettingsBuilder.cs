/*
 * Fluent builder for SmartBox history settings, storing Size and TimestampFormat unchanged in the
 * container it wraps and returning itself for chaining.
 */
namespace Kendo.Mvc.UI.Fluent
{
    public class GridSmartBoxHistorySettingsBuilder<T> where T : class
    {
        public GridSmartBoxHistorySettingsBuilder(GridSmartBoxHistorySettings<T> container)
        {
            Container = container;
        }

        protected GridSmartBoxHistorySettings<T> Container
        {
            get;
            private set;
        }

        public GridSmartBoxHistorySettingsBuilder<T> Size(double value)
        {
            Container.Size = value;

            return this;
        }

        /// <summary>
        /// The format string is passed through as-is, and null or empty is stored too.
        /// </summary>
        public GridSmartBoxHistorySettingsBuilder<T> TimestampFormat(string value)
        {
            Container.TimestampFormat = value;

            return this;
        }
    }
}
