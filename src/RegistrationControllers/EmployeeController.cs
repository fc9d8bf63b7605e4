/*
 * Passes employee data to EmployeeEntities: it saves a name with image bytes, reads an image back
 * as a Stream, fetches image bytes, and loads employees all at once or by number. Each method uses
 * a fresh entity and returns the entity's result unchanged.
 */
using System.Data;
using BridaRa;
using BridaRa.RegistrationEntities;
namespace ZENNORIA.RegistrationControllers
{
    public class EmployeeController
    {
        #region Methods for saving employee information
        /// <summary>
        /// The name and the image bytes travel as two separate arguments.
        /// </summary>
        public bool SaveEmployee(string name,byte[] image)
        {
            EmployeeEntities obj = new EmployeeEntities();
            return obj.SaveEmployee(name, image);
        }
        #endregion
        #region Methods for Showing employee image
        /// <summary>
        /// The controller does not dispose the returned Stream, so the caller holds it and must
        /// close it.
        /// </summary>
        public System.IO.Stream ShowEmpImage(int empno)
        {
            EmployeeEntities obj = new EmployeeEntities();
            return obj.ShowEmpImage(empno);
        }
        #endregion
        #region Methods for Saving new Beaman image

        /// <summary>
        /// Takes no arguments and returns the entity's bytes, and saves nothing itself.
        /// </summary>
        public byte[] BeamanImage()
        {
            EmployeeEntities obj = new EmployeeEntities();
            return obj.BeamanImage();
        }
        #endregion

        #region Methods for Loading employeeInfo
        public DataTable LoadEmployee(int eId)
        {
            EmployeeEntities obj = 
                new EmployeeEntities();
            return obj.LoadEmployee(eId);
        }
        public DataTable LoadEmployee()
        {
            EmployeeEntities obj =
                new EmployeeEntities();
            return obj.LoadEmployee();
        }
        #endregion
    }
}
