/*
 * Gathers the editing-points settings of a diagram connection, with nested vertex and midpoint
 * settings, and attaches them to the enclosing editable helper as Points. Init registers the
 * helper in the shared context so that <vertex> and <midpoint> children can find it. ProcessAsync
 * runs those children before base processing, so Vertex and Midpoint are filled in first.
 * SerializeSettings then builds a dictionary from Snap and the children's own serialized
 * dictionaries, and leaves out anything unset or empty.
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
        /// Matches &lt;points&gt; only directly under &lt;editable&gt;, and permits only
        /// &lt;vertex&gt; and &lt;midpoint&gt; as child tags.
        /// </summary>
        [HtmlTargetElement("points", ParentTag = "editable")]
        [RestrictChildren("vertex", "midpoint")]
        [SuppressTagRendering]
        public class DiagramConnectionEditablePointsSettingsTagHelper : TagHelperChildBase
    {

        public DiagramConnectionEditablePointsSettingsTagHelper() : base() {
        }
        /// <summary>
        /// The registration has to come first, because child helpers look this instance up in
        /// context.Items by type when they attach.
        /// </summary>
        public override void Init(TagHelperContext context)
        {
            AddSelfToContext(context);

            base.Init(context);
        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // Running the child content here is what causes the Vertex and Midpoint properties to
            // be set.
            await output.GetChildContentAsync();
            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// Attaches to DiagramConnectionEditableSettingsTagHelper only when that type key is
        /// already present in context.Items.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parent = typeof(DiagramConnectionEditableSettingsTagHelper);

            if (context.Items.ContainsKey(parent))
            {
                (context.Items[parent] as DiagramConnectionEditableSettingsTagHelper).Points = this;
            }
        }




  /// <summary>
  /// Called by the parent editable helper to obtain the nested points settings.
  /// </summary>
  public Dictionary<string,object> Serialize() {
         return SerializeSettings();
    }

    public bool? Enabled
    {
      get;
      set;
    }

    /// <summary>
    /// Bound from the snap attribute and written only when supplied.
    /// </summary>
    public double? Snap
    {
      get;
      set;
    }

    /// <summary>
    /// Assigned by the nested &lt;vertex&gt; helper, not by an attribute. It stays null when no
    /// &lt;vertex&gt; tag is present.
    /// </summary>
    [HtmlAttributeNotBound]
    public DiagramConnectionEditablePointsVertexSettingsTagHelper Vertex
    {
      get;
      set;
    }

    [HtmlAttributeNotBound]
    public DiagramConnectionEditablePointsMidpointSettingsTagHelper Midpoint
    {
      get;
      set;
    }
        /// <summary>
        /// Keys are added in this order: snap, vertex, midpoint. For example, snap 10 with a
        /// &lt;midpoint radius="4"&gt; gives {"snap": 10, "midpoint": {"radius": 4}}.
        /// </summary>
        internal Dictionary<string, object> SerializeSettings()
        {
            Dictionary<string, object> settings = new Dictionary<string, object>();

              // A missing Snap leaves the key out instead of writing null.
              if (this.Snap.HasValue) {
                            settings["snap"] = this.Snap;
                         }

                    // A vertex child with no attributes serializes to an empty dictionary and is
                    // left out, so no empty "vertex" object is written.
                    if (Vertex != null) {
                var Vertex = this.Vertex.Serialize();
                if (Vertex.Any()) {
                  settings["vertex"] = Vertex;
                }
              }

                    // Follows the same rule as vertex. The local Midpoint shadows the property and
                    // holds the child's dictionary.
                    if (Midpoint != null) {
                var Midpoint = this.Midpoint.Serialize();
                if (Midpoint.Any()) {
                  settings["midpoint"] = Midpoint;
                }
              }

            return settings;
        }
    }
}
