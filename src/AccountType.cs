/*
 * Serializable id-and-name pair for an account type, with plain get/set properties.
 */
using System.Runtime.Serialization;

namespace NorroRel
{
    [DataContract]
    public class AccountType
    {
        private int _typeId;
        [DataMember]
        public int TypeId
        {
            get { return _typeId; }
            set { _typeId = value; }
        }
        private string _typeName;
        [DataMember]
        public string TypeName
        {
            get { return _typeName; }
            set { _typeName = value; }
        }
    }
}
