/*
 * Carries two settable string values, a customer ID and a ship name.
 */
namespace KendoUIMVC5.Models {
    public class Model {

        public string CustomerID { get; set; }

        public string ShipName { get; set; }

        #region Constructor

        /// <summary>
        /// Assigns nothing, so both properties stay null until set.
        /// </summary>
        public Model() {

        }

        #endregion

    }

}
