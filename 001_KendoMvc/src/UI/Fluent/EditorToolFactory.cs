namespace Kendo.Mvc.UI.Fluent
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Sets the tools of the Editor's toolbar; each call adds a tool after those already there.
    /// </summary>
    public class EditorToolFactory : IHideObjectMembers
    {
        private readonly IList<IEditorTool> tools;

        public EditorToolFactory(IList<IEditorTool> tools)
        {
            this.tools = tools;
        }

        /// <summary>
        /// Removes the tools added so far.
        /// </summary>
        public EditorToolFactory Clear()
        {
            tools.Clear();
            return this;
        }

        /// <summary>
        /// Adds the text color tool.
        /// </summary>
        public EditorToolFactory ForeColor(Action<EditorColorPickerToolBuilder> configurator = null)
        {
            return ColorTool("foreColor", configurator);
        }

        /// <summary>
        /// Adds the background color tool.
        /// </summary>
        public EditorToolFactory BackColor(Action<EditorColorPickerToolBuilder> configurator = null)
        {
            return ColorTool("backColor", configurator);
        }

        private EditorToolFactory ColorTool(string name, Action<EditorColorPickerToolBuilder> configurator)
        {
            var tool = new EditorColorPickerTool { Name = name };
            configurator?.Invoke(new EditorColorPickerToolBuilder(tool));
            tools.Add(tool);
            return this;
        }
    }
}
