/*
 * Serializable receipt line for a job. It holds the job id, a reference, the payer, and three
 * money values: amount, discount and loss.
 */
using System.Runtime.Serialization;

namespace NorroRel
{
    [DataContract]
    public class JobReceipt
    {
        private int _jobId;
        [DataMember]
        public int JobId
        {
            get { return _jobId; }
            set { _jobId = value; }
        }

        private string _rvRef;
        [DataMember]
        public string RvRef
        {
            get { return _rvRef; }
            set { _rvRef = value; }
        }

        private string _receiptFrom;
        [DataMember]
        public string ReceiptFrom
        {
            get { return _receiptFrom; }
            set { _receiptFrom = value; }
        }

        /// <summary>
        /// Amount, Discount and Loss are stored independently, and nothing here derives one from
        /// another. Callers that need a net figure compute it themselves, for example 100 − 5 − 2 =
        /// 93.
        /// </summary>
        private decimal _amount;
        [DataMember]
        public decimal Amount
        {
            get { return _amount; }
            set { _amount = value; }
        }

        private decimal _discount;
        [DataMember]
        public decimal Discount
        {
            get { return _discount; }
            set { _discount = value; }
        }

        private decimal _loss;
        [DataMember]
        public decimal Loss
        {
            get { return _loss; }
            set { _loss = value; }
        }

    }
}
