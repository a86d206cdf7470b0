/*
 * Configures one DialogAction by writing into it directly and returning this builder. The click
 * action and the icon each have two overloads, and the pairs treat earlier values differently. The
 * Action overloads fill separate fields of one descriptor, while Icon(configurator) clears the
 * plain Icon string.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;

    /// <summary>
    /// Sets one action button of a Dialog.
    /// </summary>
    public class DialogActionBuilder : IHideObjectMembers
    {
        private readonly DialogAction container;

        public DialogActionBuilder(DialogAction action)
        {
            container = action;
        }

        public DialogActionBuilder Text(string value)
        {
            container.Text = value;
            return this;
        }

        /// <summary>
        /// Both Action overloads write into the existing container.Action rather than creating a
        /// new one, so HandlerName and TemplateDelegate can both end up set if both are called.
        /// </summary>
        public DialogActionBuilder Action(string handler)
        {
            container.Action.HandlerName = handler;
            return this;
        }

        public DialogActionBuilder Action(Func<object, object> handler)
        {
            container.Action.TemplateDelegate = handler;
            return this;
        }

        public DialogActionBuilder Primary(bool value)
        {
            container.Primary = value;
            return this;
        }

        public DialogActionBuilder CssClass(string value)
        {
            container.CssClass = value;
            return this;
        }

        public DialogActionBuilder Icon(string value)
        {
            container.Icon = value;
            return this;
        }

        /// <summary>
        /// Clearing Icon first means the configurator's IconSettings take the place of any icon
        /// name set earlier. Calling Icon(string) afterwards sets the name again without clearing
        /// IconSettings.
        /// </summary>
        public DialogActionBuilder Icon(Action<DialogActionIconSettingsBuilder> configurator)
        {
            container.Icon = null;
            configurator(new DialogActionIconSettingsBuilder(container.IconSettings));
            return this;
        }

        public DialogActionBuilder IconClass(string value)
        {
            container.IconClass = value;
            return this;
        }

        public DialogActionBuilder Size(ComponentSize value)
        {
            container.Size = value;
            return this;
        }

        public DialogActionBuilder Rounded(Rounded value)
        {
            container.Rounded = value;
            return this;
        }

        public DialogActionBuilder FillMode(ButtonFillMode value)
        {
            container.FillMode = value;
            return this;
        }

        public DialogActionBuilder ThemeColor(ThemeColor value)
        {
            container.ThemeColor = value;
            return this;
        }
    }
}
