namespace Kendo.Mvc.UI
{
    using Kendo.Mvc.Extensions;
    using System;
    using System.Linq.Expressions;

    /// <summary>
    /// Configures the settings of <see cref="DiagramShapeEditableSettings{TShapeModel, TConnectionModel}"/>.
    /// </summary>
    public class DiagramShapeEditableSettingsBuilder<TShapeModel, TConnectionModel> where TShapeModel : class where TConnectionModel : class
    {
        /// <summary>
        /// Creates a new instance of the <see cref="DiagramShapeEditableSettingsBuilder{TShapeModel, TConnectionModel}"/> class.
        /// </summary>
        /// <param name="settings">The settings.</param>
        public DiagramShapeEditableSettingsBuilder(DiagramShapeEditableSettings<TShapeModel, TConnectionModel> settings)
        {
            // Every setter below writes straight into this instance, so the caller's settings
            // object carries each change with no separate build step.
            Guard.IsNotNull(settings, nameof(settings));

            Settings = settings;
        }

        /// <summary>
        /// Sets the connect option.
        /// </summary>
        /// <param name="value">The connect option.</param>
        public DiagramShapeEditableSettingsBuilder<TShapeModel, TConnectionModel> Connect(bool value)
        {
            // Connect is nullable, so calling this with false still sends "connect": false, while
            // never calling it leaves the key out.
            Settings.Connect = value;

            return this;
        }

        /// <summary>
        /// Sets the enabled option.
        /// </summary>
        /// <param name="value">The enabled option.</param>
        public DiagramShapeEditableSettingsBuilder<TShapeModel, TConnectionModel> Enabled(bool value)
        {
            Settings.Enabled = value;

            return this;
        }

        /// <summary>
        /// Configures the settings
        /// </summary>
        /// <param name="configurator">A lambda for configuring the settings.</param>
        public DiagramShapeEditableSettingsBuilder<TShapeModel, TConnectionModel> Tools(Action<DiagramShapeEditableSettingsToolFactory<TShapeModel, TConnectionModel>> configurator)
        {
            Guard.IsNotNull(configurator, nameof(configurator));

            // The factory is handed the Tools list itself, not a copy, so the tools it configures
            // land directly in these settings.
            configurator(new DiagramShapeEditableSettingsToolFactory<TShapeModel, TConnectionModel>(Settings.Tools));

            return this;
        }

        /// <summary>
        /// Gets the settings.
        /// </summary>
        /// <value>The settings.</value>
        protected DiagramShapeEditableSettings<TShapeModel, TConnectionModel> Settings
        {
            get;
        }
    }
}
