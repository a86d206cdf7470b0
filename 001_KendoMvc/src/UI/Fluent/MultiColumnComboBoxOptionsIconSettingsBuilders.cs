/*
 * Fluent builders configure the prefix and suffix icons of a multi-column combo box. Each builder
 * wraps the settings instance given at construction. Name and Variant assign straight to that
 * instance and return the builder, so calls chain and the caller's object reflects every change.
 * The builders do no checks of their own.
 */
namespace Kendo.Mvc.UI.Fluent
{
    public class MultiColumnComboBoxPrefixOptionsIconSettingsBuilder
    {
        public MultiColumnComboBoxPrefixOptionsIconSettingsBuilder(MultiColumnComboBoxPrefixOptionsIconSettings container)
        {
            this.Container = container;
        }

        /// <summary>
        /// The setter is private and only the constructor assigns it, so the target object stays
        /// fixed for the builder's lifetime.
        /// </summary>
        protected MultiColumnComboBoxPrefixOptionsIconSettings Container
        {
            get;
            private set;
        }

        public MultiColumnComboBoxPrefixOptionsIconSettingsBuilder Name(string value)
        {
            Container.Name = value;
            return this;
        }

        /// <summary>
        /// The assignment happens as soon as this is called; returning this only supports chaining
        /// and creates no new state.
        /// </summary>
        public MultiColumnComboBoxPrefixOptionsIconSettingsBuilder Variant(IconVariant value)
        {
            Container.Variant = value;
            return this;
        }

    }

    /// <summary>
    /// This mirrors the prefix builder but targets suffix settings, so setting one side never
    /// touches the other.
    /// </summary>
    public class MultiColumnComboBoxSuffixOptionsIconSettingsBuilder
    {
        public MultiColumnComboBoxSuffixOptionsIconSettingsBuilder(MultiColumnComboBoxSuffixOptionsIconSettings container)
        {
            this.Container = container;
        }

        protected MultiColumnComboBoxSuffixOptionsIconSettings Container
        {
            get;
            private set;
        }

        public MultiColumnComboBoxSuffixOptionsIconSettingsBuilder Name(string value)
        {
            Container.Name = value;
            return this;
        }

        public MultiColumnComboBoxSuffixOptionsIconSettingsBuilder Variant(IconVariant value)
        {
            Container.Variant = value;
            return this;
        }

    }
}
