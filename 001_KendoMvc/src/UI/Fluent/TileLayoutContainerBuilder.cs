/*
 * Fluent builder that edits one TileLayoutContainer in place. The constructor stores the object in
 * a readonly field, and each setter writes one of its properties and returns the builder for
 * chaining.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;
    using Kendo.Mvc.Extensions;

    /// <summary>
    /// Sets one container of a TileLayout.
    /// </summary>
    public class TileLayoutContainerBuilder : IHideObjectMembers
    {
        /// <summary>
        /// The container being edited; it is readonly, so the builder always targets the instance
        /// it was created with.
        /// </summary>
        private readonly TileLayoutContainer container;

        public TileLayoutContainerBuilder(TileLayoutContainer settings)
        {
            container = settings;
        }

        public TileLayoutContainerBuilder BodyTemplate(string value)
        {
            container.BodyTemplate = value;
            return this;
        }

        /// <summary>
        /// BodyTemplateId is a separate property from BodyTemplate, and setting one does not clear
        /// the other.
        /// </summary>
        public TileLayoutContainerBuilder BodyTemplateId(string value)
        {
            container.BodyTemplateId = value;
            return this;
        }

        public TileLayoutContainerBuilder HeaderText(string value)
        {
            container.HeaderText = value;
            return this;
        }

        public TileLayoutContainerBuilder ColSpan(int value)
        {
            container.ColSpan = value;
            return this;
        }

        public TileLayoutContainerBuilder RowSpan(int value)
        {
            container.RowSpan = value;
            return this;
        }
    }
}
