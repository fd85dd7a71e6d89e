/*
 * Serializable summary of one customer job. It holds the job's id, number, date and type id, two
 * integer invoice indicators, and the owning customer's general-info id and name. Each property
 * only reads and writes its backing field, so all values come from whoever fills the object.
 */
using System.Runtime.Serialization;
using System;

namespace NorroRel
{
    [DataContract]
    public class CustomerJob
    {
        private int _jobId;
        [DataMember]
        public int JobId
        {
            get { return _jobId; }
            set { _jobId = value; }
        }

        /// <summary>
        /// The job number is a string, separate from the integer JobId.
        /// </summary>
        private string _jobNumber;
        [DataMember]
        public string JobNumber 
        {
            get { return _jobNumber; }
            set { _jobNumber = value; }
        }

        /// <summary>
        /// Not nullable, so a job built without a date carries DateTime.MinValue.
        /// </summary>
        private DateTime _jobDate;
        [DataMember]
        public DateTime JobDate
        {
            get { return _jobDate; }
            set { _jobDate = value; }
        }

        private int _jobTypeId;
        [DataMember]
        public int JobTypeId
        {
            get { return _jobTypeId; }
            set { _jobTypeId = value; }
        }

        /// <summary>
        /// Invoiced and HasInactiveInvoice are ints rather than bools, and nothing here limits them
        /// to 0 and 1.
        /// </summary>
        private int _Invoiced;
        [DataMember]
        public int Invoiced
        {
            get { return _Invoiced; }
            set { _Invoiced = value; }
        }
        private int _hasInactiveInvoice;
        [DataMember]
        public int HasInactiveInvoice
        {
            get { return _hasInactiveInvoice; }
            set { _hasInactiveInvoice = value; }
        }


        /// <summary>
        /// GenInfoId and CustomerName use the same names as on Account, so a job can be matched to
        /// its account record.
        /// </summary>
        private int _GeninfoId;
        [DataMember]
        public int GenInfoId
        {
            get { return _GeninfoId; }
            set { _GeninfoId = value; }
        }
        private string _Custname;
        [DataMember]
        public string CustomerName
        {
            get { return _Custname; }
            set { _Custname = value; }
        }


    }
}
