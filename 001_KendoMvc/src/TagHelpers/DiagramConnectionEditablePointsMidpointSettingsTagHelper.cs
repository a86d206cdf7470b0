/*
 * Collects the fill, stroke and radius settings for the midpoint handles of an editable diagram
 * connection, and hands them to the enclosing points helper. The helper registers itself in the
 * shared TagHelperContext during Init. When it processes, it first runs its child content so that
 * nested fill and stroke helpers can attach themselves to Fill and Stroke. After that it attaches
 * itself to the parent points helper as Midpoint. Later, SerializeSettings turns only the values
 * that were actually set into a dictionary for the parent to nest under "midpoint".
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
        /// Matches a &lt;midpoint&gt; tag only when it sits directly inside a &lt;points&gt; tag,
        /// and Razor accepts only &lt;fill&gt; and &lt;stroke&gt; children inside it.
        /// </summary>
        [HtmlTargetElement("midpoint", ParentTag = "points")]
        [RestrictChildren("fill", "stroke")]
        [SuppressTagRendering]
        public class DiagramConnectionEditablePointsMidpointSettingsTagHelper : TagHelperChildBase
    {

        public DiagramConnectionEditablePointsMidpointSettingsTagHelper() : base() {
        }
        /// <summary>
        /// AddSelfToContext runs before base.Init, so this instance is already in context.Items
        /// when nested fill and stroke helpers look it up by type.
        /// </summary>
        public override void Init(TagHelperContext context)
        {
            AddSelfToContext(context);

            base.Init(context);
        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // Awaiting the child content runs the nested <fill> and <stroke> helpers now, so Fill
            // and Stroke are assigned before base processing continues.
            await output.GetChildContentAsync();
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parent = typeof(DiagramConnectionEditablePointsSettingsTagHelper);

            // Without an enclosing points helper in the context, nothing is attached and this
            // midpoint's settings are dropped.
            if (context.Items.ContainsKey(parent))
            {
                (context.Items[parent] as DiagramConnectionEditablePointsSettingsTagHelper).Midpoint = this;
            }
        }




  /// <summary>
  /// Called by the parent points helper while it builds its own settings.
  /// </summary>
  public Dictionary<string,object> Serialize() {
         return SerializeSettings();
    }

    /// <summary>
    /// Not set from an attribute: the nested &lt;fill&gt; helper assigns itself here in its
    /// AddSelfToParent.
    /// </summary>
    [HtmlAttributeNotBound]
    public DiagramConnectionEditablePointsMidpointFillSettingsTagHelper Fill
    {
      get;
      set;
    }

    [HtmlAttributeNotBound]
    public DiagramConnectionEditablePointsMidpointStrokeSettingsTagHelper Stroke
    {
      get;
      set;
    }

    /// <summary>
    /// Bound from the radius attribute and written out only when it was given.
    /// </summary>
    public double? Radius
    {
      get;
      set;
    }
        /// <summary>
        /// Keys appear only for values that are present. For example, Radius 6 with an empty
        /// &lt;fill&gt; gives {"radius": 6}, because a fill that serializes to an empty dictionary
        /// is skipped.
        /// </summary>
        internal Dictionary<string, object> SerializeSettings()
        {
            Dictionary<string, object> settings = new Dictionary<string, object>();

                    if (Fill != null) {
                // The local shadows the property: the property is the child helper, and the local
                // is its serialized dictionary.
                var Fill = this.Fill.Serialize();
                if (Fill.Any()) {
                  settings["fill"] = Fill;
                }
              }

                    if (Stroke != null) {
                var Stroke = this.Stroke.Serialize();
                if (Stroke.Any()) {
                  settings["stroke"] = Stroke;
                }
              }

              // A missing Radius leaves the key out rather than writing null.
              if (this.Radius.HasValue) {
                            settings["radius"] = this.Radius;
                         }

            return settings;
        }
    }
}
