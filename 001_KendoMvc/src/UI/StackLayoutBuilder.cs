using Kendo.Mvc.UI.Fluent;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Defines the fluent interface for configuration of the StackLayout component via C# lambda expressions.
    /// </summary>
    public class StackLayoutBuilder : WidgetBuilderBase<StackLayout, StackLayoutBuilder>, IHideObjectMembers
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="StackLayoutBuilder" /> class.
        /// </summary>
        /// <param name="component">The associated StackLayout component</param>
        public StackLayoutBuilder(StackLayout component) : base(component)
        {
        }

        /// <summary>
        /// Defines the child containers of the StackLayoutBuilder
        /// </summary>
        public StackLayoutBuilder Items(System.Action<StackLayoutContainerFactory> configureContainers)
        {
            // Every call builds a fresh factory over the same component, so calling Items twice
            // appends to the existing list rather than replacing it.
            var factory = new StackLayoutContainerFactory(Component);

            // The callback runs right away, so containers are added in the order Add is called
            // inside it.
            configureContainers(factory);

            return this;
        }

        /// <summary>
        /// Defines gap size between child containers
        /// </summary>
        public StackLayoutBuilder Spacing(string value)
        {
            // Spacing, Height and Width are stored as raw strings with no check on their units or
            // format.
            Component.Spacing = value;

            return this;
        }

        /// <summary>
        /// Defines height of the component
        /// </summary>
        public StackLayoutBuilder Height(string value)
        {
            Component.Height = value;

            return this;
        }

        /// <summary>
        /// Defines width of the component
        /// </summary>
        public StackLayoutBuilder Width(string value)
        {
            Component.Width = value;

            return this;
        }

        /// <summary>
        /// Defines the position of the child items
        /// </summary>
        public StackLayoutBuilder Orientation(StackLayoutOrientation value)
        {
            // Orientation is also read by the HTML builder to choose the alignment classes, so it
            // changes how both align settings render.
            Component.Orientation = value;

            return this;
        }

        /// <summary>
        /// Defines horizontal alignment of child items
        /// </summary>
        public StackLayoutBuilder HorizontalAlign(HorizontalAlign value)
        {
            Component.HorizontalAlign = value;

            return this;
        }

        /// <summary>
        /// Defines vertical alignment of the child items
        /// </summary>
        public StackLayoutBuilder VerticalAlign(VerticalAlign value)
        {
            Component.VerticalAlign = value;

            return this;
        }
    }
}
