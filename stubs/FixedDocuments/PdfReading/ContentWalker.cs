// Part of the stand-in for the PDF document-processing library that part 006 uses: walks a page's
// content stream through PdfPig's stream processor and records what it draws, in drawing order.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Telerik.Documents.Core.Fonts;
using Telerik.Documents.Primitives;
using Telerik.Windows.Documents.Core.Fonts.Glyphs;
using Telerik.Windows.Documents.Fixed.Model;
using Telerik.Windows.Documents.Fixed.Model.ColorSpaces;
using Telerik.Windows.Documents.Fixed.Model.Graphics;
using Telerik.Windows.Documents.Fixed.Model.Resources;
using Telerik.Windows.Documents.Fixed.Utilities.Rendering;
using UglyToad.PdfPig;
using UglyToad.PdfPig.Content;
using UglyToad.PdfPig.Core;
using UglyToad.PdfPig.Filters;
using UglyToad.PdfPig.Geometry;
using UglyToad.PdfPig.Graphics;
using UglyToad.PdfPig.Graphics.Colors;
using UglyToad.PdfPig.Graphics.Core;
using UglyToad.PdfPig.Graphics.Operations;
using UglyToad.PdfPig.Parser;
using UglyToad.PdfPig.PdfFonts;
using UglyToad.PdfPig.Tokenization.Scanner;
using UglyToad.PdfPig.Tokens;
using UglyToad.PdfPig.XObjects;
using Point = Telerik.Documents.Primitives.Point;
using Shapes = Telerik.Windows.Documents.Core.Shapes;

namespace FixedDocuments.PdfReading
{
    internal sealed class ContentWalker : BaseStreamProcessor<PageContent>
    {
        private static readonly Matrix TextFlip = new Matrix(1, 0, 0, -1, 0, 0);
        private static readonly Matrix ImageFlip = new Matrix(1, 0, 0, -1, 0, 1);

        private readonly List<ContentItem> items = new List<ContentItem>();
        private readonly Stack<IReadOnlyList<GeometryBase>> clipStack = new Stack<IReadOnlyList<GeometryBase>>();
        private readonly Dictionary<IFont, FontProperties> fonts = new Dictionary<IFont, FontProperties>();
        private IReadOnlyList<GeometryBase> clips = Array.Empty<GeometryBase>();

        private PathGeometry path = new PathGeometry();
        private PathFigure figure;
        private Point current;
        private int rectangles;
        private bool clipPending;

        private object textRun;
        private StringBuilder text;

        public ContentWalker(int pageNumber, IResourceStore resourceStore, IPdfTokenScanner pdfScanner, IPageContentParser pageContentParser, ILookupFilterProvider filterProvider, CropBox cropBox, UserSpaceUnit userSpaceUnit, PageRotationDegrees rotation, TransformationMatrix initialMatrix, ParsingOptions parsingOptions)
            : base(pageNumber, resourceStore, pdfScanner, pageContentParser, filterProvider, cropBox, userSpaceUnit, rotation, initialMatrix, parsingOptions)
        {
        }

        public override PageContent Process(int pageNumberCurrent, IReadOnlyList<IGraphicsStateOperation> operations)
        {
            ProcessOperations(operations);
            FlushText();
            return new PageContent(items);
        }

        private static Matrix ToMatrix(TransformationMatrix m) => new Matrix(m.A, m.B, m.C, m.D, m.E, m.F);

        private void Add(Matrix? local, Action<IFixedContentRenderer> draw)
        {
            items.Add(new ContentItem { Transform = ToMatrix(CurrentTransformationMatrix), Local = local, Clips = clips, Draw = draw });
        }

        public override void PushState()
        {
            base.PushState();
            clipStack.Push(clips);
        }

        public override void PopState()
        {
            base.PopState();
            if (clipStack.Count > 0)
            {
                clips = clipStack.Pop();
            }
        }

        // Paths, in user space.
        public override void BeginSubpath()
        {
            figure = null;
        }

        public override void MoveTo(double x, double y)
        {
            current = new Point(x, y);
            figure = new PathFigure { StartPoint = current };
            path.Figures.Add(figure);
        }

        private PathFigure Figure()
        {
            if (figure == null)
            {
                MoveTo(current.X, current.Y);
            }

            return figure;
        }

        public override void LineTo(double x, double y)
        {
            var segment = new LineSegment { Point = new Point(x, y) };
            Figure().Segments.Add(segment);
            current = segment.Point;
        }

        // "v": the current point is the first control point.
        public override void BezierCurveTo(double x2, double y2, double x3, double y3)
        {
            BezierCurveTo(current.X, current.Y, x2, y2, x3, y3);
        }

