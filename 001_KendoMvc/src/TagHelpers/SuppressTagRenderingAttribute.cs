/*
 * Empty marker attribute; it takes effect only where code checks for it.
 */
using System;

namespace Kendo.Mvc.TagHelpers
{
    public class SuppressTagRenderingAttribute : Attribute
    {
        public SuppressTagRenderingAttribute() {}
    }
}
