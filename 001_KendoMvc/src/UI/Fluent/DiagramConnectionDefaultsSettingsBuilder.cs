/*
 * Sits at the top of the connection-defaults builders. Plain values are written straight into the
 * settings object. Each Action overload calls its delegate at once with a new nested builder over
 * one child object, so a whole tree of options is filled in place in a single expression. Several
 * options come in pairs that write different members: the StartCap and EndCap strings go to
 * StartCap and EndCap, while their Action forms fill StartCapSettings and EndCapSettings.
 * Editable(bool) sets only the Enabled flag, while Editable(Action) leaves that flag untouched.
 * Every method returns this builder for chaining.
 */
using System;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Sets the defaults of the diagram's connections.
    /// </summary>
    public class DiagramConnectionDefaultsSettingsBuilder<TShapeModel, TConnectionModel> : IHideObjectMembers
        where TShapeModel : class
        where TConnectionModel : class
    {
        /// <summary>
        /// The caller owns this object and no copy is taken, so changes show up at once and the
        /// last call for a property wins.
        /// </summary>
        private readonly DiagramConnectionDefaultsSettings<TShapeModel, TConnectionModel> container;

        public DiagramConnectionDefaultsSettingsBuilder(DiagramConnectionDefaultsSettings<TShapeModel, TConnectionModel> settings)
        {
            container = settings;
        }

        public DiagramConnectionDefaultsSettingsBuilder<TShapeModel, TConnectionModel> Type(string value)
        {
            container.Type = value;
            return this;
        }

        public DiagramConnectionDefaultsSettingsBuilder<TShapeModel, TConnectionModel> StartCap(string value)
        {
            // Only the StartCap string is written; StartCapSettings, filled by StartCap(Action),
            // is a separate member and is not cleared.
            container.StartCap = value;
            return this;
        }

        public DiagramConnectionDefaultsSettingsBuilder<TShapeModel, TConnectionModel> EndCap(string value)
        {
            container.EndCap = value;
            return this;
        }

        public DiagramConnectionDefaultsSettingsBuilder<TShapeModel, TConnectionModel> Editable(bool value)
        {
            // Only Editable.Enabled is set; tools, drag and the other edit settings stay as they
            // were.
            container.Editable.Enabled = value;
            return this;
        }

        public DiagramConnectionDefaultsSettingsBuilder<TShapeModel, TConnectionModel> Stroke(string color, double width)
        {
            // Color and width are always set together. For example, Stroke("red", 2) writes Color
            // = "red" and Width = 2, replacing both earlier values.
            container.Stroke.Color = color;
            container.Stroke.Width = width;
            return this;
        }
    
        public DiagramConnectionDefaultsSettingsBuilder<TShapeModel, TConnectionModel> Editable(Action<DiagramConnectionDefaultsEditableSettingsBuilder<TShapeModel, TConnectionModel>> configurator)
        {
            // Unlike Points(Action) in the editable builder, this does not set Enabled.
            // Editable(false) followed by Editable(cfg => ...) therefore keeps Enabled false.
            configurator(new DiagramConnectionDefaultsEditableSettingsBuilder<TShapeModel, TConnectionModel>(container.Editable));
            return this;
        }
    

        public DiagramConnectionDefaultsSettingsBuilder<TShapeModel, TConnectionModel> Accessibility(Action<DiagramConnectionDefaultsAccessibilitySettingsBuilder<TShapeModel, TConnectionModel>> configurator)
        {
            configurator(new DiagramConnectionDefaultsAccessibilitySettingsBuilder<TShapeModel, TConnectionModel>(container.Accessibility));
            return this;
        }

        public DiagramConnectionDefaultsSettingsBuilder<TShapeModel, TConnectionModel> StartCap(Action<DiagramConnectionDefaultsStartCapSettingsBuilder<TShapeModel, TConnectionModel>> configurator)
        {
            // This fills StartCapSettings in place; the StartCap string set by StartCap(string) is
            // left alone.
            configurator(new DiagramConnectionDefaultsStartCapSettingsBuilder<TShapeModel, TConnectionModel>(container.StartCapSettings));
            return this;
        }

        public DiagramConnectionDefaultsSettingsBuilder<TShapeModel, TConnectionModel> Content(Action<DiagramConnectionDefaultsContentSettingsBuilder<TShapeModel, TConnectionModel>> configurator)
        {
            configurator(new DiagramConnectionDefaultsContentSettingsBuilder<TShapeModel, TConnectionModel>(container.Content));
            return this;
        }
    

        public DiagramConnectionDefaultsSettingsBuilder<TShapeModel, TConnectionModel> Hover(Action<DiagramConnectionDefaultsHoverSettingsBuilder<TShapeModel, TConnectionModel>> configurator)
        {
            configurator(new DiagramConnectionDefaultsHoverSettingsBuilder<TShapeModel, TConnectionModel>(container.Hover));
            return this;
        }

        public DiagramConnectionDefaultsSettingsBuilder<TShapeModel, TConnectionModel> EndCap(Action<DiagramConnectionDefaultsEndCapSettingsBuilder<TShapeModel, TConnectionModel>> configurator)
        {
            // This fills EndCapSettings, the object that
            // DiagramConnectionDefaultsEndCapSettingsBuilder edits; the EndCap string set by
            // EndCap(string) is left alone.
            configurator(new DiagramConnectionDefaultsEndCapSettingsBuilder<TShapeModel, TConnectionModel>(container.EndCapSettings));
            return this;
        }

        public DiagramConnectionDefaultsSettingsBuilder<TShapeModel, TConnectionModel> Selection(Action<DiagramConnectionDefaultsSelectionSettingsBuilder<TShapeModel, TConnectionModel>> configurator)
        {
            // Selection reaches only the handles. The builder created here wraps
            // container.Selection and keeps nothing itself.
            configurator(new DiagramConnectionDefaultsSelectionSettingsBuilder<TShapeModel, TConnectionModel>(container.Selection));
            return this;
        }
    }
}
