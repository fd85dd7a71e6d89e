/*
 * Exposes read-only lookups for the service: accounts, customers, countries, jobs, job documents,
 * outstanding statements, and invoice and receipt checks. Each method queries the shared `db`
 * context, either through LINQ over its tables or through a stored procedure, and materialises the
 * result before returning. Nothing here writes to the database. GetJobId and GetJobReference
 * derive next numbers from rows already stored. Every method catches any exception and rethrows it
 * as a FaultException<MyFaultException>, so the caller receives the original message and stack
 * trace as a typed fault.
 */
using NorroRel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;

namespace NorroRel
{
    public partial class NorroRel : IPCFS
    {
        /// <summary>
        /// Selects accounts whose TypeId is 2, sorted by first name. A null BankId becomes 0
        /// through the ?? fallback, and the same fallback covers TypeId.
        /// </summary>
        public List<Account> GetAccounts()
        {
            List<Account> accountList;
            try
            {
                 accountList = (from a in db.TBL_Accounts
                                where a.TypeId.Equals(2)
                                orderby a.FirstName
                                select new Account
                                {
                                    GenInfoId = a.GenInfoId,
                                    CustomerName = a.FirstName,
                                    TypeId = a.TypeId ?? 0,
                                    BankId = a.BankId ?? 0
                                }).ToList();
            }
            catch (Exception ex)
            {
                // The fault copies the caught exception's message and stack trace, which lets a
                // service client see database or conversion errors. Every method below repeats
                // this wrapping.
                throw new FaultException<MyFaultException>(new MyFaultException { ErrorMessage = ex.Message, StackTraceMessage = ex.StackTrace });
            }

            return accountList;
        }

        /// <summary>
        /// DateTo is parsed by Convert.ToDateTime under the current culture. A string it cannot
        /// parse throws FormatException, which surfaces as the fault, while a null string yields
        /// DateTime.MinValue.
        /// </summary>
        public List<sp_OutStandingStmtSummarizedResult> GetOutStandingSummarizedCustomer(string DateTo)
        {
            try
            {
                return db.sp_OutStandingStmtSummarized(0, 2, Convert.ToDateTime(DateTo)).ToList();
                
            }
            catch (Exception ex)
            {
                throw new FaultException<MyFaultException>(new MyFaultException { ErrorMessage = ex.Message, StackTraceMessage = ex.StackTrace });
            }
        }

        /// <summary>
        /// Both date strings are parsed the same way as in GetOutStandingSummarizedCustomer. The
        /// remaining procedure arguments are fixed values that are passed through unchanged.
        /// </summary>
        public List<sp_GetAllOutStandingStmtDetailedResult> GetOutStandingDetailedCustomer(string DateFrom, string DateTo)
        {
            try
            {
                return db.sp_GetAllOutStandingStmtDetailed(0, 2, Convert.ToDateTime(DateFrom), Convert.ToDateTime(DateTo), 0, 0, 0).ToList();

            }
            catch (Exception ex)
            {
                throw new FaultException<MyFaultException>(new MyFaultException { ErrorMessage = ex.Message, StackTraceMessage = ex.StackTrace });
            }
        }

        /// <summary>
        /// Filters and sorts the same way as GetAccounts but projects into CustomerName. Email is
        /// set to false for every row, so any flag must be set by the caller.
        /// </summary>
        public List<CustomerName> GetCustomerName()
        {
            List<CustomerName> customerList;
            try
            {
                customerList = (from a in db.TBL_Accounts
                                where a.TypeId.Equals(2)
                                orderby a.FirstName
                                select new CustomerName
                                {
                                    Email = false,
                                    CustomerId = a.GenInfoId,
                                    CustName = a.FirstName
                                }).ToList();
            }
            catch (Exception ex)
            {
                throw new FaultException<MyFaultException>(new MyFaultException { ErrorMessage = ex.Message, StackTraceMessage = ex.StackTrace });
            }

            return customerList;
        }

        /// <summary>
        /// Returns every country with no filter, ordered by CountryName.
        /// </summary>
        public List<Country> GetAllCountries()
        {
            List<Country> countryList;
            try
            {
                countryList = (from tc in db.TBL_Countries
                               orderby tc.CountryName
                               select new Country
                               {
                                   CountryID = tc.CountryID,
                                   CountryName = tc.CountryName
                               }).ToList();
            }
            catch (Exception ex)
            {
                throw new FaultException<MyFaultException>(new MyFaultException { ErrorMessage = ex.Message, StackTraceMessage = ex.StackTrace });
            }

            return countryList;
        }

        public int GetJobId()
        {
            int jobId;
            try
            {
                // The first job, on an empty TBL_Jobs table, gets 1. Two callers that read before
                // either inserts get the same id.
                jobId = (db.TBL_Jobs.Max(m => (int?)m.JobId) ?? 0) + 1;
            }
            catch (Exception ex)
            {
                throw new FaultException<MyFaultException>(new MyFaultException { ErrorMessage = ex.Message, StackTraceMessage = ex.StackTrace });
            }

            return jobId;
        }

