namespace Kendo.Mvc.UI.Fluent
{
    using System.Collections.Generic;

    /// <summary>
    /// Adds AI commands to a list: the prompt's commands or a command's nested ones.
    /// </summary>
    public class EditorAICommandSettingsFactory : IHideObjectMembers
    {
        private readonly List<EditorAICommandSettings> container;

        public EditorAICommandSettingsFactory(List<EditorAICommandSettings> container)
        {
            this.container = container;
        }

        public virtual EditorAICommandSettingsBuilder Add()
        {
            var command = new EditorAICommandSettings();
            container.Add(command);

            return new EditorAICommandSettingsBuilder(command);
        }
    }
}
