/*
 * Carries one string-to-string dictionary as a plain data object with no logic.
 */
using System.Collections.Generic;
using System.Web;

namespace KendoUIMVC5.Models
{
    public class CustomClass
    {
        /// <summary>
        /// Stays null until assigned, because the constructor leaves it unset.
        /// </summary>
        public Dictionary<string, string> PlanningDataDict { get; set; }
        public CustomClass() { }
    }
}
