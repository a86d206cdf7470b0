/*
 * Plain data record of three strings and a 64-bit ID; public setters let the grid controller fill
 * it from JSON.
 */
using System;
using System.Web;

namespace KendoUIMVC5.Models
{
    public class ExampleModel
    {
        public string CODE_FLUX
        {
            get; set;
        }
        public Int64 ID
        {
            get;set;
        }
        public string LIBELLERIB
        {
            get;
            set;
        }
        public string RAISONSOCIALE
        {
            get;
            set;
        }
    }
}
