/*
 * Adds items to a skeleton grid's list: each Add call appends one new
 * SkeletonContainerGridSettingsItem to the caller's list before returning a builder over it, so
 * the item stays in the list even if the builder is never used.
 */
using System.Collections.Generic;
using System.IO;

namespace Kendo.Mvc.UI.Fluent
{
	using System;

    public class SkeletonContainerGridSettingsItemFactory : IHideObjectMembers
    {
        private readonly List<SkeletonContainerGridSettingsItem> container;

        public SkeletonContainerGridSettingsItemFactory(List<SkeletonContainerGridSettingsItem> container)
        {
            this.container = container;
        }

        public virtual SkeletonContainerGridSettingsItemBuilder Add()
		{
			var addInstance = new SkeletonContainerGridSettingsItem();
            container.Add(addInstance);
			
			return new SkeletonContainerGridSettingsItemBuilder(addInstance);
		}

        Type IHideObjectMembers.GetType()
        {
            return GetType();
        }
    }
}
