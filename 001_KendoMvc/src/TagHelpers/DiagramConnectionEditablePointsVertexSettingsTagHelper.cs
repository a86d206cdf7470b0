/*
 * Collects the fill, stroke and radius settings for the vertex handles of an editable diagram
 * connection, and hands them to the enclosing points helper as Vertex. The helper registers itself
 * in the context during Init. When it processes, it first runs its <fill> and <stroke> children so
 * that they set Fill and Stroke, and then it attaches itself to the parent. SerializeSettings
 * later builds a dictionary from these values, and the parent nests it under "vertex" only if it
 * is non-empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Razor.TagHelpers;
using Kendo.Mvc.Extensions;
using System.ComponentModel.Design;
using System.ComponentModel.DataAnnotations;
using Microsoft.AspNetCore.Html;
using Microsoft.AspNetCore.Mvc.Rendering;
using Kendo.Mvc.UI;

namespace Kendo.Mvc.TagHelpers
{
        /// <summary>
        /// Matches &lt;vertex&gt; only directly under &lt;points&gt;, and Razor allows only
        /// &lt;fill&gt; and &lt;stroke&gt; tags inside it.
        /// </summary>
        [HtmlTargetElement("vertex", ParentTag = "points")]
        [RestrictChildren("fill", "stroke")]
        [SuppressTagRendering]
        public class DiagramConnectionEditablePointsVertexSettingsTagHelper : TagHelperChildBase
    {

        public DiagramConnectionEditablePointsVertexSettingsTagHelper() : base() {
        }
        /// <summary>
        /// Registering before base.Init makes this instance available to the nested fill and stroke
        /// helpers, which look it up by type.
        /// </summary>
        public override void Init(TagHelperContext context)
        {
            AddSelfToContext(context);

            base.Init(context);
        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // The children have to run before anything reads Fill or Stroke. Otherwise, those
            // properties would still be null when serialized.
            await output.GetChildContentAsync();
            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// Becomes the Vertex of the points helper found in context.Items. With no such helper
        /// present, the settings are dropped.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parent = typeof(DiagramConnectionEditablePointsSettingsTagHelper);

            if (context.Items.ContainsKey(parent))
            {
                (context.Items[parent] as DiagramConnectionEditablePointsSettingsTagHelper).Vertex = this;
            }
        }




  public Dictionary<string,object> Serialize() {
         return SerializeSettings();
    }

    /// <summary>
    /// Set by the nested vertex &lt;fill&gt; helper, never from an attribute.
    /// </summary>
    [HtmlAttributeNotBound]
    public DiagramConnectionEditablePointsVertexFillSettingsTagHelper Fill
    {
      get;
      set;
    }

    [HtmlAttributeNotBound]
    public DiagramConnectionEditablePointsVertexStrokeSettingsTagHelper Stroke
    {
      get;
      set;
    }

    /// <summary>
    /// Written out only when the radius attribute was supplied.
    /// </summary>
    public double? Radius
    {
      get;
      set;
    }
        /// <summary>
        /// Order of keys: fill, stroke, radius. For example, a &lt;stroke width="2"&gt; with radius
        /// 5 gives {"stroke": {"width": 2}, "radius": 5}.
        /// </summary>
        internal Dictionary<string, object> SerializeSettings()
        {
            Dictionary<string, object> settings = new Dictionary<string, object>();

                    // The local Fill shadows the property and holds the child's dictionary. An
                    // empty dictionary is skipped.
                    if (Fill != null) {
                var Fill = this.Fill.Serialize();
                if (Fill.Any()) {
                  settings["fill"] = Fill;
                }
              }

                    // Follows the same rule as fill: a stroke child with no attributes adds no
                    // "stroke" key.
                    if (Stroke != null) {
                var Stroke = this.Stroke.Serialize();
                if (Stroke.Any()) {
                  settings["stroke"] = Stroke;
                }
              }

              // A null radius leaves the key out entirely.
              if (this.Radius.HasValue) {
                            settings["radius"] = this.Radius;
                         }

            return settings;
        }
    }
}
