/*
 * Sets placement and shape for one skeleton grid item, changing the
 * SkeletonContainerGridSettingsItem that SkeletonContainerGridSettingsItemFactory.Add has already
 * put in the grid's list. Because the builder holds that same instance, each setter takes effect
 * in the list at once, and each returns this so calls chain.
 */
using System;
using System.IO;

namespace Kendo.Mvc.UI.Fluent
{
    public class SkeletonContainerGridSettingsItemBuilder : IHideObjectMembers
    {
        private readonly SkeletonContainerGridSettingsItem container;

        public SkeletonContainerGridSettingsItemBuilder(SkeletonContainerGridSettingsItem settings)
        {
            container = settings;
        }

        /// <summary>
        /// Start and span values are stored as doubles with no check, so zero, negative or
        /// fractional values pass through unchanged.
        /// </summary>
        public SkeletonContainerGridSettingsItemBuilder ColStart(double value)
        {
            container.ColStart = value;
            return this;
        }

        public SkeletonContainerGridSettingsItemBuilder ColSpan(double value)
        {
            container.ColSpan = value;
            return this;
        }

        public SkeletonContainerGridSettingsItemBuilder RowStart(double value)
        {
            container.RowStart = value;
            return this;
        }

        public SkeletonContainerGridSettingsItemBuilder RowSpan(double value)
        {
            container.RowSpan = value;
            return this;
        }

        public SkeletonContainerGridSettingsItemBuilder Shape(SkeletonContainerItemShape value)
        {
            container.Shape = value;
            return this;
        }

        Type IHideObjectMembers.GetType()
        {
            return GetType();
        }
    }
}
