/*
 * Holds the stroke colour and width for the midpoint handles of an editable diagram connection.
 * During Init the helper registers itself in the TagHelperContext. When it processes, it attaches
 * itself to the enclosing midpoint helper's Stroke property. The midpoint helper later calls
 * Serialize, which returns only the attributes that were given.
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
        /// Applies only to a &lt;stroke&gt; tag directly inside &lt;midpoint&gt;, so it does not
        /// clash with the vertex stroke helper, which uses the same tag name under &lt;vertex&gt;.
        /// </summary>
        [HtmlTargetElement("stroke", ParentTag = "midpoint")]
        [SuppressTagRendering]
        public class DiagramConnectionEditablePointsMidpointStrokeSettingsTagHelper : TagHelperChildBase
    {

        public DiagramConnectionEditablePointsMidpointStrokeSettingsTagHelper() : base() {
        }
        public override void Init(TagHelperContext context)
        {
            AddSelfToContext(context);

            base.Init(context);
        }

        /// <summary>
        /// Child content is awaited before base processing, in the same order as the other helpers
        /// in this tree.
        /// </summary>
        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await output.GetChildContentAsync();
            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// Finds the midpoint helper by its type key in context.Items, where that helper placed
        /// itself during its own Init.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parent = typeof(DiagramConnectionEditablePointsMidpointSettingsTagHelper);

            // Without a midpoint helper in the context, this stroke is not attached anywhere and
            // is never serialized.
            if (context.Items.ContainsKey(parent))
            {
                (context.Items[parent] as DiagramConnectionEditablePointsMidpointSettingsTagHelper).Stroke = this;
            }
        }




  /// <summary>
  /// Returns an empty dictionary when neither attribute was set, and the midpoint helper then
  /// leaves out the "stroke" key.
  /// </summary>
  public Dictionary<string,object> Serialize() {
         return SerializeSettings();
    }

    /// <summary>
    /// Written only when it is non-null and the HasValue extension accepts it.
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
        /// For example, color "red" with no width gives {"color": "red"}, and width 2 alone gives
        /// {"width": 2}.
        /// </summary>
        internal Dictionary<string, object> SerializeSettings()
        {
            Dictionary<string, object> settings = new Dictionary<string, object>();

                    // The `== true` comparison turns a null Color, where `?.` yields null, into
                    // false, so a null colour is skipped.
                    if (this.Color?.HasValue() == true) {
                          settings["color"] = this.Color;
                        }

              // A width of 0 is still written, because the check is HasValue and not the size of
              // the value.
              if (this.Width.HasValue) {
                            settings["width"] = this.Width;
                         }

            return settings;
        }
    }
}