        public override void BezierCurveTo(double x1, double y1, double x2, double y2, double x3, double y3)
        {
            var segment = new BezierSegment { Point1 = new(x1, y1), Point2 = new(x2, y2), Point3 = new(x3, y3) };
            Figure().Segments.Add(segment);
            current = segment.Point3;
        }

        public override void Rectangle(double x, double y, double width, double height)
        {
            MoveTo(x, y);
            LineTo(x + width, y);
            LineTo(x + width, y + height);
            LineTo(x, y + height);
            ClosePath();
            rectangles++;
        }

        public override void ClosePath()
        {
            if (figure != null)
            {
                figure.IsClosed = true;
                current = figure.StartPoint;
                figure = null;
            }
        }

        public override PdfPoint? CloseSubpath()
        {
            var start = figure?.StartPoint;
            ClosePath();
            return start is Point p ? new PdfPoint(p.X, p.Y) : null;
        }

        public override void StrokePath(bool close)
        {
            Paint(close, fill: false, stroke: true);
        }

        public override void FillPath(FillingRule fillingRule, bool close)
        {
            // The filling rule is dropped here and in FillStrokePath, so even-odd and nonzero
            // fills come out alike, whereas the library's PathGeometry carries a FillRule.
            Paint(close, fill: true, stroke: false);
        }

        public override void FillStrokePath(FillingRule fillingRule, bool close)
        {
            Paint(close, fill: true, stroke: true);
        }

        public override void EndPath()
        {
            EndCurrentPath();
        }

        public override void ModifyClippingIntersect(FillingRule clippingRule)
        {
            // The clipping rule is ignored as well, so an even-odd clip ("W*") clips like a
            // nonzero one.
            clipPending = true;
        }

        protected override void ClipToRectangle(PdfRectangle rectangle, FillingRule clippingRule)
        {
            AddClip(new RectangleGeometry(new Rect(rectangle.Left, rectangle.Bottom, rectangle.Width, rectangle.Height)), CurrentTransformationMatrix);
        }

        private void Paint(bool close, bool fill, bool stroke)
        {
            if (close)
            {
                ClosePath();
            }

            if (path.Figures.Count > 0)
            {
                FlushText();
                var geometry = AsGeometry(path, rectangles);
                var properties = Properties(GetCurrentState(), fill, stroke);
                Add(null, r => r.RenderGeometry(new GeometryRenderingContext(geometry, properties)));
            }

            EndCurrentPath();
        }

        /// <summary>
        /// A path drawn by one "re" and nothing else is a rectangle.
        /// </summary>
        private static GeometryBase AsGeometry(PathGeometry geometry, int rectangles)
        {
            if (rectangles == 1 && geometry.Figures.Count == 1)
            {
                var bounds = geometry.Bounds;
                return new RectangleGeometry(bounds);
            }

            return geometry;
        }

        private void EndCurrentPath()
        {
            if (clipPending && path.Figures.Count > 0)
            {
                AddClip(AsGeometry(path, rectangles), CurrentTransformationMatrix);
            }

            path = new PathGeometry();
            figure = null;
            rectangles = 0;
            clipPending = false;
        }

        /// <summary>
        /// Adds a clipping path, moved into PDF page space; the state gets a new list, so content
        /// before and after the change is told apart.
        /// </summary>
        private void AddClip(GeometryBase geometry, TransformationMatrix matrix)
        {
            GeometryBase clip;
            if (geometry is RectangleGeometry rect && matrix.B == 0 && matrix.C == 0)
            {
                var r = matrix.Transform(new PdfRectangle(rect.Rect.X, rect.Rect.Y, rect.Rect.X + rect.Rect.Width, rect.Rect.Y + rect.Rect.Height));
                clip = new RectangleGeometry(new Rect(Math.Min(r.Left, r.Right), Math.Min(r.Bottom, r.Top), Math.Abs(r.Width), Math.Abs(r.Height)));
            }
            else
            {
                var source = geometry as PathGeometry ?? ToPath((RectangleGeometry)geometry);
                var moved = new PathGeometry();
                foreach (var f in source.Figures)
                {
                    var copy = new PathFigure { StartPoint = Move(matrix, f.StartPoint), IsClosed = f.IsClosed };
                    copy.Segments.AddRange(f.Segments.Select(s => s switch
                    {
                        LineSegment l => new LineSegment { Point = Move(matrix, l.Point) },
                        BezierSegment b => (PathSegment)new BezierSegment { Point1 = Move(matrix, b.Point1), Point2 = Move(matrix, b.Point2), Point3 = Move(matrix, b.Point3) },
                        _ => s,
                    }));
                    moved.Figures.Add(copy);
                }

                clip = moved;
            }

            clips = clips.Append(clip).ToList();
        }

