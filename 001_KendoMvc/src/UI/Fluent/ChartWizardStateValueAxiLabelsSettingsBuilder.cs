/*
 * Fills the value-axis label settings passed at construction through three string setters and a
 * Rotation setter, each writing one property and returning the builder for chaining.
 */
using System;

namespace Kendo.Mvc.UI.Fluent
{
    public class ChartWizardStateValueAxiLabelsSettingsBuilder<T> : IHideObjectMembers where T : class
    {
        private readonly ChartWizardStateValueAxiLabelsSettings container;

        public ChartWizardStateValueAxiLabelsSettingsBuilder(ChartWizardStateValueAxiLabelsSettings settings)
        {
            container = settings;
        }

        public ChartWizardStateValueAxiLabelsSettingsBuilder<T> Color(string value)
        {
            container.Color = value;
            return this;
        }

        public ChartWizardStateValueAxiLabelsSettingsBuilder<T> Font(string value)
        {
            container.Font = value;
            return this;
        }

        /// <summary>
        /// The format string is stored as given; no check is made on it here.
        /// </summary>
        public ChartWizardStateValueAxiLabelsSettingsBuilder<T> Format(string value)
        {
            container.Format = value;
            return this;
        }

        /// <summary>
        /// Rotation takes object, so any value, numeric or not, is stored as is without conversion.
        /// </summary>
        public ChartWizardStateValueAxiLabelsSettingsBuilder<T> Rotation(object value)
        {
            container.Rotation = value;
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
