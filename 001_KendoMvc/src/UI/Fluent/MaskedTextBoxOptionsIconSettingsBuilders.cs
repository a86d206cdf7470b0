/*
 * Fluent builders let a caller fill in the icon settings for a masked text box's prefix and
 * suffix. Each builder keeps the settings object passed to its constructor, and every method
 * writes one value into it and returns the same builder so calls can be chained. The builder
 * passes values straight through without checking them.
 */
namespace Kendo.Mvc.UI.Fluent
{
    public class MaskedTextBoxPrefixOptionsIconSettingsBuilder
    {
        public MaskedTextBoxPrefixOptionsIconSettingsBuilder(MaskedTextBoxPrefixOptionsIconSettings container)
        {
            this.Container = container;
        }

        /// <summary>
        /// Set only by the constructor, so every call on one builder writes into the single
        /// settings object the caller supplied.
        /// </summary>
        protected MaskedTextBoxPrefixOptionsIconSettings Container
        {
            get;
            private set;
        }

        public MaskedTextBoxPrefixOptionsIconSettingsBuilder Name(string value)
        {
            Container.Name = value;
            return this;
        }

        /// <summary>
        /// Returning this allows chains such as Name(n).Variant(v), with both calls landing on the
        /// same Container.
        /// </summary>
        public MaskedTextBoxPrefixOptionsIconSettingsBuilder Variant(IconVariant value)
        {
            Container.Variant = value;
            return this;
        }

    }

    /// <summary>
    /// Same pattern as the prefix builder, but it writes into a separate suffix settings object, so
    /// prefix and suffix icons are configured independently.
    /// </summary>
    public class MaskedTextBoxSuffixOptionsIconSettingsBuilder
    {
        public MaskedTextBoxSuffixOptionsIconSettingsBuilder(MaskedTextBoxSuffixOptionsIconSettings container)
        {
            this.Container = container;
        }

        protected MaskedTextBoxSuffixOptionsIconSettings Container
        {
            get;
            private set;
        }

        public MaskedTextBoxSuffixOptionsIconSettingsBuilder Name(string value)
        {
            Container.Name = value;
            return this;
        }

        public MaskedTextBoxSuffixOptionsIconSettingsBuilder Variant(IconVariant value)
        {
            Container.Variant = value;
            return this;
        }

    }
}
