/*
 * Shared chaining base for output action builders. Every setter writes one property of the wrapped
 * OutputActionBase and returns the derived builder, so calls from this base and from the subclass
 * mix in one chain.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;

    /// <summary>
    /// Base class for all <see cref="OutputActionBase"/> builders.
    /// </summary>
    /// <typeparam name="TBuilder">The type of the builder.</typeparam>
    public abstract class OutputActionBaseBuilder<TBuilder> : IHideObjectMembers
        where TBuilder : OutputActionBaseBuilder<TBuilder>
    {
        private readonly OutputActionBase outputAction;
        private readonly TBuilder _builderInstance;

        protected OutputActionBaseBuilder(OutputActionBase outputAction)
        {
            this.outputAction = outputAction;
            // The cast only succeeds when the subclass names itself as TBuilder. A class declared
            // with a different builder type fails here with an InvalidCastException at
            // construction.
            this._builderInstance = (TBuilder)this;
        }

        public TBuilder Command(string value)
        {
            outputAction.Command = value;

            return _builderInstance;
        }

        public TBuilder Text(string value)
        {
            outputAction.Text = value;

            return _builderInstance;
        }

        public TBuilder Icon(string value)
        {
            outputAction.Icon = value;

            return _builderInstance;
        }

        public TBuilder Title(string value)
        {
            outputAction.Title = value;

            return _builderInstance;
        }

        /// <summary>
        /// ThemeColor and Rounded accept null, which is stored as is. FillMode takes a non-nullable
        /// value, so it always stores a concrete choice.
        /// </summary>
        public TBuilder ThemeColor(ThemeColor? value)
        {
            outputAction.ThemeColor = value;

            return _builderInstance;
        }

        public TBuilder Rounded(Rounded? value)
        {
            outputAction.Rounded = value;

            return _builderInstance;
        }

        public TBuilder FillMode(FillMode value)
        {
            outputAction.FillMode = value;

            return _builderInstance;
        }

        /// <exclude />
        Type IHideObjectMembers.GetType()
        {
            return GetType();
        }
    }
}
