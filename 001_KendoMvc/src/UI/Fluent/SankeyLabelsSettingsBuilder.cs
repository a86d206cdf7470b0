using System;
using Kendo.Mvc;
using Kendo.Mvc.Infrastructure;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.UI;
using Kendo.Mvc.UI.Fluent;

namespace Kendo.Mvc.UI.Fluent
{
    ///<summary>
    /// Fluent interface for configuring the Sankey labels settings.
    ///</summary>
    public class SankeyLabelsSettingsBuilder: IHideObjectMembers
    {
        /// <summary>
        /// Holds the caller's settings object by reference; all setters mutate it directly.
        /// </summary>
        private readonly SankeyLabelsSettings container;

        /// <summary>
        /// No null check; a null settings object fails only when a method first uses it.
        /// </summary>
        public SankeyLabelsSettingsBuilder(SankeyLabelsSettings settings)
        {
            container = settings;
        }
        #region Methods

        /// <summary>
        /// Sets the align property
        /// </summary>
        public SankeyLabelsSettingsBuilder Align(string value)
        {
            // Align takes free text while Position takes an enum, so the alignment string is not
            // checked here.
            container.Align = value;
            return this;
        }

        /// <summary>
        /// Border, Margin, Offset, Padding and Stroke each wrap the existing sub-object, so calling
        /// one twice merges into the same object.
        /// </summary>
        public SankeyLabelsSettingsBuilder Border(Action<SankeyLabelsBorderSettingsBuilder> configurator)
        {
            // A null configurator throws when invoked, before anything is returned.
            configurator(new SankeyLabelsBorderSettingsBuilder(container.Border));
            return this;
        }

        /// <summary>
        /// Sets the color of the labels.<br/><br/>
        /// <strong>Accepted values:</strong> any valid CSS color string, including HEX and RGB
        /// </summary>
        public SankeyLabelsSettingsBuilder Color(string value)
        {
            container.Color = value;
            return this;
        }

        /// <summary>
        /// Sets the font of the labels.
        /// </summary>
        public SankeyLabelsSettingsBuilder Font(string value)
        {
            container.Font = value;
            return this;
        }

        public SankeyLabelsSettingsBuilder Margin(Action<SankeyLabelsMarginSettingsBuilder> configurator)
        {
            configurator(new SankeyLabelsMarginSettingsBuilder(container.Margin));
            return this;
        }

        public SankeyLabelsSettingsBuilder Offset(Action<SankeyLabelsOffsetSettingsBuilder> configurator)
        {
            configurator(new SankeyLabelsOffsetSettingsBuilder(container.Offset));
            return this;
        }

        public SankeyLabelsSettingsBuilder Padding(Action<SankeyLabelsPaddingSettingsBuilder> configurator)
        {
            configurator(new SankeyLabelsPaddingSettingsBuilder(container.Padding));
            return this;
        }

        public SankeyLabelsSettingsBuilder Stroke(Action<SankeyLabelsStrokeSettingsBuilder> configurator)
        {
            configurator(new SankeyLabelsStrokeSettingsBuilder(container.Stroke));
            return this;
        }

        /// <summary>
        /// Sets whether the labels are visible.
        /// </summary>
        public SankeyLabelsSettingsBuilder Visible(bool value)
        {
            container.Visible = value;
            return this;
        }

        /// <summary>
        /// Sets the position of the labels.
        /// </summary>
        public SankeyLabelsSettingsBuilder Position(LabelPosition value)
        {
            container.Position = value;
            return this;
        }
        #endregion
    }
}
