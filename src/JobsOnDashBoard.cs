/*
 * Serializable bundle for the dashboard: a list of job rows plus two counts, so one call can
 * return all three.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace NorroRel
{
    /// <summary>
    /// to show values the dash board 
    /// </summary>
    [DataContract]
    public class JobsOnDashBoard
    {
        /// <summary>
        /// No list is created here, so DashJobs is null until assigned.
        /// </summary>
        private List<sp_JobsOnDashBoardResult> _dashjobs;
        [DataMember]
        public List<sp_JobsOnDashBoardResult> DashJobs
        {
            get { return _dashjobs; }
            set { _dashjobs = value; }
        }
        /// <summary>
        /// Plain counts that default to 0; nothing here checks them against DashJobs.
        /// </summary>
        private int _PendingJobs;
        [DataMember]
        public int PendingJobs
        {
            get { return _PendingJobs; }
            set { _PendingJobs = value; }
        }
        private int _OnHoldInvoices;
        [DataMember]
        public int OnHoldInvoices
        {
            get { return _OnHoldInvoices; }
            set { _OnHoldInvoices = value; }
        }
    }
}
