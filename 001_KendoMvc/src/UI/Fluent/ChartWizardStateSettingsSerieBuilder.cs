/*
 * Configures one ChartWizardStateSettingsSerie; each setter writes one property and returns the
 * builder. Field with an expression derives Title and Format from model metadata, then from the
 * field name if Title is still empty. The Stack overloads either set the StackValue string or work
 * on the nested Stack object.
 */
using Kendo.Mvc.Extensions;
using System;
using System.Linq.Expressions;
using Microsoft.AspNetCore.Mvc.ModelBinding;
using Microsoft.AspNetCore.Mvc.ViewFeatures;
using Kendo.Mvc.Infrastructure;
using Kendo.Mvc.Resources;

namespace Kendo.Mvc.UI.Fluent
{
    public class ChartWizardStateSettingsSerieBuilder<T> : IHideObjectMembers where T : class
    {
        private readonly ChartWizardStateSettingsSerie container;

        public ChartWizardStateSettingsSerieBuilder(ChartWizardStateSettingsSerie settings)
        {
            container = settings;
        }

        public ChartWizardStateSettingsSerieBuilder<T> Data(params object[] value)
        {
            container.Data = value;
            return this;
        }

        public ChartWizardStateSettingsSerieBuilder<T> CategoryField(string value)
        {
            container.CategoryField = value;
            return this;
        }

        public ChartWizardStateSettingsSerieBuilder<T> Name(string value)
        {
            container.Name = value;
            return this;
        }

        public ChartWizardStateSettingsSerieBuilder<T> Color(string value)
        {
            container.Color = value;
            return this;
        }

        /// <summary>
        /// The plain-type check throws for a non-bindable expression before any property changes;
        /// Field is then stored first, since both later steps read it.
        /// </summary>
        public ChartWizardStateSettingsSerieBuilder<T> Field<TValue>(Expression<Func<T, TValue>> expression)
        {
            if (typeof(T).IsPlainType() && !expression.IsBindable())
            {
                throw new InvalidOperationException(Exceptions.MemberExpressionRequired);
            }

            container.Field = expression.MemberWithoutInstance();

            if (typeof(T).IsPlainType())
            {
                // The provider comes from DI.Current and must be registered; the
                // ViewDataDictionary and empty ModelStateDictionary serve only to let
                // ModelExpressionProvider resolve metadata.
                var provider = DI.Current.Resolve<IModelMetadataProvider>();
                ModelMetadata metadata = new ModelExpressionProvider(provider).CreateModelExpression(new ViewDataDictionary<T>(provider, new ModelStateDictionary()), expression).Metadata;

                // These replace earlier values unconditionally, possibly with null.
                container.Title = metadata.DisplayName;
                container.Format = metadata.DisplayFormatString;
            }

            // Reached for any T; if AsTitle returns the field unchanged, Title is left empty
            // rather than set to the raw name.
            if (string.IsNullOrEmpty(container.Title))
            {
                var title = container.Field.AsTitle();

                if (title != container.Field)
                {
                    container.Title = title;
                }
            }

            return this;
        }

        /// <summary>
        /// Stores the raw field name only; Title and Format keep their previous values.
        /// </summary>
        public ChartWizardStateSettingsSerieBuilder<T> Field(string value)
        {
            container.Field = value;
            return this;
        }

        public ChartWizardStateSettingsSerieBuilder<T> Labels(Action<ChartWizardStateSerieLabelsSettingsBuilder<T>> configurator)
        {
            configurator.Invoke(new ChartWizardStateSerieLabelsSettingsBuilder<T>(container.Labels));
            return this;
        }

        /// <summary>
        /// Stores the name in StackValue only; Stack.Enabled is not touched.
        /// </summary>
        public ChartWizardStateSettingsSerieBuilder<T> Stack(string stack)
        {
            container.StackValue = stack;
            return this;
        }

        public ChartWizardStateSettingsSerieBuilder<T> Stack()
        {
            return Stack(true);
        }

        public ChartWizardStateSettingsSerieBuilder<T> Stack(bool enabled)
        {
            container.Stack.Enabled = enabled;
            return this;
        }

        /// <summary>
        /// Turns Stack.Enabled on before configuring, so a configurator that changes nothing still
        /// leaves stacking on.
        /// </summary>
        public ChartWizardStateSettingsSerieBuilder<T> Stack(Action<ChartWizardStateSerieStackSettingsBuilder<T>> configurator)
        {
            container.Stack.Enabled = true;
            configurator.Invoke(new ChartWizardStateSerieStackSettingsBuilder<T>(container.Stack));
            return this;
        }

        public ChartWizardStateSettingsSerieBuilder<T> Width(double value)
        {
            container.Width = value;
            return this;
        }

        public ChartWizardStateSettingsSerieBuilder<T> Type(ChartWizardSeriesType value)
        {
            container.Type = value;
            return this;
        }

        #region Hide object members
        /// <summary>
        /// Explicit interface implementation, visible only through IHideObjectMembers.
        /// </summary>
        Type IHideObjectMembers.GetType()
        {
            return GetType();
        }
        #endregion
    }
}
