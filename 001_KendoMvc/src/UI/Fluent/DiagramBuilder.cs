/*
 * Configures a Diagram whose shapes and connections are typed by the two model parameters. Each
 * method either writes an option onto the component or runs a callback with a builder over one of
 * its settings objects, then returns the builder for chaining. Shapes and connections can come
 * from two Ajax data sources, from in-memory lists through BindTo, or from factories that add
 * items one by one. Editable and Selectable each have a bool overload and a callback overload, and
 * the two overloads write to different properties.
 */
using System;
using System.Collections.Generic;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Sets the options of the Diagram.
    /// </summary>
    public class DiagramBuilder<TShapeModel, TConnectionModel> : WidgetBuilderBase<Diagram<TShapeModel, TConnectionModel>, DiagramBuilder<TShapeModel, TConnectionModel>>, IHideObjectMembers
        where TShapeModel : class
        where TConnectionModel : class
    {
        public DiagramBuilder(Diagram<TShapeModel, TConnectionModel> component) : base(component)
        {
        }

        /// <summary>
        /// Configures the Ajax data source of the shapes; its model is made from the shape type.
        /// </summary>
        public DiagramBuilder<TShapeModel, TConnectionModel> DataSource(Action<DiagramShapeDataSourceBuilder<TShapeModel>> configurator)
        {
            // The shape model is replaced only when it is not already a
            // DiagramShapeModelDescriptor. A second DataSource call therefore keeps the
            // descriptor, and any field settings made on it, instead of rebuilding it from
            // TShapeModel.
            if (!(Component.DataSource.Schema.Model is DiagramShapeModelDescriptor))
            {
                Component.DataSource.Schema.Model = new DiagramShapeModelDescriptor(typeof(TShapeModel));
            }
            // The view context and URL generator are passed along so the data source builder can
            // build its action URLs.
            configurator(new DiagramShapeDataSourceBuilder<TShapeModel>(Component.DataSource, Component.ViewContext, Component.UrlGenerator));
            return this;
        }

        /// <summary>
        /// Configures the Ajax data source of the connections; its model is made from the connection type.
        /// </summary>
        public DiagramBuilder<TShapeModel, TConnectionModel> ConnectionsDataSource(Action<DiagramConnectionDataSourceBuilder<TConnectionModel>> configurator)
        {
            // This follows the same rule as DataSource, but for connections: the descriptor is
            // built from TConnectionModel once and then reused by later calls.
            if (!(Component.ConnectionsDataSource.Schema.Model is DiagramConnectionModelDescriptor))
            {
                Component.ConnectionsDataSource.Schema.Model = new DiagramConnectionModelDescriptor(typeof(TConnectionModel));
            }
            configurator(new DiagramConnectionDataSourceBuilder<TConnectionModel>(Component.ConnectionsDataSource, Component.ViewContext, Component.UrlGenerator));
            return this;
        }

        public DiagramBuilder<TShapeModel, TConnectionModel> BindTo(IEnumerable<TShapeModel> shapes, IEnumerable<TConnectionModel> connections = null)
        {
            // Shapes are always assigned, so passing null clears earlier shape data. Connections
            // change only when a non-null list is given, so BindTo(shapes) leaves data set by an
            // earlier call in place.
            Component.DataSource.Data = shapes;
            if (connections != null)
            {
                Component.ConnectionsDataSource.Data = connections;
            }
            return this;
        }

        public DiagramBuilder<TShapeModel, TConnectionModel> Shapes(Action<DiagramShapeFactory<TShapeModel, TConnectionModel>> configurator)
        {
            // Shapes and Connections hand the component's own collections to the factories, so
            // each call adds to what earlier calls put there.
            configurator(new DiagramShapeFactory<TShapeModel, TConnectionModel>(Component.Shapes));
            return this;
        }

        public DiagramBuilder<TShapeModel, TConnectionModel> Connections(Action<DiagramConnectionFactory<TShapeModel, TConnectionModel>> configurator)
        {
            configurator(new DiagramConnectionFactory<TShapeModel, TConnectionModel>(Component.Connections));
            return this;
        }

        public DiagramBuilder<TShapeModel, TConnectionModel> ShapeDefaults(Action<DiagramShapeDefaultsSettingsBuilder<TShapeModel, TConnectionModel>> configurator)
        {
            configurator(new DiagramShapeDefaultsSettingsBuilder<TShapeModel, TConnectionModel>(Component.ShapeDefaults));
            return this;
        }

        public DiagramBuilder<TShapeModel, TConnectionModel> ConnectionDefaults(Action<DiagramConnectionDefaultsSettingsBuilder<TShapeModel, TConnectionModel>> configurator)
        {
            configurator(new DiagramConnectionDefaultsSettingsBuilder<TShapeModel, TConnectionModel>(Component.ConnectionDefaults));
            return this;
        }

        public DiagramBuilder<TShapeModel, TConnectionModel> AutoBind(bool value)
        {
            Component.AutoBind = value;
            return this;
        }

        /// <summary>
        /// This sets the Editable flag, while the callback overload below fills EditableSettings.
        /// Both can be used, and each keeps its own value.
        /// </summary>
        public DiagramBuilder<TShapeModel, TConnectionModel> Editable(bool value)
        {
            Component.Editable = value;
            return this;
        }

        /// <summary>
        /// The editing options: resizing, rotating and the tools of the toolbar.
        /// </summary>
        public DiagramBuilder<TShapeModel, TConnectionModel> Editable(Action<DiagramEditableSettingsBuilder<TShapeModel, TConnectionModel>> configurator)
        {
            configurator(new DiagramEditableSettingsBuilder<TShapeModel, TConnectionModel>(Component.EditableSettings));
            return this;
        }

        public DiagramBuilder<TShapeModel, TConnectionModel> Pannable(bool value)
        {
            Component.Pannable = value;
            return this;
        }

        /// <summary>
        /// As with Editable, the bool sets Selectable and the callback overload fills
        /// SelectableSettings.
        /// </summary>
        public DiagramBuilder<TShapeModel, TConnectionModel> Selectable(bool value)
        {
            Component.Selectable = value;
            return this;
        }

        /// <summary>
        /// The selection options: key, multiple selection and the fill of the selection rectangle.
        /// </summary>
        public DiagramBuilder<TShapeModel, TConnectionModel> Selectable(Action<DiagramSelectableSettingsBuilder<TShapeModel, TConnectionModel>> configurator)
        {
            configurator(new DiagramSelectableSettingsBuilder<TShapeModel, TConnectionModel>(Component.SelectableSettings));
            return this;
        }

        public DiagramBuilder<TShapeModel, TConnectionModel> Tooltip(Action<DiagramTooltipSettingsBuilder<TShapeModel, TConnectionModel>> configurator)
        {
            configurator(new DiagramTooltipSettingsBuilder<TShapeModel, TConnectionModel>(Component.Tooltip));
            return this;
        }

        public DiagramBuilder<TShapeModel, TConnectionModel> Accessibility(Action<DiagramAccessibilitySettingsBuilder<TShapeModel, TConnectionModel>> configurator)
        {
            configurator(new DiagramAccessibilitySettingsBuilder<TShapeModel, TConnectionModel>(Component.Accessibility));
            return this;
        }

        public DiagramBuilder<TShapeModel, TConnectionModel> Navigatable(Action<DiagramNavigatableSettingsBuilder<TShapeModel, TConnectionModel>> configurator)
        {
            configurator(new DiagramNavigatableSettingsBuilder<TShapeModel, TConnectionModel>(Component.Navigatable));
            return this;
        }

        /// <summary>
        /// The layout type, e.g. "tree", "force" or "layered".
        /// </summary>
        public DiagramBuilder<TShapeModel, TConnectionModel> Layout(string type)
        {
            // The type is stored as a plain string and is not checked here against the named
            // layout types.
            Component.LayoutType = type;
            return this;
        }

        public DiagramBuilder<TShapeModel, TConnectionModel> Theme(string value)
        {
            Component.Theme = value;
            return this;
        }

        /// <summary>
        /// Zoom, ZoomMin and ZoomMax are stored as given, with no check that Zoom lies between the
        /// minimum and the maximum.
        /// </summary>
        public DiagramBuilder<TShapeModel, TConnectionModel> Zoom(double value)
        {
            Component.Zoom = value;
            return this;
        }

        public DiagramBuilder<TShapeModel, TConnectionModel> ZoomMin(double value)
        {
            Component.ZoomMin = value;
            return this;
        }

        public DiagramBuilder<TShapeModel, TConnectionModel> ZoomMax(double value)
        {
            Component.ZoomMax = value;
            return this;
        }
    }
}
