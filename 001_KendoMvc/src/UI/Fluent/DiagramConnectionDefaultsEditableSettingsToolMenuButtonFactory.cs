namespace Kendo.Mvc.UI.Fluent
{
    using System.Collections.Generic;
    using System.Linq.Expressions;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Kendo.Mvc;
    using Kendo.Mvc.Extensions;
    using Kendo.Mvc.UI;

    /// <summary>
    /// Represents the fluent API for configuring <see cref="DiagramConnectionDefaultsEditableSettingsToolMenuButton" />.
    /// </summary>
    public class DiagramConnectionDefaultsEditableSettingsToolMenuButtonFactory<TShapeModel, TConnectionModel> : IHideObjectMembers
        where TShapeModel : class
        where TConnectionModel : class
    {
        /// <summary>
        /// The list belongs to the caller, and every Add appends to it, so buttons keep the order
        /// in which they were added.
        /// </summary>
        private readonly List<DiagramConnectionDefaultsEditableSettingsToolMenuButton> container;

        /// <summary>
        /// Initializes a new instance of the <see cref="DiagramConnectionDefaultsEditableSettingsToolMenuButtonFactory{TShapeModel, TConnectionModel}"/> class.
        /// </summary>
        /// <param name="container">The container.</param>
        public DiagramConnectionDefaultsEditableSettingsToolMenuButtonFactory(List<DiagramConnectionDefaultsEditableSettingsToolMenuButton> container)
        {
           this.container = container;
        }

        /// <summary>
        /// Adds the DiagramConnectionDefaultsEditableSettingsToolMenuButton configuration.
        /// </summary>
        /// <returns>The <see cref="DiagramConnectionDefaultsEditableSettingsToolMenuButtonBuilder&lt;TShapeModel, TConnectionModel&gt;" />.</returns>
        public virtual DiagramConnectionDefaultsEditableSettingsToolMenuButtonBuilder<TShapeModel, TConnectionModel> Add()
        {
            // Each call makes a fresh button, so calling Add twice gives two separate buttons even
            // when they are set up the same way.
            var item = new DiagramConnectionDefaultsEditableSettingsToolMenuButton();
            // The item is added to the list before it is configured, so it stays in the list even
            // if the returned builder is never used.
            container.Add(item);
            return new DiagramConnectionDefaultsEditableSettingsToolMenuButtonBuilder<TShapeModel, TConnectionModel>(item);
        }
    }
}
