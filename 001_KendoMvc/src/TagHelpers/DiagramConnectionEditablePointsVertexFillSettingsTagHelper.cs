/*
 * Holds the fill colour and opacity for the vertex handles of an editable diagram connection. The
 * helper registers itself in the context during Init. When it processes, it sets itself as Fill on
 * the enclosing vertex helper. The vertex helper calls Serialize, which returns only the values
 * that were supplied.
 */
using System;
using System.Collections.Generic;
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
        /// Applies only to a &lt;fill&gt; tag directly inside &lt;vertex&gt;. A &lt;fill&gt; under
        /// &lt;midpoint&gt; goes to a separate helper.
        /// </summary>
        [HtmlTargetElement("fill", ParentTag = "vertex")]
        [SuppressTagRendering]
        public class DiagramConnectionEditablePointsVertexFillSettingsTagHelper : TagHelperChildBase
    {

        public DiagramConnectionEditablePointsVertexFillSettingsTagHelper() : base() {
        }
        public override void Init(TagHelperContext context)
        {
            AddSelfToContext(context);

            base.Init(context);
        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // Awaits child content before base processing, matching the pattern of the parent
            // helpers even though this tag defines no child helpers of its own.
            await output.GetChildContentAsync();
            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// Looks up the vertex helper by its type key. If that key is absent, the fill is silently
        /// not attached.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parent = typeof(DiagramConnectionEditablePointsVertexSettingsTagHelper);

            // Sets the parent's Fill property, which has no bound attribute and is assigned only
            // through this call.
            if (context.Items.ContainsKey(parent))
            {
                (context.Items[parent] as DiagramConnectionEditablePointsVertexSettingsTagHelper).Fill = this;
            }
        }




  public Dictionary<string,object> Serialize() {
         return SerializeSettings();
    }

    /// <summary>
    /// Written only when non-null and accepted by the HasValue extension.
    /// </summary>
    public string? Color
    {
      get;
      set;
    }

    /// <summary>
    /// Bound from the opacity attribute. The value is passed through as given, with no range check.
    /// </summary>
    public double? Opacity
    {
      get;
      set;
    }
        /// <summary>
        /// For example, color "blue" with opacity 0.5 gives {"color": "blue", "opacity": 0.5}. With
        /// neither attribute set, the result is empty and the vertex helper leaves out "fill".
        /// </summary>
        internal Dictionary<string, object> SerializeSettings()
        {
            Dictionary<string, object> settings = new Dictionary<string, object>();

                    // A null Color makes the null-conditional call yield null, and `== true`
                    // treats that as false.
                    if (this.Color?.HasValue() == true) {
                          settings["color"] = this.Color;
                        }

              // An opacity of 0 is kept, because only HasValue is checked.
              if (this.Opacity.HasValue) {
                            settings["opacity"] = this.Opacity;
                         }

            return settings;
        }
    }
}
