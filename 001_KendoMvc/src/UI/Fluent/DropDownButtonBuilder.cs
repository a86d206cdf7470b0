/*
 * Fluent configuration for a drop-down button. Each method writes one option onto the component
 * given to the constructor and returns the builder for chaining. Nested settings (icon, items,
 * popup, messages and events) work differently: the method hands the caller's delegate a child
 * builder that wraps the component's own settings object or collection, so the child's changes
 * land directly on the component. Calls may come in any order, and a later call for the same
 * property overwrites the earlier value.
 */
using Kendo.Mvc.Extensions;
using Microsoft.AspNetCore.Html;
using System;
using Microsoft.AspNetCore.Mvc.Rendering;
using System.IO;

namespace Kendo.Mvc.UI.Fluent
{
    using Kendo.Mvc.UI;

    public class DropDownButtonBuilder : WidgetBuilderBase<DropDownButton, DropDownButtonBuilder>
    {
        /// <summary>
        /// Holds the same object that is passed to the base constructor. Most setters write through
        /// this field, while Events and Text use the base class's Component property.
        /// </summary>
        private readonly DropDownButton container;

        public DropDownButtonBuilder(DropDownButton component) : base(component)
        {
            container = component;
        }

        public DropDownButtonBuilder Enabled(bool value)
        {
            container.Enabled = value;
            return this;
        }

        public DropDownButtonBuilder EndIcon(string value)
        {
            container.EndIcon = value;
            return this;
        }

        /// <summary>
        /// Sets the label icon CSS class. Valid values are "k-icon icon-name", "k-icon k-i-image".
        /// </summary>
        /// <param name="icon">The icon CSS class.</param>
        public DropDownButtonBuilder Icon(string icon)
        {
            // Stores the plain CSS class string. The configurator overload edits IconSettings
            // instead, so the two can be set independently.
            container.Icon = icon;

            return this;
        }

        /// <summary>
        /// Configurates the label icon of the widget.
        /// </summary>
        /// <param name="configurator">The configurator.</param>
        /// <example>
        /// <code lang="CS">
        /// .Icon(icon => {
        ///         icon.Name("home");
        ///     })
        /// </code>
        /// <code lang="Razor">
        /// @(Html.Kendo().DropDownButton()
        ///             .Icon(icon => {
        ///                 icon.Name("home");
        ///             })
        /// </code>
        /// </example>
        public DropDownButtonBuilder Icon(Action<DropDownButtonIconSettingsBuilder> configurator)
        {
            // The delegate runs at once against container.IconSettings and nothing is kept for
            // later, so a null configurator throws here.
            configurator(new DropDownButtonIconSettingsBuilder(container.IconSettings));

            return this;
        }

        public DropDownButtonBuilder IconClass(string value)
        {
            container.IconClass = value;
            return this;
        }

        public DropDownButtonBuilder ImageUrl(string value)
        {
            container.ImageUrl = value;
            return this;
        }

        public DropDownButtonBuilder Items(Action<DropDownButtonItemFactory> configurator)
        {
            // Each Add on the factory appends to container.Items, so items appear in the order the
            // configurator adds them, after any items already in the list.
            configurator(new DropDownButtonItemFactory(container.Items));

            return this;
        }

        public DropDownButtonBuilder ItemTemplate(string value)
        {
            container.ItemTemplate = value;
            return this;
        }

        public DropDownButtonBuilder ItemTemplateId(string value)
        {
            container.ItemTemplateId = value;
            return this;
        }

        /// <summary>
        /// Used when the partial view is NOT strongly typed (there is no model).
        /// In case the partial view has a model, use <see cref="ItemTemplate{TModel}(TemplateBuilder{TModel})"/>
        /// </summary>
        /// <param name="value"></param>
        /// <example>
        /// <code lang="CS">
        /// .ItemTemplateView(Html.Partial("_ItemTemplate"))
        /// </code>
        /// <code lang="Razor">
        /// &lt;% Html.Kendo().DropDownButton()
        ///             .Name("DropDownButton")
        ///             .ItemTemplateView(Html.Partial("_ItemTemplate"))
        /// %&gt;
        /// </code>
        /// </example>
        public DropDownButtonBuilder ItemTemplateView(IHtmlContent value)
        {
            // Renders the partial view to an HTML string and stores it as ItemTemplate,
            // overwriting any value set by ItemTemplate(string).
            container.ItemTemplate = value.ToHtmlString();
            return this;

        }

        public DropDownButtonBuilder ItemTemplateHandler(string value)
        {
            container.ItemTemplateHandler = value;
            return this;
        }

        public DropDownButtonBuilder ItemTemplate<TModel>(TemplateBuilder<TModel> template)
        {
            // Unlike the string overload, this puts the rendered template into
            // ItemTemplateHandler. It therefore overwrites ItemTemplateHandler(string), and the
            // reverse, rather than touching ItemTemplate.
            container.ItemTemplateHandler = template.ToHtmlString();
            return this;
        }

        public DropDownButtonBuilder Popup(Action<DropDownButtonPopupSettingsBuilder> configurator)
        {
            // Edits the component's existing popup settings in place through the child builder.
            configurator(new DropDownButtonPopupSettingsBuilder(container.Popup));

            return this;
        }

        public DropDownButtonBuilder SpriteCssClass(string value)
        {
            container.SpriteCssClass = value;
            return this;
        }

        public DropDownButtonBuilder ShowArrowButton(bool value)
        {
            container.ShowArrowButton = value;
            return this;
        }

        /// <summary>
        /// Configures the messages.
        /// </summary>
        /// <param name="configurator">The configurator.</param>
        /// <example>
        /// <code lang="CS">
        /// .Messages(builder => builder.LabelSuffix("لغة اللاتينية"))
        /// </code>
        /// <code lang="Razor">
        /// @(Html.Kendo().DropDownButton()
        /// .Name("DropDownButton")
        /// .Messages(builder => builder.LabelSuffix("لغة اللاتينية"))
        /// </code>
        /// </example>
        public DropDownButtonBuilder Messages(Action<DropDownButtonMessagesSettingsBuilder> configurator)
        {
            // Follows the same in-place pattern: the messages builder wraps container.Messages, so
            // LabelSuffix is written onto the component.
            configurator(new DropDownButtonMessagesSettingsBuilder(container.Messages));

            return this;
        }

        public DropDownButtonBuilder Size(ComponentSize value)
        {
            container.Size = value;
            return this;
        }

        public DropDownButtonBuilder Rounded(Rounded value)
        {
            container.Rounded = value;
            return this;
        }

        public DropDownButtonBuilder FillMode(FillMode value)
        {
            container.FillMode = value;
            return this;
        }

        public DropDownButtonBuilder ThemeColor(ThemeColor value)
        {
            container.ThemeColor = value;
            return this;
        }

        public DropDownButtonBuilder Events(Action<DropDownButtonEventBuilder> configurator)
        {
            // The event builder wraps Component.Events, the component's own dictionary, so any
            // handlers it records go straight into that dictionary.
            configurator(new DropDownButtonEventBuilder(Component.Events));

            return this;
        }

        public DropDownButtonBuilder Text(string value)
        {
            Component.Text = value;
            return this;
        }
    }
}
