/*
 * Tag helpers that read an <attribution> element nested under a map layer defaults tag (bing,
 * bubble, shape or tile) and attach it to the enclosing layer-defaults tag helper. Init adds the
 * instance to the context before base initialization. ProcessAsync executes child content first
 * and then runs base processing. AddSelfToParent finds the parent in context.Items by its type and
 * sets that parent's Attribution to this instance. Serialize turns Text and Encoded into a
 * dictionary holding only the options that were set, and the four classes differ only in parent
 * tag and parent type.
 */
namespace Kendo.Mvc.TagHelpers
{
    using System;
    using System.Collections.Generic;
    using Kendo.Mvc.Extensions;
    using Kendo.Mvc.UI;
    using Microsoft.AspNetCore.Razor.TagHelpers;

    /// <summary>
    /// Matches only a self-closing &lt;attribution&gt; whose direct parent is &lt;bing&gt;; the
    /// same tag name under other parents is matched by the sibling classes below.
    /// </summary>
    [HtmlTargetElement("attribution", ParentTag = "bing", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class MapLayerDefaultsBingAttributionSettingsTagHelper : TagHelperChildBase
    {
        public MapLayerDefaultsBingAttributionSettingsTagHelper()
            : base()
        {
        }

        /// <summary>
        /// Emitted under the key "text" only when it is non-null and passes HasValue.
        /// </summary>
        public string Text { get; set; }

        /// <summary>
        /// Nullable so that an absent attribute can be told apart from false; only a non-null value
        /// reaches the serialized settings.
        /// </summary>
        public bool? Encoded { get; set; }

        public override void Init(TagHelperContext context)
        {
            // Keeps the order: this instance is added to the context before base initialization
            // runs.
            this.AddSelfToContext(context);

            base.Init(context);
        }

        public override async System.Threading.Tasks.Task ProcessAsync(TagHelperContext context, Microsoft.AspNetCore.Razor.TagHelpers.TagHelperOutput output)
        {
            // Awaiting the child content first lets any nested tag helpers run before this helper
            // finishes its own base processing.
            await output.GetChildContentAsync();
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentLayerTagHelperType = typeof(MapLayerDefaultsBingSettingsTagHelper);

            // If no bing settings helper is stored under its type key, nothing is assigned and the
            // attribution never reaches a parent.
            if (context.Items.ContainsKey(parentLayerTagHelperType))
            {
                var tagHelper = context.Items[parentLayerTagHelperType] as MapLayerDefaultsBingSettingsTagHelper;
                // Plain assignment, so a second <attribution> under the same parent replaces the
                // first.
                tagHelper.Attribution = this;
            }
        }

        public Dictionary<string, object> Serialize()
        {
            return this.SerializeSettings();
        }

        /// <summary>
        /// Builds a new dictionary on each call. For example, Text = "Map data" and Encoded = false
        /// give {"text": "Map data", "encoded": false}, because Encoded is tested for presence, not
        /// truth. With neither property set, the result is empty.
        /// </summary>
        internal Dictionary<string, object> SerializeSettings()
        {
            var settings = new Dictionary<string, object>();

            if (Text != null && Text.HasValue())
            {
                settings["text"] = Text;
            }

            if (Encoded.HasValue)
            {
                settings["encoded"] = Encoded;
            }

            return settings;
        }
    }

    /// <summary>
    /// Same pattern as the bing attribution, bound to &lt;bubble&gt; parents and reporting to
    /// MapLayerDefaultsBubbleSettingsTagHelper.
    /// </summary>
    [HtmlTargetElement("attribution", ParentTag = "bubble", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class MapLayerDefaultsBubbleAttributionSettingsTagHelper : TagHelperChildBase
    {
        public MapLayerDefaultsBubbleAttributionSettingsTagHelper()
            : base()
        {
        }

        public string Text { get; set; }

        public bool? Encoded { get; set; }

        public override void Init(TagHelperContext context)
        {
            this.AddSelfToContext(context);

            base.Init(context);
        }

        public override async System.Threading.Tasks.Task ProcessAsync(TagHelperContext context, Microsoft.AspNetCore.Razor.TagHelpers.TagHelperOutput output)
        {
            await output.GetChildContentAsync();
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentLayerTagHelperType = typeof(MapLayerDefaultsBubbleSettingsTagHelper);

            // The parent is found by its type key; when that key is missing, the attribution is
            // not attached.
            if (context.Items.ContainsKey(parentLayerTagHelperType))
            {
                var tagHelper = context.Items[parentLayerTagHelperType] as MapLayerDefaultsBubbleSettingsTagHelper;
                tagHelper.Attribution = this;
            }
        }

        public Dictionary<string, object> Serialize()
        {
            return this.SerializeSettings();
        }

        internal Dictionary<string, object> SerializeSettings()
        {
            var settings = new Dictionary<string, object>();

            // The null test runs before HasValue, so HasValue is never called on a null Text.
            if (Text != null && Text.HasValue())
            {
                settings["text"] = Text;
            }

            if (Encoded.HasValue)
            {
                settings["encoded"] = Encoded;
            }

            return settings;
        }
    }

    /// <summary>
    /// Same pattern again, bound to &lt;shape&gt; parents and reporting to
    /// MapLayerDefaultsShapeSettingsTagHelper.
    /// </summary>
    [HtmlTargetElement("attribution", ParentTag = "shape", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class MapLayerDefaultsShapeAttributionSettingsTagHelper : TagHelperChildBase
    {
        public MapLayerDefaultsShapeAttributionSettingsTagHelper()
            : base()
        {
        }

        public string Text { get; set; }

        public bool? Encoded { get; set; }

        public override void Init(TagHelperContext context)
        {
            this.AddSelfToContext(context);

            base.Init(context);
        }

        public override async System.Threading.Tasks.Task ProcessAsync(TagHelperContext context, Microsoft.AspNetCore.Razor.TagHelpers.TagHelperOutput output)
        {
            await output.GetChildContentAsync();
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentLayerTagHelperType = typeof(MapLayerDefaultsShapeSettingsTagHelper);

            if (context.Items.ContainsKey(parentLayerTagHelperType))
            {
                var tagHelper = context.Items[parentLayerTagHelperType] as MapLayerDefaultsShapeSettingsTagHelper;
                // Replaces any attribution already set on the shape parent.
                tagHelper.Attribution = this;
            }
        }

        public Dictionary<string, object> Serialize()
        {
            return this.SerializeSettings();
        }

        internal Dictionary<string, object> SerializeSettings()
        {
            var settings = new Dictionary<string, object>();

            if (Text != null && Text.HasValue())
            {
                settings["text"] = Text;
            }

            if (Encoded.HasValue)
            {
                settings["encoded"] = Encoded;
            }

            return settings;
        }
    }

    /// <summary>
    /// Last variant, bound to &lt;tile&gt; parents and reporting to
    /// MapLayerDefaultsTileSettingsTagHelper.
    /// </summary>
    [HtmlTargetElement("attribution", ParentTag = "tile", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class MapLayerDefaultsTileAttributionSettingsTagHelper : TagHelperChildBase
    {
        public MapLayerDefaultsTileAttributionSettingsTagHelper()
            : base()
        {
        }

        public string Text { get; set; }

        public bool? Encoded { get; set; }

        public override void Init(TagHelperContext context)
        {
            this.AddSelfToContext(context);

            base.Init(context);
        }

        public override async System.Threading.Tasks.Task ProcessAsync(TagHelperContext context, Microsoft.AspNetCore.Razor.TagHelpers.TagHelperOutput output)
        {
            await output.GetChildContentAsync();
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentLayerTagHelperType = typeof(MapLayerDefaultsTileSettingsTagHelper);

            // When no tile settings helper is stored under this type key, the attribution is not
            // attached to any parent.
            if (context.Items.ContainsKey(parentLayerTagHelperType))
            {
                var tagHelper = context.Items[parentLayerTagHelperType] as MapLayerDefaultsTileSettingsTagHelper;
                tagHelper.Attribution = this;
            }
        }

        public Dictionary<string, object> Serialize()
        {
            return this.SerializeSettings();
        }

        internal Dictionary<string, object> SerializeSettings()
        {
            var settings = new Dictionary<string, object>();

            if (Text != null && Text.HasValue())
            {
                settings["text"] = Text;
            }

            // Encoded = true and Encoded = false are both written; only null leaves "encoded" out.
            if (Encoded.HasValue)
            {
                settings["encoded"] = Encoded;
            }

            return settings;
        }
    }
}
