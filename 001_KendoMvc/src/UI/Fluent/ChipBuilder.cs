/*
 * Configures a Chip component with chained calls that each write one property on the wrapped
 * component and return the same builder. Icons can be set in two ways. A string overload sets the
 * plain Icon or RemoveIcon value. A delegate overload hands the caller a settings builder over the
 * component's IconSettings or RemoveIconSettings object, so the delegate edits that object. Events
 * passes the caller's delegate a ChipEventBuilder over the component's Events dictionary.
 */
using System;

namespace Kendo.Mvc.UI.Fluent
{
    public class ChipBuilder : WidgetBuilderBase<Chip, ChipBuilder>
    {
        /// <summary>
        /// Holds the same instance passed to the base constructor, typed as Chip so its properties
        /// can be set.
        /// </summary>
        private readonly Chip container;

        public ChipBuilder(Chip component)
            : base(component)
        {
            container = component;
        }

        public ChipBuilder Icon(string icon)
        {
            container.Icon = icon;

            return this;
        }

        public ChipBuilder Icon(Action<ChipIconSettingsBuilder> configurator)
        {
            // The delegate runs at once against a builder over container.IconSettings. The string
            // Icon property is left as it was.
            configurator(new ChipIconSettingsBuilder(container.IconSettings));
            return this;
        }
        public ChipBuilder IconClass(string value)
        {
            container.IconClass = value;

            return this;
        }

        public ChipBuilder AvatarClass(string value)
        {
            container.AvatarClass = value;

            return this;
        }

        public ChipBuilder RemoveIcon(string removeIcon)
        {
            container.RemoveIcon = removeIcon;

            return this;
        }

        public ChipBuilder RemoveIcon(Action<ChipRemoveIconSettingsBuilder> configurator)
        {
            // Like the delegate Icon overload, this edits only RemoveIconSettings and leaves
            // RemoveIcon unchanged.
            configurator(new ChipRemoveIconSettingsBuilder(container.RemoveIconSettings));
            return this;
        }

        public ChipBuilder RemoveIconClass(string value)
        {
            container.RemoveIconClass = value;

            return this;
        }

        public ChipBuilder Label(string value) 
        {
            container.Label = value;
    
            return this;
        }

        public ChipBuilder Removable(bool value) 
        {
            container.Removable = value;
    
            return this;
        }

        public ChipBuilder Selectable(bool value) 
        {
            container.Selectable = value;
    
            return this;
        }

        public ChipBuilder Selected(bool value) 
        {
            container.Selected = value;
    
            return this;
        }

        public ChipBuilder Enabled(bool value) 
        {
            container.Enabled = value;
    
            return this;
        }

        public ChipBuilder Size(ComponentSize value) 
        {
            container.Size = value;
    
            return this;
        }

        public ChipBuilder Rounded(Rounded value) 
        {
            container.Rounded = value;
    
            return this;
        }

        public ChipBuilder FillMode(ChipFillMode value) 
        {
            container.FillMode = value;
    
            return this;
        }

        public ChipBuilder ThemeColor(ChipThemeColor value) 
        {
            container.ThemeColor = value;
    
            return this;
        }

        public ChipBuilder Events(Action<ChipEventBuilder> configurator)
        {
            // Events is read from the base class's Component, which is the same chip held in
            // container.
            configurator(new ChipEventBuilder(Component.Events));

            return this;
        }
    }
}
