/*
 * Holds one announcement's ID, target department number, start time and message as plain settable
 * properties, with no validation.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace KendoUIMVC5.Models
{
    public class ATSAnnouncementViewModel
    {
        public int ATSAnnouncementID { get; set; }
        public int TargetDepartment { get; set; }
        public DateTime StartDateTime { get; set; }
        public string Message { get; set; }
    }
}
