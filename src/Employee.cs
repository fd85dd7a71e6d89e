/*
 * Serializable employee id-and-name pair used as a simple lookup item.
 */
using System.Runtime.Serialization;

namespace NorroRel
{
    [DataContract]
    public class Employee
    {
        private int _employeeId;
        [DataMember]
        public int EmployeeId
        {
            get { return _employeeId; }
            set { _employeeId = value; }
        }

        private string _employeeName;
        [DataMember]
        public string EmployeeName
        {
            get { return _employeeName; }
            set { _employeeName = value; }
        }
    }
}
