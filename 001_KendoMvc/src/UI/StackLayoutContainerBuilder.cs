namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Defines the fluent interface for configuration of the StackLayoutItem via C# lambda expressions.
    /// </summary>
    public class StackLayoutContainerBuilder : IHideObjectMembers
    {
        private readonly StackLayoutContainer container;

        /// <summary>
        /// Initializes a new instance of the <see cref="StackLayoutContainerBuilder" /> class.
        /// </summary>
        /// <param name="container">The associated StackLayout container</param>
        public StackLayoutContainerBuilder(StackLayoutContainer container)
        {
            this.container = container;
        }

        /// <summary>
        /// Configures the content template of a container
        /// </summary>
        public StackLayoutContainerBuilder Content(System.Action content)
        {
            // The three Content overloads each set a different template member and leave the other
            // two as they were.
            container.Template.Content = content;

            return this;
        }

        /// <summary>
        /// Configures the content template of a container
        /// </summary>
        public StackLayoutContainerBuilder Content(System.Func<object,object> content)
        {
            // Use this overload for an inline Razor template; the delegate is stored and not
            // called here.
            container.Template.InlineTemplate = content;

            return this;
        }

        /// <summary>
        /// Adds a string content to a container
        /// </summary>
        public StackLayoutContainerBuilder Content(string content)
        {
            // The string is stored as markup in the template's Html member.
            container.Template.Html = content;

            return this;
        }
    }
}
