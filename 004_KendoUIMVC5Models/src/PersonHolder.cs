/*
 * Pairs an integer identifier with a sequence of Person objects.
 */
using System.Collections.Generic;

namespace KendoUIMVC5.Models
{
    public class PersonHolder
    {
        public int Id { get; set; }
        /// <summary>
        /// Null until assigned, since nothing here initializes it.
        /// </summary>
        public IEnumerable<Person> Persons { get; set; }
    }
}
