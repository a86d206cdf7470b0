/*
 * Fluent setter for a Sankey nodes offset. Each call writes one coordinate onto the settings
 * object given to the constructor and returns the same builder, so calls can be chained.
 */
namespace Kendo.Mvc.UI.Fluent
{
    public  class SankeyNodesOffsetSettingsBuilder : IHideObjectMembers
    {
        /// <summary>
        /// All setters write into this object, so the caller's settings instance sees the changes.
        /// </summary>
        private readonly SankeyNodesOffsetSettings container;

        public SankeyNodesOffsetSettingsBuilder(SankeyNodesOffsetSettings settings)
        {
            container = settings;
        }

        public SankeyNodesOffsetSettingsBuilder Left(double value)
        {
            container.Left = value;

            return this;
        }

        public SankeyNodesOffsetSettingsBuilder Top(double value)
        {
            container.Top = value;

            return this;
        }
    }
}
