/*
 * Configures the icon of a chip list item: the builder keeps the settings object passed to its
 * constructor, and Name and Variant each assign one property on it and return the builder for
 * chaining.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;

    public class ChipListItemIconSettingsBuilder : IHideObjectMembers
    {
        private readonly ChipListItemIconSettings container;

        public ChipListItemIconSettingsBuilder(ChipListItemIconSettings settings)
        {
            container = settings;
        }

        /// <summary>
        /// Specifies the name of the icon.
        /// </summary>
        public ChipListItemIconSettingsBuilder Name(string value)
        {
            container.Name = value;

            return this;
        }

        /// <summary>
        /// Specifies the icon variant.
        /// </summary>
        public ChipListItemIconSettingsBuilder Variant(IconVariant value)
        {
            container.Variant = value;

            return this;
        }

        /// <summary>
        /// Explicit implementation that forwards to object.GetType, giving the runtime type.
        /// </summary>
        Type IHideObjectMembers.GetType()
        {
            return GetType();
        }
    }
}
