#pragma warning disable 1591
namespace Kendo.Mvc.UI
{
    using Kendo.Mvc.Infrastructure;
    using Kendo.Mvc.Extensions;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Linq.Expressions;
    using System.IO;
    using Kendo.Mvc.Resources;

    using Microsoft.AspNetCore.Html;
    using System.Text.Encodings.Web;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Http;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    using Microsoft.Extensions.DependencyInjection;
    using Microsoft.AspNetCore.Routing;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.Extensions.Caching.Memory;

    /// <summary>
    /// Settings for the cap drawn at the end of a connection. Fill and stroke can each be given as
    /// a plain string or as a nested object. Anchor and radius are also serialized here.
    /// </summary>
    public  class DiagramConnectionEndCapSettings<TShapeModel, TConnectionModel> where TShapeModel : class where TConnectionModel : class
    {
        /// <summary>
        /// Internal, so only code in this assembly can set it. When HasValue() reports a value,
        /// this string becomes "fill" and anything set on the Fill object is ignored.
        /// </summary>
        internal string FillValue
        {
            get;set;
        }

        /// <summary>
        /// Same rule as FillValue: when this string reports a value, it becomes "stroke" and the
        /// Stroke object is not serialized at all.
        /// </summary>
        internal string StrokeValue
        {
            get;set;
        }

        public string Type
        {
            get;set;
        }

        public string Path
        {
            get;set;
        }

        public double? Radius
        {
            get;set;
        }

        public Diagram<TShapeModel, TConnectionModel> Diagram
        {
            get;set;
        }

        /// <summary>
        /// Trace: FillValue and StrokeValue unset, Fill.Serialize() empty, Stroke.Color = "red",
        /// Radius = 4 gives {"stroke": {"color": "red"}, "radius": 4}. There is no "fill" key,
        /// because the empty fill dictionary is skipped.
        /// </summary>
        protected virtual Dictionary<string, object> SerializeSettings()
        {
            var settings = new Dictionary<string, object>();

            // The string form is checked first, so the nested Fill object is only consulted when
            // no string was given.
            if (FillValue.HasValue())
            {
                settings["fill"] = FillValue;
            }
            else
            {
                var fillDictionary = Fill.Serialize();
                // The Any() check keeps an untouched Fill object from producing "fill": {}.
                if (fillDictionary.Any())
                {
                    settings["fill"] = fillDictionary;
                }
            }

            if (StrokeValue.HasValue())
            {
                settings["stroke"] = StrokeValue;
            }
            else
            {
                // The nested stroke dictionary is built only on this branch. A StrokeValue string
                // therefore hides every property set on Stroke.
                var strokeDictionary = Stroke.Serialize();
                if (strokeDictionary.Any())
                {
                    settings["stroke"] = strokeDictionary;
                }
            }

            if (Type.HasValue())
            {
                settings["type"] = Type;
            }

            if (Path.HasValue())
            {
                settings["path"] = Path;
            }

            // Anchor has no string alternative. It is written only as the nested dictionary, and
            // only when that dictionary has entries.
            var anchorDictionary = Anchor.Serialize();
            if (anchorDictionary.Any())
            {
                 settings["anchor"] = anchorDictionary;
            }

            // This tests the nullable, not the number itself, so a radius of 0 is still written as
            // "radius": 0.
            if (Radius.HasValue)
            {                
                 settings["radius"] = Radius;
            }

            return settings;
        }

        /// <summary>
        /// Get-only and created with the instance, so this is never null and SerializeSettings can
        /// call Serialize on it without a check. Callers configure it in place rather than
        /// replacing it.
        /// </summary>
        public DiagramConnectionEndCapFillSettings<TShapeModel, TConnectionModel> Fill { get; } = new DiagramConnectionEndCapFillSettings<TShapeModel, TConnectionModel>();

        public DiagramConnectionEndCapStrokeSettings<TShapeModel, TConnectionModel> Stroke { get; } = new DiagramConnectionEndCapStrokeSettings<TShapeModel, TConnectionModel>();

        public DiagramConnectionEndCapAnchorSettings<TShapeModel, TConnectionModel> Anchor { get; } = new DiagramConnectionEndCapAnchorSettings<TShapeModel, TConnectionModel>();

