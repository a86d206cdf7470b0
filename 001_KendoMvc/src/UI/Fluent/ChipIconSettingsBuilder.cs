/*
 * Sets icon options by writing straight onto the settings object given to the constructor; each
 * setter assigns one property and returns this builder, so calls chain in any order.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;

    public class ChipIconSettingsBuilder : IHideObjectMembers
    {
        private readonly ChipIconSettings container;

        public ChipIconSettingsBuilder(ChipIconSettings settings)
        {
            container = settings;
        }

        /// <summary>
        /// Specifies the name of the icon.
        /// </summary>
        public ChipIconSettingsBuilder Name(string value)
        {
            // Stored as given with no check, and a later call overwrites an earlier one.
            container.Name = value;

            return this;
        }

        /// <summary>
        /// Specifies the icon variant.
        /// </summary>
        public ChipIconSettingsBuilder Variant(IconVariant value)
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
