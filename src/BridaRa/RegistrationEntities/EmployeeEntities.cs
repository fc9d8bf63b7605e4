/*
 * Keeps employees as a name plus image bytes in employee; pictures come back either as a stream
 * for one id or as raw bytes for the highest id.
 */
using System.Data;
using System.IO;

namespace BridaRa.RegistrationEntities
{
    public class EmployeeEntities
    {
        public bool SaveEmployee(string name, byte[] image)
        {
            return DataAccess.Execute("INSERT INTO employee (name, image) VALUES (@p0, @p1)", name, image);
        }

        public Stream ShowEmpImage(int empno)
        {
            byte[] image = (byte[])DataAccess.Scalar("SELECT image FROM employee WHERE id = @p0", empno);
            // Wraps the bytes in a MemoryStream; when Scalar gives null, the caller gets null
            // rather than an empty stream.
            return image == null ? null : new MemoryStream(image);
        }

        /// <summary>
        /// The picture of the employee saved last.
        /// </summary>
        public byte[] BeamanImage()
        {
            // ORDER BY id DESC LIMIT 1 takes the row with the highest id.
            return (byte[])DataAccess.Scalar("SELECT image FROM employee ORDER BY id DESC LIMIT 1");
        }

        public DataTable LoadEmployee(int eId)
        {
            return DataAccess.Query("SELECT * FROM employee WHERE id = @p0", eId);
        }

        public DataTable LoadEmployee()
        {
            return DataAccess.Query("SELECT * FROM employee ORDER BY name");
        }
    }
}
