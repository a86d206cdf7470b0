using System.Collections.Generic;
using System.Linq;
using Kendo.Mvc.Extensions;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// The editing settings of a kendo-treelist: the edit mode and row moving from a child move tag.
    /// </summary>
    [HtmlTargetElement("editable", ParentTag = "kendo-treelist", TagStructure = TagStructure.NormalOrSelfClosing)]
    [RestrictChildren("move")]
    [SuppressTagRendering]
    public class TreeListEditableSettingsTagHelper : TagHelperChildBase
    {
        public bool? Enabled { get; set; }

        /// <summary>
        /// "inline", "popup" or "incell".
        /// </summary>
        public string Mode { get; set; }

        [HtmlAttributeNotBound]
        public TreeListEditableMoveSettingsTagHelper Move { get; set; }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            if (context.Items.TryGetValue(typeof(TreeListTagHelper), out var treeList))
            {
                (treeList as TreeListTagHelper).EditableSettings = this;
            }
        }

        /// <summary>
        /// A move tag switched off writes false, one with settings writes them, a bare one true.
        /// </summary>
        internal Dictionary<string, object> Serialize()
        {
            var settings = new Dictionary<string, object>();

            if (Mode.HasValue())
            {
                settings["mode"] = Mode;
            }

            if (Move != null)
            {
                var move = Move.Serialize();
                settings["move"] = Move.Enabled == false ? false : (move.Any() ? (object)move : true);
            }

            return settings;
        }
    }
}
