namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Defines the fluent interface for configuration of the StackLayout container items in C# lambda expressions.
    /// </summary>
    public class StackLayoutContainerFactory : IHideObjectMembers
    {
        private readonly StackLayout container;

        /// <summary>
        /// Initializes a new instance of the <see cref="StackLayoutContainerFactory" /> class.
        /// </summary>
        /// <param name="container">The associated StackLayout container of the child containers</param>
        public StackLayoutContainerFactory(StackLayout container)
        {
            this.container = container;
        }

        /// <summary>
        /// Creates a configuration of a child container
        /// </summary>
        public virtual StackLayoutContainerBuilder Add()
        {
            // The container is added to the parent's list before its builder is returned, so it is
            // rendered even if the builder is never configured.
            var block = new StackLayoutContainer();

            container.Items.Add(block);

            return new StackLayoutContainerBuilder(block);
        }
    }
}
