using System.Linq;
using System.ComponentModel;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Fluent wrapper over a ButtonGroupItemBadgeIconSettings instance: each call writes straight
    /// into that instance and returns this, so Name and Variant can be chained in any order, and a
    /// repeated call overwrites the earlier value.
    /// </summary>
    public  class ButtonGroupItemBadgeIconSettingsBuilder
    {
        public ButtonGroupItemBadgeIconSettingsBuilder(ButtonGroupItemBadgeIconSettings container)
        {
            // The builder stores the reference it is given rather than a copy, so edits made
            // through it are the caller's own settings object; a null container throws only when
            // Name or Variant is first called.
            Container = container;
        }

        protected ButtonGroupItemBadgeIconSettings Container
        {
            get;
            // Private setter keeps the target fixed for the builder's lifetime, so subclasses can
            // read it but not redirect it.
            private set;
        }

        /// <summary>
        /// The name of the icon. Icon names can be extracted from the Telerik WebFonts or the Telerik SVG icons.
        /// </summary>
        public ButtonGroupItemBadgeIconSettingsBuilder Name(string value) {
            // The value is stored unchecked; null or empty names pass through as given.
            Container.Name = value;
            return this;
        }

        /// <summary>
        /// Defines the variant of the icon.
        /// </summary>
        public ButtonGroupItemBadgeIconSettingsBuilder Variant(IconVariant value) {
            Container.Variant = value;
            return this;
        }
    }


    /// <summary>
    /// Same contract as the badge builder, applied to the group item's own icon.
    /// </summary>
    public  class ButtonGroupItemIconSettingsBuilder
    {
        public ButtonGroupItemIconSettingsBuilder(ButtonGroupItemIconSettings container)
        {
            Container = container;
        }

        protected ButtonGroupItemIconSettings Container
        {
            get;
            private set;
        }

        /// <summary>
        /// The name of the icon. Icon names can be extracted from the Telerik WebFonts or the Telerik SVG icons.
        /// </summary>
        public ButtonGroupItemIconSettingsBuilder Name(string value) {
            Container.Name = value;
            return this;
        }

        /// <summary>
        /// Defines the variant of the icon.
        /// </summary>
        public ButtonGroupItemIconSettingsBuilder Variant(IconVariant value) {
            Container.Variant = value;
            return this;
        }
    }


    /// <summary>
    /// Same chaining contract, targeting a button's badge icon.
    /// </summary>
    public  class ButtonBadgeIconSettingsBuilder
    {
        public ButtonBadgeIconSettingsBuilder(ButtonBadgeIconSettings container)
        {
            Container = container;
        }

        protected ButtonBadgeIconSettings Container
        {
            get;
            private set;
        }

        /// <summary>
        /// The name of the icon. Icon names can be extracted from the Telerik WebFonts or the Telerik SVG icons.
        /// </summary>
        public ButtonBadgeIconSettingsBuilder Name(string value) {
            Container.Name = value;
            return this;
        }

        /// <summary>
        /// Defines the variant of the icon.
        /// </summary>
        public ButtonBadgeIconSettingsBuilder Variant(IconVariant value) {
            Container.Variant = value;
            return this;
        }
    }


    /// <summary>
    /// Same chaining contract, targeting the button's main icon.
    /// </summary>
    public  class ButtonIconSettingsBuilder
    {
        public ButtonIconSettingsBuilder(ButtonIconSettings container)
        {
            Container = container;
        }

        protected ButtonIconSettings Container
        {
            get;
            private set;
        }

        /// <summary>
        /// The name of the icon. Icon names can be extracted from the Telerik WebFonts or the Telerik SVG icons.
        /// </summary>
        public ButtonIconSettingsBuilder Name(string value) {
            Container.Name = value;
            return this;
        }

        /// <summary>
        /// Defines the variant of the icon.
        /// </summary>
        public ButtonIconSettingsBuilder Variant(IconVariant value) {
            Container.Variant = value;
            return this;
        }
    }
}
