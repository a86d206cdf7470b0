/*
 * Configures a skeleton container's grid: column and row counts are set directly, while Gap and
 * Items each wrap a part of the same settings object in a child builder and pass it to the
 * caller's configurator at once. Changes made in those callbacks go straight into container.Gap
 * and container.Items.
 */
using System.IO;
using System;

namespace Kendo.Mvc.UI.Fluent
{
    public class SkeletonContainerGridSettingsBuilder : IHideObjectMembers
    {
        private readonly SkeletonContainerGridSettings container;

        public SkeletonContainerGridSettingsBuilder(SkeletonContainerGridSettings settings)
        {
            container = settings;
        }

        public SkeletonContainerGridSettingsBuilder Columns(double value)
        {
            container.Columns = value;
            return this;
        }

        public SkeletonContainerGridSettingsBuilder Gap(Action<SkeletonContainerGridGapSettingsBuilder> configurator)
        {
            configurator(new SkeletonContainerGridGapSettingsBuilder(container.Gap));
            return this;
        }

        /// <summary>
        /// Items can be called more than once; each call makes a new factory over the same list, so
        /// items are appended, not replaced.
        /// </summary>
        public SkeletonContainerGridSettingsBuilder Items(Action<SkeletonContainerGridSettingsItemFactory> configurator)
        {
            configurator(new SkeletonContainerGridSettingsItemFactory(container.Items));
            return this;
        }

        public SkeletonContainerGridSettingsBuilder Rows(double value)
        {
            container.Rows = value;
            return this;
        }

        Type IHideObjectMembers.GetType()
        {
            return GetType();
        }
    }
}
