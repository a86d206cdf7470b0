/*
 * Holds an id and a timestamp, and exposes that timestamp's calendar day at midnight.
 */
using System;

namespace KendoUIMVC5.Models
{
    public class DateViewModel
    {
        public int Id { get; set; }
        public DateTime CreatedDate { get; set; }

        /// <summary>
        /// Read-only and recomputed from CreatedDate on each read; the time of day becomes zero.
        /// </summary>
        public DateTime CreateDateOnly
        {
            get
            {
                return CreatedDate.Date;
            }
        }
    }
}
