/*
 * Configures the remove icon of a chip through a builder that wraps the given settings object;
 * each setter overwrites one property on it and returns the builder, so repeated calls keep the
 * last value.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;

    public class ChipRemoveIconSettingsBuilder : IHideObjectMembers
    {
        private readonly ChipRemoveIconSettings container;

        public ChipRemoveIconSettingsBuilder(ChipRemoveIconSettings settings)
        {
            container = settings;
        }

        /// <summary>
        /// Specifies the name of the icon.
        /// </summary>
        public ChipRemoveIconSettingsBuilder Name(string value)
        {
            // No null or empty check is made here; the string is stored exactly as passed.
            container.Name = value;

            return this;
        }

        /// <summary>
        /// Specifies the icon variant.
        /// </summary>
        public ChipRemoveIconSettingsBuilder Variant(IconVariant value)
        {
            container.Variant = value;

            return this;
        }

        Type IHideObjectMembers.GetType()
        {
            return GetType();
        }
    }
}