        /// <summary>
        /// Public entry point that delegates to the protected virtual step, so a subclass can
        /// change the output by overriding SerializeSettings.
        /// </summary>
        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }
    }

    /// <summary>
    /// Stroke options for the end cap: color, line cap, line join, dash type and width. Each one is
    /// written only when set.
    /// </summary>
    public  class DiagramConnectionEndCapStrokeSettings<TShapeModel, TConnectionModel> where TShapeModel : class where TConnectionModel : class
    {
        public string Color
        {
            get;set;
        }

        public DiagramStrokeLineCap? LineCap
        {
            get;set;
        }

        public DiagramStrokeLineJoin? LineJoin
        {
            get;set;
        }

        public DiagramDashType? DashType
        {
            get;set;
        }

        public double? Width
        {
            get;set;
        }

        public Diagram<TShapeModel, TConnectionModel> Diagram
        {
            get;set;
        }

        protected virtual Dictionary<string, object> SerializeSettings()
        {
            var settings = new Dictionary<string, object>();

            if (Color.HasValue())
            {
                settings["color"] = Color;
            }

            // The enum is not stored directly. The value kept is whatever the Serialize()
            // extension returns for it, and the same holds for lineJoin and dashType below.
            if (LineCap.HasValue)
            {
                settings["lineCap"] = LineCap.Serialize();
            }

            if (LineJoin.HasValue)
            {
                settings["lineJoin"] = LineJoin.Serialize();
            }

            if (DashType.HasValue)
            {
                settings["dashType"] = this.DashType.Serialize();
            }

            // The nullable check means a width of 0 is written. Only an unset width is omitted.
            if (Width.HasValue)
            {                
                 settings["width"] = Width;
            }

            return settings;
        }

        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }
    }

    /// <summary>
    /// Describes where a connection starts: a shape Id, a connector name and/or an X/Y point. Each
    /// part is optional.
    /// </summary>
    public  class DiagramConnectionFromSettings<TShapeModel, TConnectionModel> where TShapeModel : class where TConnectionModel : class
    {
        public object Id
        {
            get;set;
        }

        public string Connector
        {
            get;set;
        }

        public double? X
        {
            get;set;
        }

        public double? Y
        {
            get;set;
        }

        public Diagram<TShapeModel, TConnectionModel> Diagram
        {
            get;set;
        }

        /// <summary>
        /// Only the coordinates are produced here. Id and connector are added afterwards by
        /// Serialize.
        /// </summary>
        protected virtual Dictionary<string, object> SerializeSettings()
        {
            var settings = new Dictionary<string, object>();

            if (X.HasValue)
            {                
                 settings["x"] = X;
            }

            if (Y.HasValue)
            {                
                 settings["y"] = Y;
            }

            return settings;
        }

        public Dictionary<string, object> Serialize()
        {
            // The virtual step runs first and id and connector are added after it. An override of
            // SerializeSettings therefore cannot drop these two keys, and they overwrite any
            // same-named keys that the override produced.
            var settings = SerializeSettings();
            // Id is compared with null rather than tested with HasValue(), so any non-null object
            // is written, including 0 or an empty string. Example: Id = 5, Connector = "top", no
            // X/Y gives {"id": 5, "connector": "top"}.
            if (Id != null)
            {
                settings["id"] = Id;
            }

            if (Connector.HasValue())
            {
                settings["connector"] = Connector;
            }
    
            return settings;
        }
    }

    /// <summary>
    /// Hover appearance of a connection. The only thing serialized is the stroke branch, so with
    /// nothing set the result is an empty dictionary.
    /// </summary>
    public  class DiagramConnectionHoverSettings<TShapeModel, TConnectionModel> where TShapeModel : class where TConnectionModel : class
    {
        public Diagram<TShapeModel, TConnectionModel> Diagram
        {
            get;set;
        }

        protected virtual Dictionary<string, object> SerializeSettings()
        {
            var settings = new Dictionary<string, object>();

            // The stroke dictionary is embedded only when it has entries. This lets the hover
            // dictionary itself stay empty, which parents can then skip.
            var strokeDictionary = Stroke.Serialize();
            if (strokeDictionary.Any())
            {
                 settings["stroke"] = strokeDictionary;
            }

            return settings;
        }

        public DiagramConnectionHoverStrokeSettings<TShapeModel, TConnectionModel> Stroke { get; } = new DiagramConnectionHoverStrokeSettings<TShapeModel, TConnectionModel>();

        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }
    }

    /// <summary>
    /// Hover stroke options. Only the color is serialized.
    /// </summary>
    public  class DiagramConnectionHoverStrokeSettings<TShapeModel, TConnectionModel> where TShapeModel : class where TConnectionModel : class
    {
        public string Color
        {
            get;set;
        }

        public Diagram<TShapeModel, TConnectionModel> Diagram
        {
            get;set;
        }

        protected virtual Dictionary<string, object> SerializeSettings()
        {
            var settings = new Dictionary<string, object>();

            if (Color.HasValue())
            {
                settings["color"] = Color;
            }

            return settings;
        }

        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }
    }

    /// <summary>
    /// A single point given as optional X and Y. Each coordinate is written on its own, so X = 10
    /// with Y unset gives {"x": 10}.
    /// </summary>
    public  class DiagramConnectionPoint<TShapeModel, TConnectionModel> where TShapeModel : class where TConnectionModel : class
    {
        public double? X
        {
            get;set;
        }

        public double? Y
        {
            get;set;
        }

        public Diagram<TShapeModel, TConnectionModel> Diagram
        {
            get;set;
        }

        protected virtual Dictionary<string, object> SerializeSettings()
        {
            var settings = new Dictionary<string, object>();

            // The nullable check means a coordinate of 0 is kept, while an unset coordinate is
            // simply absent.
            if (X.HasValue)
            {                
                 settings["x"] = X;
            }

            if (Y.HasValue)
            {                
                 settings["y"] = Y;
            }

            return settings;
        }

        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }
    }

    /// <summary>
    /// Fill of the handles shown on a selected connection. It carries only a color.
    /// </summary>
    public  class DiagramConnectionSelectionHandlesFillSettings<TShapeModel, TConnectionModel> where TShapeModel : class where TConnectionModel : class
    {
        public string Color
        {
            get;set;
        }

        public Diagram<TShapeModel, TConnectionModel> Diagram
        {
            get;set;
        }

        protected virtual Dictionary<string, object> SerializeSettings()
        {
            var settings = new Dictionary<string, object>();

            if (Color.HasValue())
            {
                settings["color"] = Color;
            }

            return settings;
        }

        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }
    }

    /// <summary>
    /// Handles shown on a selected connection. Fill can be a string or an object, stroke is a
    /// nested object, and width and height are optional sizes.
    /// </summary>
    public  class DiagramConnectionSelectionHandlesSettings<TShapeModel, TConnectionModel> where TShapeModel : class where TConnectionModel : class
    {
        internal string FillValue
        {
            get;set;
        }

        public double? Width
        {
            get;set;
        }

        public double? Height
        {
            get;set;
        }

        public Diagram<TShapeModel, TConnectionModel> Diagram
        {
            get;set;
        }

        protected virtual Dictionary<string, object> SerializeSettings()
        {
            var settings = new Dictionary<string, object>();

            // When FillValue reports a value, it wins and the Fill object's color is never read.
            if (FillValue.HasValue())
            {
                settings["fill"] = FillValue;
            }
            else
            {
                var fillDictionary = Fill.Serialize();
                if (fillDictionary.Any())
                {
                    settings["fill"] = fillDictionary;
                }
            }

            // Stroke has no string form in this class, so it is always the nested dictionary,
            // added only when non-empty.
            var strokeDictionary = Stroke.Serialize();
            if (strokeDictionary.Any())
            {
                settings["stroke"] = strokeDictionary;
            }

            // Width and height are checked separately, so one can be written without the other.
            if (Width.HasValue)
            {                
                 settings["width"] = Width;
            }

            if (Height.HasValue)
            {                
                 settings["height"] = Height;
            }

            return settings;
        }

        /// <summary>
        /// Created once with the instance and never null. When FillValue is set, it is only
        /// consulted after that string is cleared.
        /// </summary>
        public DiagramConnectionSelectionHandlesFillSettings<TShapeModel, TConnectionModel> Fill { get; } = new DiagramConnectionSelectionHandlesFillSettings<TShapeModel, TConnectionModel>();

        public DiagramConnectionSelectionHandlesStrokeSettings<TShapeModel, TConnectionModel> Stroke { get; } = new DiagramConnectionSelectionHandlesStrokeSettings<TShapeModel, TConnectionModel>();

        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }
    }

    public  class DiagramConnectionSelectionHandlesStrokeSettings<TShapeModel, TConnectionModel> where TShapeModel : class where TConnectionModel : class
    {
        public string Color
        {
            get;set;
        }

        public Diagram<TShapeModel, TConnectionModel> Diagram
        {
            get;set;
        }

        protected virtual Dictionary<string, object> SerializeSettings()
        {
            var settings = new Dictionary<string, object>();

            if (Color.HasValue())
            {
                settings["color"] = Color;
            }

            return settings;
        }

        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }
    }

    /// <summary>
    /// Selection options for a connection. It only wraps the handles branch, so with nothing set
    /// anywhere below, Serialize returns an empty dictionary.
    /// </summary>
    public  class DiagramConnectionSelectionSettings<TShapeModel, TConnectionModel> where TShapeModel : class where TConnectionModel : class
    {
        public Diagram<TShapeModel, TConnectionModel> Diagram
        {
            get;set;
        }

        protected virtual Dictionary<string, object> SerializeSettings()
        {
            var settings = new Dictionary<string, object>();

            // An empty handles dictionary is dropped, which stops "handles": {} from appearing.
            var handlesDictionary = Handles.Serialize();
            if (handlesDictionary.Any())
            {
                 settings["handles"] = handlesDictionary;
            }

            return settings;
        }

        public DiagramConnectionSelectionHandlesSettings<TShapeModel, TConnectionModel> Handles { get; } = new DiagramConnectionSelectionHandlesSettings<TShapeModel, TConnectionModel>();

        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }
    }

    /// <summary>
    /// Anchor point of the start cap, as optional X and Y, each written only when set.
    /// </summary>
    public  class DiagramConnectionStartCapAnchorSettings<TShapeModel, TConnectionModel> where TShapeModel : class where TConnectionModel : class
    {
        public double? X
        {
            get;set;
        }

        public double? Y
        {
            get;set;
        }

        public Diagram<TShapeModel, TConnectionModel> Diagram
        {
            get;set;
        }

        protected virtual Dictionary<string, object> SerializeSettings()
        {
            var settings = new Dictionary<string, object>();

            if (X.HasValue)
            {                
                 settings["x"] = X;
            }

            if (Y.HasValue)
            {                
                 settings["y"] = Y;
            }

            return settings;
        }

        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }
    }

    /// <summary>
    /// Fill of the start cap. It carries only a color.
    /// </summary>
    public  class DiagramConnectionStartCapFillSettings<TShapeModel, TConnectionModel> where TShapeModel : class where TConnectionModel : class
    {
        public string Color
        {
            get;set;
        }

        public Diagram<TShapeModel, TConnectionModel> Diagram
        {
            get;set;
        }

        protected virtual Dictionary<string, object> SerializeSettings()
        {
            var settings = new Dictionary<string, object>();

            if (Color.HasValue())
            {
                settings["color"] = Color;
            }

            return settings;
        }

        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }
    }

    /// <summary>
    /// Settings for the cap at the start of a connection. The fill and stroke precedence rules
    /// match the end cap, but the anchor is attached in Serialize rather than in SerializeSettings.
    /// </summary>
    public  class DiagramConnectionStartCapSettings<TShapeModel, TConnectionModel> where TShapeModel : class where TConnectionModel : class
    {
        public Dictionary<string, object> Serialize()
        {
            // The virtual step runs first. The anchor is added afterwards, so an override of
            // SerializeSettings cannot remove it, and a non-empty anchor dictionary replaces any
            // "anchor" the override wrote.
            var settings = SerializeSettings();
            var anchorDictionary = Anchor.Serialize();
            // An anchor with no X or Y set serializes to an empty dictionary and is skipped here.
            if (anchorDictionary.Any())
            {
                 settings["anchor"] = anchorDictionary;
            }

            return settings;
        }
        /// <summary>
        /// Internal string form of the fill. When it reports a value, the Fill object is ignored.
        /// </summary>
        internal string FillValue
        {
            get;set;
        }

        /// <summary>
        /// Internal string form of the stroke. When it reports a value, the Stroke object is
        /// ignored.
        /// </summary>
        internal string StrokeValue
        {
            get;set;
        }

        public string Type
        {
            get;set;
        }

        public string Path
        {
            get;set;
        }

        public double? Radius
        {
            get;set;
        }

        public Diagram<TShapeModel, TConnectionModel> Diagram
        {
            get;set;
        }

        /// <summary>
        /// Produces every start-cap key except the anchor, in the same fill, stroke, type, path and
        /// radius order as the end cap.
        /// </summary>
        protected virtual Dictionary<string, object> SerializeSettings()
        {
            var settings = new Dictionary<string, object>();

            // The string form is checked before the nested Fill object, exactly as in the end cap.
            if (FillValue.HasValue())
            {
                settings["fill"] = FillValue;
            }
            else
            {
                var fillDictionary = Fill.Serialize();
                if (fillDictionary.Any())
                {
                    settings["fill"] = fillDictionary;
                }
            }

            if (StrokeValue.HasValue())
            {
                settings["stroke"] = StrokeValue;
            }
            else
            {
                // Reached only when StrokeValue is unset. The stroke options then come from the
                // nested start-cap stroke object.
                var strokeDictionary = Stroke.Serialize();
                if (strokeDictionary.Any())
                {
                    settings["stroke"] = strokeDictionary;
                }
            }

            if (Type.HasValue())
            {
                settings["type"] = Type;
            }

            if (Path.HasValue())
            {
                settings["path"] = Path;
            }

            // A radius of 0 is written, because only the nullable's presence is tested.
            if (Radius.HasValue)
            {                
                 settings["radius"] = Radius;
            }

            return settings;
        }

        /// <summary>
        /// Get-only and never null, so Serialize can call Anchor.Serialize() directly.
        /// </summary>
        public DiagramConnectionStartCapAnchorSettings<TShapeModel, TConnectionModel> Anchor { get; } = new DiagramConnectionStartCapAnchorSettings<TShapeModel, TConnectionModel>();

        public DiagramConnectionStartCapFillSettings<TShapeModel, TConnectionModel> Fill { get; } = new DiagramConnectionStartCapFillSettings<TShapeModel, TConnectionModel>();

        public DiagramConnectionStartCapStrokeSettings<TShapeModel, TConnectionModel> Stroke { get; } = new DiagramConnectionStartCapStrokeSettings<TShapeModel, TConnectionModel>();
    }

    /// <summary>
    /// Stroke of the start cap. It supports color, dash type and width, with no line cap or join.
    /// </summary>
    public  class DiagramConnectionStartCapStrokeSettings<TShapeModel, TConnectionModel> where TShapeModel : class where TConnectionModel : class
    {
        public string Color
        {
            get;set;
        }

        public DiagramDashType? DashType
        {
            get;set;
        }

        public double? Width
        {
            get;set;
        }

        public Diagram<TShapeModel, TConnectionModel> Diagram
        {
            get;set;
        }

        protected virtual Dictionary<string, object> SerializeSettings()
        {
            var settings = new Dictionary<string, object>();

            if (Color.HasValue())
            {
                settings["color"] = Color;
            }

            // Stores the result of the enum's Serialize() extension, not the enum value itself.
            if (DashType.HasValue)
            {
                settings["dashType"] = this.DashType.Serialize();
            }

            if (Width.HasValue)
            {                
                 settings["width"] = Width;
            }

            return settings;
        }

        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }
    }

    /// <summary>
    /// Main stroke of a connection. It supports color, width, line cap and line join, with no dash
    /// type.
    /// </summary>
    public  class DiagramConnectionStrokeSettings<TShapeModel, TConnectionModel> where TShapeModel : class where TConnectionModel : class
    {
        public string Color
        {
            get;set;
        }

        public double? Width
        {
            get;set;
        }

        public DiagramStrokeLineCap? LineCap
        {
            get;set;
        }

        public DiagramStrokeLineJoin? LineJoin
        {
            get;set;
        }

        public Diagram<TShapeModel, TConnectionModel> Diagram
        {
            get;set;
        }

        protected virtual Dictionary<string, object> SerializeSettings()
        {
            var settings = new Dictionary<string, object>();

            if (Color.HasValue())
            {
                settings["color"] = Color;
            }

            // Width is tested as a nullable, so 0 is written and only an unset width is omitted.
            if (Width.HasValue)
            {                
                 settings["width"] = Width;
            }

            // Line cap and line join go through the enum Serialize() extension before being
            // stored.
            if (LineCap.HasValue)
            {
                settings["lineCap"] = LineCap.Serialize();
            }

            if (LineJoin.HasValue)
            {
                settings["lineJoin"] = LineJoin.Serialize();
            }

            return settings;
        }

        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }
    }

    /// <summary>
    /// Describes where a connection ends. It has the same optional shape Id, connector name and X/Y
    /// point as the start endpoint.
    /// </summary>
    public  class DiagramConnectionToSettings<TShapeModel, TConnectionModel> where TShapeModel : class where TConnectionModel : class
    {
        public object Id
        {
            get;set;
        }

        public string Connector
        {
            get;set;
        }

        public double? X
        {
            get;set;
        }

        public double? Y
        {
            get;set;
        }

        public Diagram<TShapeModel, TConnectionModel> Diagram
        {
            get;set;
        }

        /// <summary>
        /// Only the coordinates are produced here. Id and connector are added by Serialize.
        /// </summary>
        protected virtual Dictionary<string, object> SerializeSettings()
        {
            var settings = new Dictionary<string, object>();

            if (X.HasValue)
            {                
                 settings["x"] = X;
            }

            if (Y.HasValue)
            {                
                 settings["y"] = Y;
            }

            return settings;
        }

        public Dictionary<string, object> Serialize()
        {
            // Id and connector are added after the virtual step, so they survive an override of
            // SerializeSettings and take precedence over its keys with the same names.
            var settings = SerializeSettings();
            // Any non-null Id is written, whatever its type or value.
            if (Id != null)
            {
                settings["id"] = Id;
            }

            if (Connector.HasValue())
            {
                settings["connector"] = Connector;
            }
    
            return settings;
        }
    }

    /// <summary>
    /// Drag options for diagram editing. Only the snap branch is serialized by this class.
    /// </summary>
    public  class DiagramEditableDragSettings<TShapeModel, TConnectionModel> where TShapeModel : class where TConnectionModel : class
    {
        public bool? Enabled
        {
            get;set;
        }

        public Diagram<TShapeModel, TConnectionModel> Diagram
        {
            get;set;
        }

        protected virtual Dictionary<string, object> SerializeSettings()
        {
            var settings = new Dictionary<string, object>();

            // Snap.Serialize() can only contain "size". If it is non-empty, "snap" becomes that
            // object and Snap.Enabled is not included. If it is empty but Enabled is set, "snap"
            // becomes the bare boolean. If neither is set, the key is absent.
            var snapDictionary = Snap.Serialize();
            if (snapDictionary.Any())
            {
                 settings["snap"] = snapDictionary;
            }
            else if (Snap.Enabled.HasValue)
            {
                // Example: Snap.Size unset and Snap.Enabled = false gives {"snap": false}. With
                // Snap.Size = 20 and Enabled = false, the result is {"snap": {"size": 20}}
                // instead.
                settings["snap"] = this.Snap.Enabled;
            }

            return settings;
        }

        /// <summary>
        /// Created with the instance and never null, so the parent can read Snap.Enabled and call
        /// Snap.Serialize() without checks.
        /// </summary>
        public DiagramEditableDragSnapSettings<TShapeModel, TConnectionModel> Snap { get; } = new DiagramEditableDragSnapSettings<TShapeModel, TConnectionModel>();

        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }
    }

    /// <summary>
    /// Snap options for dragging. Its own serialization writes only size. Enabled is read by the
    /// parent drag settings, which use it as the whole "snap" value when no size is set.
    /// </summary>
    public  class DiagramEditableDragSnapSettings<TShapeModel, TConnectionModel> where TShapeModel : class where TConnectionModel : class
    {
        public double? Size
        {
            get;set;
        }

        public bool? Enabled
        {
            get;set;
        }

        public Diagram<TShapeModel, TConnectionModel> Diagram
        {
            get;set;
        }

        protected virtual Dictionary<string, object> SerializeSettings()
        {
            var settings = new Dictionary<string, object>();

            // Size is tested as a nullable, so a size of 0 still produces a non-empty dictionary,
            // and that hides Enabled in the parent.
            if (Size.HasValue)
            {                
                 settings["size"] = Size;
            }

            return settings;
        }

        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }
    }

    /// <summary>
    /// Fill of the resize handles: color and opacity, each written only when set.
    /// </summary>
    public  class DiagramEditableResizeHandlesFillSettings<TShapeModel, TConnectionModel> where TShapeModel : class where TConnectionModel : class
    {
        public string Color
        {
            get;set;
        }

        public double? Opacity
        {
            get;set;
        }

        public Diagram<TShapeModel, TConnectionModel> Diagram
        {
            get;set;
        }

        protected virtual Dictionary<string, object> SerializeSettings()
        {
            var settings = new Dictionary<string, object>();

            if (Color.HasValue())
            {
                settings["color"] = Color;
            }

            // Opacity 0 is a set value and is written. Only an unset opacity is left out.
            if (Opacity.HasValue)
            {                
                 settings["opacity"] = Opacity;
            }

            return settings;
        }

        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }
    }

    /// <summary>
    /// Fill of the resize handles while hovered: color and opacity, each optional.
    /// </summary>
    public  class DiagramEditableResizeHandlesHoverFillSettings<TShapeModel, TConnectionModel> where TShapeModel : class where TConnectionModel : class
    {
        public string Color
        {
            get;set;
        }

        public double? Opacity
        {
            get;set;
        }

        public Diagram<TShapeModel, TConnectionModel> Diagram
        {
            get;set;
        }

        protected virtual Dictionary<string, object> SerializeSettings()
        {
            var settings = new Dictionary<string, object>();

            if (Color.HasValue())
            {
                settings["color"] = Color;
            }

            // As with the non-hover fill, an opacity of 0 is kept because only the nullable's
            // presence is checked.
            if (Opacity.HasValue)
            {                
                 settings["opacity"] = Opacity;
            }

            return settings;
        }

        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }
    }

    /// <summary>
    /// Hover appearance of the resize handles. The fill is a string or an object, and the stroke is
    /// a nested object.
    /// </summary>
    public  class DiagramEditableResizeHandlesHoverSettings<TShapeModel, TConnectionModel> where TShapeModel : class where TConnectionModel : class
    {
        internal string FillValue
        {
            get;set;
        }

        public Diagram<TShapeModel, TConnectionModel> Diagram
        {
            get;set;
        }

        protected virtual Dictionary<string, object> SerializeSettings()
        {
            var settings = new Dictionary<string, object>();

            // A FillValue that reports a value replaces the hover Fill object, even when that
            // object has a color or opacity set.
            if (FillValue.HasValue())
            {
                settings["fill"] = FillValue;
            }
            else
            {
                var fillDictionary = Fill.Serialize();
                if (fillDictionary.Any())
                {
                    settings["fill"] = fillDictionary;
                }
            }

            // Stroke has no string form here. It is embedded only when the nested dictionary has
            // entries.
            var strokeDictionary = Stroke.Serialize();
            if (strokeDictionary.Any())
            {
                settings["stroke"] = strokeDictionary;
            }

            return settings;
        }

        /// <summary>
        /// Get-only and never null. It is only serialized when FillValue is unset.
        /// </summary>
        public DiagramEditableResizeHandlesHoverFillSettings<TShapeModel, TConnectionModel> Fill { get; } = new DiagramEditableResizeHandlesHoverFillSettings<TShapeModel, TConnectionModel>();

        public DiagramEditableResizeHandlesHoverStrokeSettings<TShapeModel, TConnectionModel> Stroke { get; } = new DiagramEditableResizeHandlesHoverStrokeSettings<TShapeModel, TConnectionModel>();

        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }
    }

    /// <summary>
    /// Hover stroke of the resize handles: color, dash type and width, each written only when set.
    /// </summary>
    public  class DiagramEditableResizeHandlesHoverStrokeSettings<TShapeModel, TConnectionModel> where TShapeModel : class where TConnectionModel : class
    {
        public string Color
        {
            get;set;
        }

        public DiagramDashType? DashType
        {
            get;set;
        }

        public double? Width
        {
            get;set;
        }

        public Diagram<TShapeModel, TConnectionModel> Diagram
        {
            get;set;
        }

        protected virtual Dictionary<string, object> SerializeSettings()
        {
            var settings = new Dictionary<string, object>();

            if (Color.HasValue())
            {
                settings["color"] = Color;
            }

            if (DashType.HasValue)
            {
                // Stores the result of the DashType Serialize() extension rather than the enum
                // itself.
                settings["dashType"] = this.DashType.Serialize();
            }

            // A width of 0 is written. Only an unset width is omitted from the dictionary.
            if (Width.HasValue)
            {                
                 settings["width"] = Width;
            }

            return settings;
        }

        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }
    }
}
#pragma warning restore 1591
