/*
 * Configures a Form<T> by setting values on the component held by the base builder and returning
 * the builder for chaining. Items, grid, messages, validation summary and events are configured
 * through builders bound to the component's own sub-objects. The item factory also receives the
 * component's ViewContext and UrlGenerator. FormData stores the model instance as given, without
 * copying it.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;

    /// <summary>
    /// Configures the Form widget.
    /// </summary>
    public class FormBuilder<T> : WidgetBuilderBase<Form<T>, FormBuilder<T>> where T : class
    {
        public FormBuilder(Form<T> component) : base(component)
        {
        }

        public FormBuilder<T> FormData(T value)
        {
            Component.FormData = value;
            return this;
        }

        public FormBuilder<T> Items(Action<FormItemFactory<T>> configurator)
        {
            // Each Items call hands the factory the same Items collection of the component, not a
            // fresh one.
            configurator(new FormItemFactory<T>(Component.Items, Component.ViewContext, Component.UrlGenerator));
            return this;
        }

        public FormBuilder<T> Layout(string value)
        {
            Component.Layout = value;
            return this;
        }

        public FormBuilder<T> Grid(Action<FormGridSettingsBuilder<T>> configurator)
        {
            configurator(new FormGridSettingsBuilder<T>(Component.Grid));
            return this;
        }

        public FormBuilder<T> Orientation(string value)
        {
            Component.Orientation = value;
            return this;
        }

        public FormBuilder<T> Messages(Action<FormMessagesSettingsBuilder<T>> configurator)
        {
            configurator(new FormMessagesSettingsBuilder<T>(Component.Messages));
            return this;
        }

        public FormBuilder<T> ValidationSummary(bool enabled)
        {
            // Changes only the Enabled flag, so settings made through an earlier configurator call
            // stay in place.
            Component.ValidationSummary.Enabled = enabled;
            return this;
        }

        public FormBuilder<T> ValidationSummary(Action<FormValidationSummarySettingsBuilder<T>> configurator)
        {
            // Enabling before the configurator runs means that supplying a configurator turns the
            // summary on, while anything the configurator itself sets is applied afterwards and
            // takes precedence.
            Component.ValidationSummary.Enabled = true;
            configurator(new FormValidationSummarySettingsBuilder<T>(Component.ValidationSummary));
            return this;
        }

        public FormBuilder<T> ButtonsTemplate(string value)
        {
            Component.ButtonsTemplate = value;
            return this;
        }

        public FormBuilder<T> Focused(bool value)
        {
            Component.Focused = value;
            return this;
        }

        public FormBuilder<T> Size(ComponentSize value)
        {
            Component.Size = value;
            return this;
        }

        public FormBuilder<T> Events(Action<FormEventBuilder> configurator)
        {
            configurator(new FormEventBuilder(Component.Events));
            return this;
        }
    }
}
