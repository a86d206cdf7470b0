/*
 * Sets how the property grid toolbar handles overflow, writing enum and numeric values into the
 * PropertyGridToolbarOverflowSettings object created by the toolbar settings builder. Each method
 * replaces one property and returns the builder.
 */
using Microsoft.AspNetCore.Mvc.Rendering;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI.Fluent
{
    public class PropertyGridToolbarOverflowSettingsBuilder<T> : IHideObjectMembers where T : class
    {
        /// <summary>
        /// The toolbar settings' own Overflow object, changed in place.
        /// </summary>
        private readonly PropertyGridToolbarOverflowSettings container;

        public PropertyGridToolbarOverflowSettingsBuilder(PropertyGridToolbarOverflowSettings settings)
        {
            container = settings;
        }

        public PropertyGridToolbarOverflowSettingsBuilder<T> Mode(ToolBarOverflowMode value)
        {
            container.Mode = value;

            return this;
        }

        public PropertyGridToolbarOverflowSettingsBuilder<T> ScrollButtons(ScrollButtonsType value)
        {
            container.ScrollButtons = value;

            return this;
        }

        public PropertyGridToolbarOverflowSettingsBuilder<T> ScrollButtonsPosition(ScrollButtonsPositionType value)
        {
            container.ScrollButtonsPosition = value;

            return this;
        }

        /// <summary>
        /// Stored as given; zero or negative values are not rejected here.
        /// </summary>
        public PropertyGridToolbarOverflowSettingsBuilder<T> ScrollDistance(double value)
        {
            container.ScrollDistance = value;

            return this;
        }
    }
}
