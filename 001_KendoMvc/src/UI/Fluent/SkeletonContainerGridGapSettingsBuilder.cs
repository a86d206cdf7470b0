/*
 * Sets the column and row gaps of a skeleton grid on the SkeletonContainerGridGapSettings given to
 * the constructor, changing it in place. SkeletonContainerGridSettingsBuilder.Gap creates this
 * builder over its Gap object, and both setters store the double as given and return this.
 */
using System;
using System.IO;

namespace Kendo.Mvc.UI.Fluent
{
    public class SkeletonContainerGridGapSettingsBuilder : IHideObjectMembers
    {
        private readonly SkeletonContainerGridGapSettings container;

        public SkeletonContainerGridGapSettingsBuilder(SkeletonContainerGridGapSettings settings)
        {
            container = settings;
        }

        public SkeletonContainerGridGapSettingsBuilder Columns(double value)
        {
            container.Columns = value;
            return this;
        }

        public SkeletonContainerGridGapSettingsBuilder Rows(double value)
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
