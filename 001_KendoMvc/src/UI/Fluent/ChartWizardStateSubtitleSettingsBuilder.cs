/*
 * Writes color, font and text straight into the subtitle settings object given at construction,
 * with no copying or checks. Each call returns the builder so calls chain, and a later call
 * overwrites the same property.
 */
using System;

namespace Kendo.Mvc.UI.Fluent
{
    public class ChartWizardStateSubtitleSettingsBuilder<T> : IHideObjectMembers where T : class
    {
        private readonly ChartWizardStateSubtitleSettings container;

        public ChartWizardStateSubtitleSettingsBuilder(ChartWizardStateSubtitleSettings settings)
        {
            container = settings;
        }

        public ChartWizardStateSubtitleSettingsBuilder<T> Color(string value)
        {
            container.Color = value;
            return this;
        }

        /// <summary>
        /// Font is stored as a plain string with no parsing.
        /// </summary>
        public ChartWizardStateSubtitleSettingsBuilder<T> Font(string value)
        {
            container.Font = value;
            return this;
        }

        public ChartWizardStateSubtitleSettingsBuilder<T> Text(string value)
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
