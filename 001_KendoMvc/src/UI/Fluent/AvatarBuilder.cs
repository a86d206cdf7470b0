/*
 * Configures an avatar component through chained calls, each writing one property onto the
 * component passed to the constructor; the same component also goes to the widget builder base.
 * Most properties are plain values. Icon settings come from a delegate that runs at once with a
 * child builder over the component's IconSettings object.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;
    using System.Collections.Generic;
	using System.IO;

	public class AvatarBuilder : WidgetBuilderBase<Avatar, AvatarBuilder>
    {
        private readonly Avatar container;

        public AvatarBuilder(Avatar component) : base(component)
        {
            container = component;
        }

        public AvatarBuilder Alt(string value)
        {
            container.Alt = value;

            return this;
        }

        /// <summary>
        /// Border takes a bool, a switch rather than a border settings object.
        /// </summary>
        public AvatarBuilder Border(bool value)
        {
            container.Border = value;

            return this;
        }

        public AvatarBuilder ClassName(string value)
        {
            container.ClassName = value;

            return this;
        }

        /// <summary>
        /// Render the specified icon.
        /// </summary>
        /// <param name="icon">The name of the icon.</param>
        public AvatarBuilder Icon(string icon)
        {
            // Sets only the Icon name; this overload does not touch IconSettings.
            container.Icon = icon;

            return this;
        }
        
        /// <param name="configurator">A builder for the settings.</param>
        public AvatarBuilder Icon(Action<AvatarIconSettingsBuilder> configurator)
        {
            // Fills IconSettings rather than the Icon string set by the other overload; the
            // delegate runs before this method returns.
            configurator(new AvatarIconSettingsBuilder(container.IconSettings));

            return this;
        }

        public AvatarBuilder Image(string value)
        {
            container.Image = value;

            return this;
        }

        public AvatarBuilder Text(string value)
        {
            container.Text = value;

            return this;
        }

        public AvatarBuilder Style(IDictionary<string, object> value)
        {
            container.Style = value;

            return this;
        }

        public AvatarBuilder FillMode(AvatarFillMode value)
        {
            container.FillMode = value;

            return this;
        }

        public AvatarBuilder Rounded(Rounded? value)
        {
            // Rounded, Size and ThemeColor take nullable values, so null may be passed and is
            // handed to the component as null.
            container.Rounded = value;

            return this;
        }

        public AvatarBuilder Size(ComponentSize? value)
        {
            container.Size = value;

            return this;
        }

        public AvatarBuilder ThemeColor(AvatarThemeColor? value)
        {
            container.ThemeColor = value;

            return this;
        }

        public AvatarBuilder Type(AvatarType value)
        {
            container.Type = value;

            return this;
        }
    }
}
