using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.AspNetCore.Html;

using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Holds a toolbar item's icon settings and produces the options dictionary sent to the client
    /// script.
    /// </summary>
    public class PropertyGridToolbarIconSettings<T> where T : class
    {
	    /// <summary>
        /// Sets the name of the icon.
        /// You can set the desired icon by specifying the built-in icon from the Kendo Font Icons or Kendo SVG Icons list.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Sets the themeable color of the icon.
        /// @example
        /// <code lang="Razor HTML">
        /// @(Html.Kendo().PropertyGrid&lt;JobModel&gt;()
        ///     .Name("PropertyGrid")
        ///     .DataSource(source => source.Read(read => read.Action("Job_Read", "PropertyGrid")))
        ///     .Toolbar(toolbar =>
        ///     {
        ///         toolbar.Add(item =>
        ///         {
        ///             item.Click = "onClick";
        /// 	        item.Icon = (icon) =>
        ///             {
        /// 		        icon.Name("chevron-double-right");
        /// 		        icon.Variant("secondary");
        ///             };
        ///         }).Text("Reset");
        ///     })
        /// )
        /// </code>
        /// </summary>
        public string Variant { get; set; }

        public PropertyGrid<T> PropertyGrid { get; set; }

        /// <summary>
        /// Returns only the keys that carry a value, so an icon with neither name nor variant
        /// serializes to an empty dictionary.
        /// </summary>
        public Dictionary<string, object> Serialize()
        {
            var json = new Dictionary<string, object>();

            // A null name and one failing HasValue are both left out; the null check keeps
            // HasValue from running on null.
            if (Name?.HasValue() == true)
            {
                json["name"] = Name;
            }

            // Same rule as the name: no "variant" key is written unless the string has a value.
            if (Variant?.HasValue() == true)
            {
                json["variant"] = Variant;
            }

            return json;
        }
    }
}
