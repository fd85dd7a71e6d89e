/*
 * Serializable account record that carries a general-info id, customer name, account type id, and
 * a bank id with its bank name. Each property only reads and writes its private backing field,
 * with no checks or defaults beyond the language defaults.
 */
using System.Runtime.Serialization;

namespace NorroRel
{
    /// <summary>
    /// DataContractSerializer writes only members marked DataMember, so a new property added
    /// without that attribute will not be sent.
    /// </summary>
    [DataContract]
    public class Account
    {
        private int _gnInfoId;
        [DataMember]
        public int GenInfoId
        {
            get { return _gnInfoId; }
            set { _gnInfoId = value; }
        }
        private string _Custname;
        [DataMember]
        public string CustomerName
        {
            get { return _Custname; }
            set { _Custname = value; }
        }


        private int _typeid;
        [DataMember]
        public int TypeId
        {
            get { return _typeid; }
            set { _typeid = value; }
        }


        /// <summary>
        /// BankId and BankName are set separately; nothing here keeps the name in step with the id.
        /// </summary>
        private int _bankid;
        [DataMember]
        public int BankId
        {
            get { return _bankid; }
            set { _bankid = value; }
        }


        private string _bankname;
        [DataMember]
        public string BankName
        {
            get { return _bankname; }
            set { _bankname = value; }
        }

    }
}