        private static PathGeometry ToPath(RectangleGeometry rect)
        {
            var r = rect.Rect;
            var figure = new PathFigure { StartPoint = new(r.X, r.Y), IsClosed = true };
            figure.Segments.Add(new LineSegment { Point = new(r.X + r.Width, r.Y) });
            figure.Segments.Add(new LineSegment { Point = new(r.X + r.Width, r.Y + r.Height) });
            figure.Segments.Add(new LineSegment { Point = new(r.X, r.Y + r.Height) });
            var path = new PathGeometry();
            path.Figures.Add(figure);
            return path;
        }

        private static Point Move(TransformationMatrix matrix, Point point)
        {
            var (x, y) = matrix.Transform(point.X, point.Y);
            return new Point(x, y);
        }

        private static GeometryPropertiesOwner Properties(CurrentGraphicsState state, bool fill, bool stroke)
        {
            // The state's dash pattern and miter limit are not carried over, so dashed strokes
            // come out solid, whereas the library's geometry properties also hold a dash array, a
            // dash offset and a miter limit.
            return new GeometryPropertiesOwner
            {
                IsFilled = fill,
                IsStroked = stroke,
                Fill = Color(state.CurrentNonStrokingColor, state.AlphaConstantNonStroking),
                Stroke = Color(state.CurrentStrokingColor, state.AlphaConstantStroking),
                StrokeThickness = state.LineWidth,
                StrokeLineCap = state.CapStyle == LineCapStyle.Round ? LineCap.Round : state.CapStyle == LineCapStyle.ProjectingSquare ? LineCap.Square : LineCap.Flat,
                StrokeLineJoin = state.JoinStyle == LineJoinStyle.Round ? LineJoin.Round : state.JoinStyle == LineJoinStyle.Bevel ? LineJoin.Bevel : LineJoin.Miter,
            };
        }

        /// <summary>
        /// Every colour that has an RGB form is handed over as RGB; a pattern has none. A colour
        /// never set is the initial black.
        /// </summary>
        private static ColorBase Color(IColor color, double alpha)
        {
            color ??= GrayColor.Black;
            if (color.ColorSpace == ColorSpace.Pattern)
            {
                return new ColorBase();
            }

            var (r, g, b) = color.ToRGBValues();
            return new RgbColor(alpha, ToByte(r), ToByte(g), ToByte(b));
        }

        private static byte ToByte(double value) => (byte)Math.Round(Math.Clamp(value, 0, 1) * 255);

        // Text: glyphs of fonts with outlines are drawn as outlines, the rest as text runs.
        public override void RenderGlyph(IFont font, CurrentGraphicsState currentState, double fontSize, double pointSize, int code, string unicode, long currentOffset, in TransformationMatrix renderingMatrix, in TransformationMatrix textMatrix, in TransformationMatrix transformationMatrix, CharacterBoundingBox characterBoundingBox)
        {
            var mode = currentState.FontState.TextRenderingMode;
            bool fill = mode is TextRenderingMode.Fill or TextRenderingMode.FillThenStroke or TextRenderingMode.FillClip or TextRenderingMode.FillThenStrokeClip;
            bool stroke = mode is TextRenderingMode.Stroke or TextRenderingMode.FillThenStroke or TextRenderingMode.StrokeClip or TextRenderingMode.FillThenStrokeClip;
            if (!fill && !stroke)
            {
                return;
            }

            var properties = Properties(currentState, fill, stroke);
            if (font.TryGetNormalisedPath(code, out var subpaths))
            {
                FlushText();
                var outlines = ToOutlines(subpaths);
                if (outlines.Count > 0)
                {
                    var toUserSpace = ToMatrix(renderingMatrix.Multiply(textMatrix));
                    Add(null, r => r.RenderGlyph(new GlyphRenderingContext(outlines, toUserSpace, properties)));
                }

                return;
            }

            // Glyphs join the run before them while font, size, matrices, line and paint stay the
            // same and nothing else was drawn in between.
            var run = (font, renderingMatrix, transformationMatrix, TextMatrices.TextLineMatrix, mode, Key(properties.Fill), Key(properties.Stroke), items.Count);
            if (!run.Equals(textRun))
            {
                // Text space with the size taken out, turned so that y points down.
                var sized = renderingMatrix;
                var unsized = fontSize == 0 ? sized : TransformationMatrix.FromValues(sized.A / fontSize, sized.B / fontSize, sized.C / fontSize, sized.D / fontSize, sized.E, sized.F);
                var local = ToMatrix(textMatrix) * ToMatrix(unsized) * TextFlip;
                text = new StringBuilder();
                var fontProperties = FontPropertiesOf(font);
                var runText = text;
                Add(local, r => r.RenderText(new TextRenderingContext(runText.ToString(), fontSize, fontProperties, properties)));
                textRun = run with { Item8 = items.Count };
            }

            text.Append(unicode);
        }

