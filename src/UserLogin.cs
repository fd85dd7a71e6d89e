/*
 * Serializable login profile for a user: employee id, a GId value, user name, first and last name,
 * and an active flag. Each property reads and writes one private field, with no checks on the
 * values.
 */
using System.Runtime.Serialization;

namespace NorroRel
{
    [DataContract]
    public class UserLogin
    {
        private int _empId;
        [DataMember]
        public int EmployeeId
        {
            get { return _empId; }
            set { _empId = value; }
        }
        private int _gId;
        [DataMember]
        public int GId
        {
            get { return _gId; }
            set { _gId = value; }
        }
        /// <summary>
        /// UserName is kept separately from FirstName and LastName; nothing here builds a name from
        /// the parts.
        /// </summary>
        private string _userName;
        [DataMember]
        public string UserName
        {
            get { return _userName; }
            set { _userName = value; }
        }
        private string _firstName;
        [DataMember]
        public string FirstName
        {
            get { return _firstName; }
            set { _firstName = value; }
        }
        private string _lastName;
        [DataMember]
        public string LastName
        {
            get { return _lastName; }
            set { _lastName = value; }
        }
        /// <summary>
        /// Defaults to false, so a login object built without setting it reads as inactive.
        /// </summary>
        private bool _isActive;
        [DataMember]
        public bool IsActive
        {
            get { return _isActive; }
            set { _isActive = value; }
        }

    }
}