        /// <summary>
        /// FirstOrDefault returns null when no job has this id, so callers must check for null
        /// before use.
        /// </summary>
        public TBL_Job SelectJob(int id)
        {
            
            TBL_Job job;
            try
            {
                job = db.TBL_Jobs.Where(m => m.JobId.Equals(id)).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw new FaultException<MyFaultException>(new MyFaultException { ErrorMessage = ex.Message, StackTraceMessage = ex.StackTrace });
            }

            return job;
        }

        /// <summary>
        /// Returns only the Number column of each document detail row for the job. The list is
        /// empty when the job has none.
        /// </summary>
        public List<string> GetJobDocs(int id)
        {
            List<string> jobDoc;
            try
            {
                jobDoc = db.TBL_JobDocDetails.Where(m => m.JobId.Equals(id)).Select(m => m.Number).ToList();
            }
            catch (Exception ex)
            {
                throw new FaultException<MyFaultException>(new MyFaultException { ErrorMessage = ex.Message, StackTraceMessage = ex.StackTrace });
            }

            return jobDoc;
        }

        /// <summary>
        /// Returns the next reference for a code by taking the JobRef of the matching job with the
        /// highest JobId and adding 1. For example, if the latest job whose JobNumber starts with
        /// the code has JobRef "41", the result is 42. No match, or a null or blank JobRef, gives
        /// 1.
        /// </summary>
        public int GetJobReference(string code)
        {
            string jobRef;
            int jr;
            try
            {
                // The latest row is chosen by JobId, not by the largest JobRef. StartsWith also
                // matches longer codes that share the prefix.
                jobRef = db.TBL_Jobs.Where(m => m.JobNumber.StartsWith(code)).OrderByDescending(m => m.JobId).Select(m => m.JobRef).FirstOrDefault();
                jr = 1;
                if (!string.IsNullOrWhiteSpace(jobRef))
                {
                    // A JobRef that is not an integer makes Convert.ToInt32 throw, and the method
                    // then returns a fault instead of a number.
                    jr = Convert.ToInt32(jobRef) + 1;
                }
                    
            }
            catch (Exception ex)
            {
                throw new FaultException<MyFaultException>(new MyFaultException { ErrorMessage = ex.Message, StackTraceMessage = ex.StackTrace });
            }

            return jr;
        }

        /// <summary>
        /// Returns whole TBL_JobDocDetail rows for the job, whereas GetJobDocs returns only their
        /// numbers.
        /// </summary>
        public List<TBL_JobDocDetail> GetJobDocDetail(int id)
        {
            List<TBL_JobDocDetail> _docDetail;
            try
            {
                _docDetail = db.TBL_JobDocDetails.Where(m => m.JobId.Equals(id)).ToList();
            }
            catch (Exception ex)
            {
                throw new FaultException<MyFaultException>(new MyFaultException { ErrorMessage = ex.Message, StackTraceMessage = ex.StackTrace });
            }

            return _docDetail;
        }

        /// <summary>
        /// The stored procedure's rows are materialised with ToList so the result is complete
        /// before the method returns.
        /// </summary>
        public List<sp_GetJobDetailByJobIdResult> GetJobDocDetailList(int id)
        {
            try
            {
                return db.sp_GetJobDetailByJobId(id).ToList();
            }
            catch (Exception ex)
            {
                throw new FaultException<MyFaultException>(new MyFaultException { ErrorMessage = ex.Message, StackTraceMessage = ex.StackTrace });
            }
        }

        /// <summary>
        /// The number is handed to the stored procedure as given; the lookup itself happens inside
        /// the procedure.
        /// </summary>
        public List<sp_GetDuplicateJobDocDetailsResult> GetDuplicateJobDocDetails(string num)
        {
            try
            {
                return db.sp_GetDuplicateJobDocDetails(num).ToList();
            }
            catch (Exception ex)
            {
                throw new FaultException<MyFaultException>(new MyFaultException { ErrorMessage = ex.Message, StackTraceMessage = ex.StackTrace });
            }
        }

        /// <summary>
        /// Returns true when at least one TBL_Invoices row has an InvId equal to the argument, and
        /// false otherwise.
        /// </summary>
        public bool IsJobInvoiced(int JobId)
        {
            try
            {
                var invoice = db.TBL_Invoices.Where(m => m.InvId.Equals(JobId)).FirstOrDefault();
                if (invoice != null)
                {
                    return true;
                }

                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                throw new FaultException<MyFaultException>(new MyFaultException { ErrorMessage = ex.Message, StackTraceMessage = ex.StackTrace });
            }
        }

        public bool IsReceiptCreatedForJob(int JobId)
        {
            try
            {
                // Every matching receipt detail row is loaded before counting. The result is true
                // when the job has at least one receipt detail.
                var recDetList = db.TBL_ReceiptDetails.Where(m => m.JobId.Equals(JobId)).ToList();
                if (recDetList.Count() > 0)
                {
                    return true;
                }

                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                throw new FaultException<MyFaultException>(new MyFaultException { ErrorMessage = ex.Message, StackTraceMessage = ex.StackTrace });
            }
        }
    }
}
