using System;
using System.Collections.Generic;
using System.Linq;
using Telerik.Windows.Documents.Fixed.Model;
using Telerik.Windows.Documents.Fixed.Utilities.Rendering;
using Newtonsoft.Json;
namespace Telerik.Web.PDF
{
    public class FixedPage
    {
        /// <summary>
        /// Holds the geometries added to this instance.
        /// </summary>
        [JsonProperty("geometries", ItemConverterType = typeof(GeometryConverter))]
        private List<GeometryBase> Geometries { get; set; }

        /// <summary>
        /// Gets or set the page height.
        /// </summary>
        [JsonProperty("height")]
        protected double Height { get; set; }

        /// <summary>
        /// Gets or set the page width.
        /// </summary>
        [JsonProperty("width")]
        protected double Width { get; set; }

        /// <summary>
        /// Initializes new instance of the <see cref="FixedPage"/> class.
        /// </summary>
        public FixedPage()
        {
            this.Geometries = new List<GeometryBase>();
        }

        /// <summary>
        /// Initializes new instance of the <see cref="FixedPage"/> class.
        /// </summary>
        public FixedPage(double width, double height) : this()
        {
            this.Width = width;
            this.Height = height;
        }

        /// <summary>
        /// Converts the library fixed page model to our own page model.
        /// </summary>
        /// <param name="page">The library fixed page that should be converted.</param>
        /// <returns>A converted fixed page.</returns>
        public static FixedPage FromPage(RadFixedPage page)
        {
            // The library walks page content and the renderer collects converted geometries.
            var provider = new FixedPageContentRenderingHelper(page);
            var renderer = new FixedPageRenderer();

            provider.RenderContentElements(renderer);

            // Size is set after rendering; the renderer's page starts without one.
            renderer.Page.Height = page.Size.Height;
            renderer.Page.Width = page.Size.Width;

            return renderer.Page;
        }

        /// <summary>
        /// Converts the page to JSON.
        /// </summary>
        /// <returns>The page converted to JSON.</returns>
        public string ToJson()
        {
            return JsonConvert.SerializeObject(this.SerializeSettings());
        }

        /// <summary>
        /// Converts a JSON string to a page.
        /// </summary>
        /// <param name="json">The JSON which should be converted to a page.</param>
        /// <returns>The converted page from JSON. </returns>
        public static FixedPage FromJson(string json)
        {
            return JsonConvert.DeserializeObject<FixedPage>(json);
        }

        /// <summary>
        /// Converts and adds library geometry to the geometries list.
        /// </summary>
        /// <param name="geometry">Geometry that should be converted.</param>
        /// <param name="clipped">Specifies if there are any clipping geometries applied on the path.</param>
        /// <returns>The added geometry object.</returns>
        public GeometryBase AddGeometry(Windows.Documents.Fixed.Model.Graphics.GeometryBase geometry, bool clipped)
        {
            if (geometry is Windows.Documents.Fixed.Model.Graphics.PathGeometry)
            {
                // Path geometries go through AddPathGeometry so they share one insertion path with
                // glyphs.
                var geometryObj = (geometry as Windows.Documents.Fixed.Model.Graphics.PathGeometry).ToPathGeometry(clipped);
                this.AddPathGeometry(geometryObj);

                return geometryObj;
            }
            else if (geometry is Windows.Documents.Fixed.Model.Graphics.RectangleGeometry)
            {
                var geometryObj = (geometry as Windows.Documents.Fixed.Model.Graphics.RectangleGeometry).ToRectGeometry(clipped);
                this.Geometries.Add(geometryObj);

                return geometryObj;
            }
            else
            {
                // Geometry types other than path and rectangle stop the whole page conversion.
                throw new NotSupportedException("Not supported geometry type!");
            }
        }

        /// <summary>
        /// Adds text glyph to the list of geometries.
        /// </summary>
        /// <param name="glyph">Glyph that should be added.</param>
        /// <returns>The created path geometry of the text glyph.</returns>
        public PathGeometry AddPathGeometry(PathGeometry glyph)
        {
            // Order of insertion is drawing order, so later geometries paint on top.
            this.Geometries.Add(glyph);

            return glyph;
        }

        /// <summary>
        /// Adds Base64 encoded image to the list of geometries.
        /// </summary>
        /// <param name="base64">Base64 encoded image that should be added.</param>
        /// <returns>An image geometry with the image data.</returns>
        public ImageGeometry AddImage(string base64)
        {
            var geometry = new ImageGeometry
            {
                Base64Data = base64
            };

            this.Geometries.Add(geometry);

            return geometry;
        }

        /// <summary>
        /// Adds text data to the list of geometries.
        /// </summary>
        /// <param name="text">The text that should be added.</param>
        /// <param name="font">The text font family that should be added.</param>
        /// <param name="geometryProperties">Geometry properties that should be added.</param>
        /// <returns>Text geometry with the newly added data.</returns>
        public TextGeometry AddText(string text, string font, GeometryProperties geometryProperties)
        {
            var geometry = new TextGeometry
            {
                Text = text,
                Font = font,
                Properties = geometryProperties,
            };

            this.Geometries.Add(geometry);

            return geometry;
        }

        /// <summary>
        /// Converts the page to dictionary
        /// </summary>
        /// <returns>A dictionary containing the page properties, its size and geometries.</returns>
        public Dictionary<string, object> SerializeSettings()
        {
            var geometries = new Dictionary<string, object>();
            // Geometries serialize lazily in list order, which keeps paint order.
            geometries["geometries"] = this.Geometries.Select(geometry => geometry.SerializeSettings());
            geometries["width"] = this.Width;
            geometries["height"] = this.Height;

            return geometries;
        }
    }
}
