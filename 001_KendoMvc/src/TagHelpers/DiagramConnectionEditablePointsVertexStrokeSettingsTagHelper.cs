/*
 * Holds the stroke colour and width for the vertex handles of an editable diagram connection. The
 * helper registers itself in the context during Init. When it processes, it sets itself as Stroke
 * on the enclosing vertex helper, which later serializes it under "stroke" if the result is
 * non-empty.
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
        /// Applies only to &lt;stroke&gt; directly inside &lt;vertex&gt;. The midpoint stroke uses
        /// the same tag name under a different parent.
        /// </summary>
        [HtmlTargetElement("stroke", ParentTag = "vertex")]
        [SuppressTagRendering]
        public class DiagramConnectionEditablePointsVertexStrokeSettingsTagHelper : TagHelperChildBase
    {

        public DiagramConnectionEditablePointsVertexStrokeSettingsTagHelper() : base() {
        }
        public override void Init(TagHelperContext context)
        {
            AddSelfToContext(context);

            base.Init(context);
        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // Child content runs first, then base processing, in the same order used throughout
            // this helper tree.
            await output.GetChildContentAsync();
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            // Looks up the vertex helper by its type key, which that helper placed in
            // context.Items during its Init.
            var parent = typeof(DiagramConnectionEditablePointsVertexSettingsTagHelper);

            // This assignment is the only way the vertex helper's Stroke property gets set.
            if (context.Items.ContainsKey(parent))
            {
                (context.Items[parent] as DiagramConnectionEditablePointsVertexSettingsTagHelper).Stroke = this;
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

    public double? Width
    {
      get;
      set;
    }
        /// <summary>
        /// For example, width 3 with no colour gives {"width": 3}. With neither set, the result is
        /// empty and no "stroke" key is emitted.
        /// </summary>
        internal Dictionary<string, object> SerializeSettings()
        {
            Dictionary<string, object> settings = new Dictionary<string, object>();

                    // A null Color makes `?.` yield null, and `== true` turns that into false, so
                    // the key is skipped.
                    if (this.Color?.HasValue() == true) {
                          settings["color"] = this.Color;
                        }

              // A width of 0 is still written, because the check is HasValue only.
              if (this.Width.HasValue) {
                            settings["width"] = this.Width;
                         }

            return settings;
        }
    }
}
