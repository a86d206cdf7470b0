/*
 * Configures a standalone pager component. Each boolean option comes as a pair: an overload taking
 * a value, and a parameterless one that forwards true to it, so the assignment lives only in the
 * first. DataSource takes a plain string rather than a data-source builder. Events hands the
 * component's event dictionary to an event builder and runs the caller's delegate immediately.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;

    /// <summary>
    /// Defines the fluent interface for configuring the <see cref="Pager"/>.
    /// </summary>
    public class PagerBuilder : WidgetBuilderBase<Pager, PagerBuilder>
    {
        public PagerBuilder(Pager component) : base(component)
        {
        }

        /// <summary>
        /// The string is stored as given, with no lookup or check here.
        /// </summary>
        public PagerBuilder DataSource(string value)
        {
            Component.DataSource = value;
            return this;
        }

        public PagerBuilder AutoBind(bool value)
        {
            Component.AutoBind = value;
            return this;
        }

        public PagerBuilder AutoBind()
        {
            // Forwarding keeps one assignment for both overloads, so AutoBind() equals
            // AutoBind(true); the other parameterless methods follow the same pattern.
            return AutoBind(true);
        }

        /// <summary>
        /// The button count is stored unchecked, so zero or a negative number passes through.
        /// </summary>
        public PagerBuilder ButtonCount(int value)
        {
            Component.ButtonCount = value;
            return this;
        }

        public PagerBuilder Info(bool value)
        {
            Component.Info = value;
            return this;
        }

        public PagerBuilder Info()
        {
            return Info(true);
        }

        public PagerBuilder Input(bool value)
        {
            Component.Input = value;
            return this;
        }

        public PagerBuilder Input()
        {
            return Input(true);
        }

        public PagerBuilder Numeric(bool value)
        {
            Component.Numeric = value;
            return this;
        }

        public PagerBuilder Numeric()
        {
            return Numeric(true);
        }

        public PagerBuilder PreviousNext(bool value)
        {
            Component.PreviousNext = value;
            return this;
        }

        public PagerBuilder PreviousNext()
        {
            return PreviousNext(true);
        }

        public PagerBuilder Refresh(bool value)
        {
            Component.Refresh = value;
            return this;
        }

        public PagerBuilder Refresh()
        {
            return Refresh(true);
        }

        public PagerBuilder Responsive(bool value)
        {
            Component.Responsive = value;
            return this;
        }

        public PagerBuilder Responsive()
        {
            return Responsive(true);
        }

        public PagerBuilder Navigatable(bool value)
        {
            Component.Navigatable = value;
            return this;
        }

        public PagerBuilder Navigatable()
        {
            return Navigatable(true);
        }

        /// <summary>
        /// Size is the one enum option here, set in a single overload with no parameterless form.
        /// </summary>
        public PagerBuilder Size(ComponentSize value)
        {
            Component.Size = value;
            return this;
        }

        public PagerBuilder Events(Action<PagerEventBuilder> configurator)
        {
            // The delegate runs during this call; a null configurator throws
            // NullReferenceException.
            configurator(new PagerEventBuilder(Component.Events));
            return this;
        }
    }
}
