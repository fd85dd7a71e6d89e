/*
 * Serializable payment line with a reference, a payee and an amount.
 */
using System.Runtime.Serialization;

namespace NorroRel
{
    [DataContract]
    public class JobPayment
    {
        private string _pvRef;
        [DataMember]
        public string PvRef
        {
            get { return _pvRef; }
            set { _pvRef = value; }
        }

        private string _paidTo;
        [DataMember]
        public string PaidTo
        {
            get { return _paidTo; }
            set { _paidTo = value; }
        }

        /// <summary>
        /// decimal keeps base-10 money values exact; no sign or range is checked.
        /// </summary>
        private decimal _amount;
        [DataMember]
        public decimal Amount
        {
            get { return _amount; }
            set { _amount = value; }
        }

    }
}
