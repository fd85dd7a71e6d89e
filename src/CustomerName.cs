/*
 * Serializable customer entry with an id, a display name, a type id and an email flag, each held
 * in a private field.
 */
using System.Runtime.Serialization;
namespace NorroRel
{
    [DataContract]
    public class CustomerName
    {
        private int _customerId;
        [DataMember]
        public int CustomerId
        {
            get { return _customerId; }
            set { _customerId = value; }
        }

        private string _custName;
        [DataMember]
        public string CustName
        {
            get { return _custName; }
            set { _custName = value; }
        }

        private int _typeId;
        [DataMember]
        public int TypeId
        {
            get { return _typeId; }
            set { _typeId = value; }
        }

        /// <summary>
        /// A bool flag, not an address, and false by default.
        /// </summary>
        private bool _email;
        [DataMember]
        public bool Email
        {
            get { return _email; }
            set { _email = value; }
        }

    }
}