        private static string Key(ColorBase color) => color is RgbColor c ? $"{c.R},{c.G},{c.B},{c.A}" : null;

        private void FlushText()
        {
            textRun = null;
            text = null;
        }

        private static GlyphOutlinesCollection ToOutlines(IReadOnlyList<PdfSubpath> subpaths)
        {
            var outlines = new GlyphOutlinesCollection();
            foreach (var subpath in subpaths)
            {
                Shapes.PathFigure figure = null;
                foreach (var command in subpath.Commands)
                {
                    switch (command)
                    {
                        case PdfSubpath.Move move:
                            figure = new Shapes.PathFigure { StartPoint = new(move.Location.X, move.Location.Y) };
                            outlines.Add(figure);
                            break;
                        case PdfSubpath.Line line when figure != null:
                            figure.Segments.Add(new Shapes.LineSegment { Point = new(line.To.X, line.To.Y) });
                            break;
                        case PdfSubpath.CubicBezierCurve cubic when figure != null:
                            figure.Segments.Add(new Shapes.BezierSegment { Point1 = new(cubic.FirstControlPoint.X, cubic.FirstControlPoint.Y), Point2 = new(cubic.SecondControlPoint.X, cubic.SecondControlPoint.Y), Point3 = new(cubic.EndPoint.X, cubic.EndPoint.Y) });
                            break;
                        case PdfSubpath.QuadraticBezierCurve quadratic when figure != null:
                            figure.Segments.Add(new Shapes.QuadraticBezierSegment { Point1 = new(quadratic.ControlPoint.X, quadratic.ControlPoint.Y), Point2 = new(quadratic.EndPoint.X, quadratic.EndPoint.Y) });
                            break;
                        case PdfSubpath.Close when figure != null:
                            figure.IsClosed = true;
                            break;
                    }
                }
            }

            return outlines;
        }

        private static readonly (string Word, int Weight)[] WeightWords =
        {
            ("Thin", 100), ("Hairline", 100), ("ExtraLight", 200), ("UltraLight", 200), ("Light", 300), ("Medium", 500),
            ("SemiBold", 600), ("DemiBold", 600), ("ExtraBold", 800), ("UltraBold", 800), ("Black", 900), ("Heavy", 900), ("Bold", 700),
        };

        /// <summary>
        /// Family, weight and style from the font's name (e.g. "ABCDEF+Helvetica-BoldOblique":
        /// family Helvetica, weight 700, oblique) and from its descriptor.
        /// </summary>
        private FontProperties FontPropertiesOf(IFont font)
        {
            if (fonts.TryGetValue(font, out var known))
            {
                return known;
            }

            string name = font.Name?.Data ?? font.Details?.Name ?? string.Empty;
            if (name.Length > 7 && name[6] == '+')
            {
                name = name.Substring(7);
            }

            int cut = name.IndexOfAny(new[] { '-', ',' });
            string family = cut > 0 ? name.Substring(0, cut) : name;
            string style = cut > 0 ? name.Substring(cut + 1) : string.Empty;

            int weight = font.Details != null && font.Details.Weight > 0 ? font.Details.Weight : 400;
            var word = WeightWords.FirstOrDefault(w => style.Contains(w.Word, StringComparison.OrdinalIgnoreCase));
            if (word.Word != null)
            {
                weight = word.Weight;
            }
            else if (font.Details?.IsBold == true && weight < 700)
            {
                weight = 700;
            }

            var fontStyle = style.Contains("Oblique", StringComparison.OrdinalIgnoreCase) ? FontStyle.Oblique
                : style.Contains("Italic", StringComparison.OrdinalIgnoreCase) || font.Details?.IsItalic == true ? FontStyle.Italic
                : FontStyle.Normal;

            return fonts[font] = new FontProperties(family, fontStyle, new FontWeight(weight));
        }

        // Images: drawn in the unit square of the current matrix, first row at the top.
        protected override void RenderXObjectImage(XObjectContentRecord xObjectContentRecord)
        {
            AddImage(XObjectFactory.ReadImage(xObjectContentRecord, PdfScanner, FilterProvider, ResourceStore));
        }

        protected override void RenderInlineImage(InlineImage inlineImage)
        {
            AddImage(inlineImage);
        }

        private void AddImage(IPdfImage image)
        {
            FlushText();
            var source = new ImageSource(image.TryGetPng(out var png) ? png : image.RawBytes.ToArray());
            Add(ImageFlip, r => r.RenderImage(new ImageRenderingContext(source, 1, 1)));
        }

        public override void BeginMarkedContent(NameToken name, NameToken propertyDictionaryName, DictionaryToken properties)
        {
        }

        public override void EndMarkedContent()
        {
        }

        // Shadings are not drawn by this stand-in.
        public override void PaintShading(NameToken shadingName)
        {
        }
    }
}
