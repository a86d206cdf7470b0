using System;
using System.Collections.Generic;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Fluent builder for a Loader; each call overwrites the value an earlier call set.
    /// </summary>
    public class LoaderBuilder : WidgetBuilderBase<Loader, LoaderBuilder>, IHideObjectMembers
    {
        public LoaderBuilder(Loader component)
            : base(component)
        {
        }

        public LoaderBuilder Size(LoaderSize value)
        {
            Component.Size = value;
            return this;
        }

        public LoaderBuilder Visible(bool value)
        {
            Component.Visible = value;
            return this;
        }
    }
}
