/*
 * Serializable invoice summary for a job: reference, date, an invoiced flag and a status flag.
 */
using System;
using System.Runtime.Serialization;

namespace NorroRel
{
    [DataContract]
    public class JobInvoice
    {
        private string _invoiceRef;
        [DataMember]
        public string InvoiceRef
        {
            get { return _invoiceRef; }
            set { _invoiceRef = value; }
        }

        /// <summary>
        /// Not nullable, so an unset date is DateTime.MinValue.
        /// </summary>
        private DateTime _invoiceDate;
        [DataMember]
        public DateTime InvoiceDate
        {
            get { return _invoiceDate; }
            set { _invoiceDate = value; }
        }

        private bool _invoiced;
        [DataMember]
        public bool Invoiced
        {
            get { return _invoiced; }
            set { _invoiced = value; }
        }

        /// <summary>
        /// Status is a bool separate from Invoiced; this class gives neither flag any further
        /// meaning.
        /// </summary>
        private bool _status;
        [DataMember]
        public bool Status
        {
            get { return _status; }
            set { _status = value; }
        }

    }
}
