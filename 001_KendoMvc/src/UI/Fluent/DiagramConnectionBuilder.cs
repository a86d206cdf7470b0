using System;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Sets the options of a diagram connection.
    /// </summary>
    public class DiagramConnectionBuilder<TShapeModel, TConnectionModel> : IHideObjectMembers
        where TShapeModel : class
        where TConnectionModel : class
    {
        private readonly DiagramConnection container;

        public DiagramConnectionBuilder(DiagramConnection connection)
        {
            container = connection;
        }

        /// <summary>
        /// The id of the shape the connection starts from.
        /// </summary>
        public DiagramConnectionBuilder<TShapeModel, TConnectionModel> From(string shapeId)
        {
            container.From = shapeId;
            return this;
        }

        /// <summary>
        /// The id of the shape the connection ends at.
        /// </summary>
        public DiagramConnectionBuilder<TShapeModel, TConnectionModel> To(string shapeId)
        {
            container.To = shapeId;
            return this;
        }

        public DiagramConnectionBuilder<TShapeModel, TConnectionModel> FromConnector(string value)
        {
            container.FromConnector = value;
            return this;
        }

        public DiagramConnectionBuilder<TShapeModel, TConnectionModel> ToConnector(string value)
        {
            container.ToConnector = value;
            return this;
        }

        /// <summary>
        /// The route type: "polyline" or "cascading".
        /// </summary>
        public DiagramConnectionBuilder<TShapeModel, TConnectionModel> Type(string value)
        {
            container.Type = value;
            return this;
        }

        public DiagramConnectionBuilder<TShapeModel, TConnectionModel> Content(string text)
        {
            container.ContentText = text;
            return this;
        }

        /// <summary>
        /// The cap at the start: "none", "ArrowStart" or "FilledCircle".
        /// </summary>
        public DiagramConnectionBuilder<TShapeModel, TConnectionModel> StartCap(string value)
        {
            container.StartCap = value;
            return this;
        }

        /// <summary>
        /// The cap at the end: "none", "ArrowEnd" or "FilledCircle".
        /// </summary>
        public DiagramConnectionBuilder<TShapeModel, TConnectionModel> EndCap(string value)
        {
            container.EndCap = value;
            return this;
        }

        public DiagramConnectionBuilder<TShapeModel, TConnectionModel> Points(Action<DiagramConnectionPointFactory<TShapeModel, TConnectionModel>> configurator)
        {
            configurator(new DiagramConnectionPointFactory<TShapeModel, TConnectionModel>(container.Points));
            return this;
        }
    
        /// <summary>
        /// The connection's editing options: drag, remove, edit tools and editable points.
        /// </summary>
        public DiagramConnectionBuilder<TShapeModel, TConnectionModel> Editable(Action<DiagramConnectionEditableSettingsBuilder<TShapeModel, TConnectionModel>> configurator)
        {
            var settings = new DiagramConnectionEditableSettings<TShapeModel, TConnectionModel>();
            configurator(new DiagramConnectionEditableSettingsBuilder<TShapeModel, TConnectionModel>(settings));
            container.Editable = settings.Serialize();
            return this;
        }
    

        /// <summary>
        /// The cap at the connection's end as an object (type, fill, stroke, anchor ...).
        /// </summary>
        public DiagramConnectionBuilder<TShapeModel, TConnectionModel> EndCap(Action<DiagramConnectionEndCapSettingsBuilder<TShapeModel, TConnectionModel>> configurator)
        {
            var settings = new DiagramConnectionEndCapSettings<TShapeModel, TConnectionModel>();
            configurator(new DiagramConnectionEndCapSettingsBuilder<TShapeModel, TConnectionModel>(settings));
            container.EndCapSettings = settings.Serialize();
            return this;
        }

        public DiagramConnectionBuilder<TShapeModel, TConnectionModel> Accessibility(Action<DiagramConnectionAccessibilitySettingsBuilder<TShapeModel, TConnectionModel>> configurator)
        {
            var settings = new DiagramConnectionAccessibilitySettings<TShapeModel, TConnectionModel>();
            configurator(new DiagramConnectionAccessibilitySettingsBuilder<TShapeModel, TConnectionModel>(settings));
            container.Accessibility = settings.Serialize();
            return this;
        }
    

        public DiagramConnectionBuilder<TShapeModel, TConnectionModel> Hover(Action<DiagramConnectionHoverSettingsBuilder<TShapeModel, TConnectionModel>> configurator)
        {
            var settings = new DiagramConnectionHoverSettings<TShapeModel, TConnectionModel>();
            configurator(new DiagramConnectionHoverSettingsBuilder<TShapeModel, TConnectionModel>(settings));
            container.Hover = settings.Serialize();
            return this;
        }
    

        /// <summary>
        /// The connection's content as an object: font, template, background, position, border, padding.
        /// </summary>
        public DiagramConnectionBuilder<TShapeModel, TConnectionModel> Content(Action<DiagramConnectionContentSettingsBuilder<TShapeModel, TConnectionModel>> configurator)
        {
            var settings = new DiagramConnectionContentSettings<TShapeModel, TConnectionModel>();
            configurator(new DiagramConnectionContentSettingsBuilder<TShapeModel, TConnectionModel>(settings));
            container.ContentSettings = settings.Serialize();
            return this;
        }
    }
}
