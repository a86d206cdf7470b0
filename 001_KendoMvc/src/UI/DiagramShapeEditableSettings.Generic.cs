namespace Kendo.Mvc.UI
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Configures the EditableSettings
    /// </summary>
    public class DiagramShapeEditableSettings<TShapeModel, TConnectionModel> where TShapeModel : class where TConnectionModel : class
    {
        /// <summary>
        /// Serializes this instance to a dictionary of settings.
        /// </summary>
        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        #region Properties

        /// <summary>
        /// If set to `false`, disables component authoring
        /// (shapes/connections manipulations).
        /// By default enabled.
        /// </summary>
        public Boolean? Connect { get; set; }

        /// <summary>
        /// If set to `false`, disables component editing.
        /// By default enabled.
        /// </summary>
        public Boolean? Enabled { get; set; }

        /// <summary>
        /// Gets or sets the diagram on which the setting is applied.
        /// </summary>
        /// <value>The Diagram.</value>
        public Diagram<TShapeModel, TConnectionModel> Diagram { get; set; }

        #endregion

        #region Tools

        /// <summary>
        /// Configures the toolbar tools.
        /// </summary>
        public List<DiagramShapeEditableSettingsTool<TShapeModel, TConnectionModel>> Tools { get; set; } = new List<DiagramShapeEditableSettingsTool<TShapeModel, TConnectionModel>>();

        #endregion

        #region Serialization

        protected virtual Dictionary<string, object> SerializeSettings()
        {
            Dictionary<string, object> settings = new Dictionary<string, object>();

            // Connect is nullable, so an explicit false is still written, and an unset value
            // leaves the key out.
            if (Connect.HasValue)
            {
                settings["connect"] = Connect;
            }

            // The projection is deferred: Any serializes only the first tool, and every later
            // enumeration of the stored sequence serializes all tools again.
            var tools = Tools.Select(i => i.Serialize());
            // An empty Tools list writes no "tools" key.
            if (tools.Any())
            {
                    settings["tools"] = tools;
                }

            return settings;
        }

        #endregion
    }
}
