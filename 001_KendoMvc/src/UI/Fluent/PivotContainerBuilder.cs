namespace Kendo.Mvc.UI.Fluent
{
    using System;

    /// <summary>
    /// Defines the fluent interface for configuring the <see cref="PivotContainer"/>.
    /// </summary>
    public class PivotContainerBuilder : WidgetBuilderBase<PivotContainer, PivotContainerBuilder>
    {
        public PivotContainerBuilder(PivotContainer component) : base(component)
        {
        }

        public PivotContainerBuilder ConfiguratorPosition(string value)
        {
            Component.ConfiguratorPosition = value;
            return this;
        }

        /// <summary>
        /// The container's content, written by the view.
        /// </summary>
        public PivotContainerBuilder Content(Action value)
        {
            Component.Template.Content = value;
            return this;
        }

        public PivotContainerBuilder Content(string value)
        {
            Component.Template.Html = value;
            return this;
        }
    }
}
