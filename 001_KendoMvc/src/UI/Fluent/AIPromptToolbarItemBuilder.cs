using System;
using Kendo.Mvc.Infrastructure;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Defines the fluent interface for configuring the <see cref="AIPromptToolbarItem"/>.
    /// </summary>
    public class AIPromptToolbarItemBuilder : IHideObjectMembers
    {
        /// <summary>
        /// Edits the toolbar item passed to the constructor in place; each setter returns this for
        /// chaining.
        /// </summary>
        private readonly AIPromptToolbarItem container;

        public AIPromptToolbarItemBuilder(AIPromptToolbarItem settings)
        {
            container = settings;
        }

        /// <summary>
        /// Sets the name of the icon to be displayed in the toolbar.
        /// </summary>
        /// <param name="icon">The icon.</param>
        public AIPromptToolbarItemBuilder Icon(string icon)
        {
            // Icon and IconSettings are separate; setting one does not clear the other, unlike the
            // output action builder.
            container.Icon = icon;

            return this;
        }

        /// <summary>
        /// Configures the icon settings.
        /// </summary>
        /// <param name="configurator">The icon settings configurator.</param>
        public AIPromptToolbarItemBuilder Icon(Action<AIPromptToolbarItemIconSettingsBuilder> configurator)
        {
            configurator(new AIPromptToolbarItemIconSettingsBuilder(container.IconSettings));

            return this;
        }

        /// <summary>
        /// Sets the <see cref="ClientHandlerDescriptor" /> with the specified handler.
        /// </summary>
        /// <param name="handler">The value of <see cref="ClientHandlerDescriptor.TemplateDelegate" />.</param>
        public AIPromptToolbarItemBuilder Click(Func<object, object> handler)
        {
            // Writes into the existing Click descriptor, so the delegate and the handler name are
            // separate fields and neither clears the other; ActionSheetItemBuilder.Click instead
            // replaces its descriptor.
            container.Click.TemplateDelegate = handler;

            return this;
        }

        /// <summary>
        /// Sets the <see cref="ClientHandlerDescriptor" /> with the specified handler.
        /// </summary>
        /// <param name="handler">The value of <see cref="ClientHandlerDescriptor.HandlerName" />.</param>
        public AIPromptToolbarItemBuilder Click(string handler)
        {
            container.Click.HandlerName = handler;

            return this;
        }

        /// <summary>
        /// Specifies the theme color of the toolbar item.
        /// </summary>
        /// <param name="value">A value that represents the theme color.</param>
        public AIPromptToolbarItemBuilder ThemeColor(ThemeColor value)
        {
            container.ThemeColor = value;

            return this;
        }

        /// <summary>
        /// Configures the type of the UI item.
        /// </summary>
        /// <param name="value">Represets the type.</param>
        public AIPromptToolbarItemBuilder Type(ItemType value)
        {
            // Type, FillMode, Rounded and ThemeColor are stored as given; no combination of them
            // is checked.
            container.Type = value;

            return this;
        }

        /// <summary>
        /// Specifies the fill mode.
        /// </summary>
        /// <param name="value">The <see cref="AIPromptToolbarItem" /> fill mode.</param>
        public AIPromptToolbarItemBuilder FillMode(ButtonFillMode value)
        {
            container.FillMode = value;

            return this;
        }

        /// <summary>
        /// Specifies the rounded.
        /// </summary>
        /// <param name="value">The <see cref="AIPromptToolbarItem" /> rounded value.</param>
        public AIPromptToolbarItemBuilder Rounded(Rounded value)
        {
            container.Rounded = value;

            return this;
        }
    }
}
