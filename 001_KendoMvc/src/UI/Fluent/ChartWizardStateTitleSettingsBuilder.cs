/*
 * Color, Font and Text each assign one string on the wrapped ChartWizardStateTitleSettings and
 * return the builder; null values are stored as given.
 */
using System;

namespace Kendo.Mvc.UI.Fluent
{
    public class ChartWizardStateTitleSettingsBuilder<T> : IHideObjectMembers where T : class
    {
        private readonly ChartWizardStateTitleSettings container;

        public ChartWizardStateTitleSettingsBuilder(ChartWizardStateTitleSettings settings)
        {
            container = settings;
        }

        public ChartWizardStateTitleSettingsBuilder<T> Color(string value)
        {
            container.Color = value;
            return this;
        }

        public ChartWizardStateTitleSettingsBuilder<T> Font(string value)
        {
            container.Font = value;
            return this;
        }

        /// <summary>
        /// Text is stored unchanged, and calling it again replaces the earlier text.
        /// </summary>
        public ChartWizardStateTitleSettingsBuilder<T> Text(string value)
        {
            container.Text = value;
            return this;
        }

        #region Hide object members
        Type IHideObjectMembers.GetType()
        {
            return GetType();
        }
        #endregion
    }
}
