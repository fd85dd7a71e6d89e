/*
 * Read-only lookups of a job's invoice, receipts and payments, of invoice and proforma invoice
 * records, of stored-procedure results for the invoice add and edit screens, and of income account
 * types for a service. Every method queries the shared `db` data context and returns either a
 * materialised list or a single row. Any exception is caught and rethrown as a
 * `FaultException<MyFaultException>` carrying the original message and stack trace, so callers
 * receive one fault type for every failure. No method writes data, so the methods can be called in
 * any order.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq.Mapping;
using System.Linq;
using System.ServiceModel;

namespace NorroRel
{   
    public partial class NorroRel : IPCFS
    {
        /// <summary>
        /// Returns null when the job has no matching row in the join.
        /// </summary>
        public JobInvoice GetInvoiceForJob(int jobid)
        {
            try
            {
               
               // The job's `JobId` is matched against the invoice's `InvId`. Because this is an
               // inner join, a job with no such invoice row yields no result.
               var jobInvoice = from j in db.TBL_Jobs 
                          join i in db.TBL_Invoices on j.JobId equals i.InvId
                          where j.JobId == jobid 
                      select new JobInvoice
                      {
                          Invoiced = Convert.ToBoolean(j.Invoiced),    
                          InvoiceRef = i.InvNumber, 
                          InvoiceDate = Convert.ToDateTime(i.InvDate),
                          Status = Convert.ToBoolean(j.HasInactiveInvoice) 
                      };
               // The query is deferred and first runs here, inside the try. A database error
               // therefore surfaces as the fault below. With no `orderby`, which row comes back
               // when several match is not defined.
               return jobInvoice.FirstOrDefault();
            }
            catch (Exception ex)
            {
                // The exception message and stack trace are passed to the caller inside the fault
                // detail.
                throw new FaultException<MyFaultException>(new MyFaultException  { ErrorMessage = ex.Message, StackTraceMessage = ex.StackTrace });
            }
        }

        /// <summary>
        /// Receipts recorded against the job, oldest first; cancelled receipts are left out.
        /// </summary>
        public List<JobReceipt> GetReceiptForJob(int jobid)
        {
            try
            {
                // The account join is a left join through `into` and `DefaultIfEmpty`, so a
                // receipt with no matching account is still returned with `ReceiptFrom` set to
                // null. The `(int?)` casts make the key types match the nullable foreign keys,
                // which `join ... equals` requires.
                var rcpt = from rd in db.TBL_ReceiptDetails
                           join r in db.TBL_Receipts on rd.RvId equals (int?)r.RvId
                           join a in db.TBL_Accounts on r.GenInfoId_RvInvoiceTo equals (int?)a.GenInfoId into ra
                           from a in ra.DefaultIfEmpty()
                           where rd.JobId == jobid && !(r.IsCancelled ?? false) && !(rd.IsCancelled ?? false)
                           orderby r.RVDate
                           select new JobReceipt
                           {
                               // A null cancel flag on either the receipt or its detail line
                               // counts as not cancelled. A null amount, discount or loss becomes
                               // 0, so a line with only `Amount = 150` comes back as 150, 0 and 0.
                               JobId = jobid,
                               RvRef = r.RVRef,
                               ReceiptFrom = a.FirstName,
                               Amount = rd.Amount ?? 0m,
                               Discount = rd.Discount ?? 0m,
                               Loss = rd.Loss ?? 0m
                           };
                // `ToList` runs the query inside the try, so SQL errors are wrapped like any
                // others.
                return rcpt.ToList();
            }
            catch (Exception ex)
            {
                throw new FaultException<MyFaultException>(new MyFaultException  { ErrorMessage = ex.Message, StackTraceMessage = ex.StackTrace });
            }
        }

        /// <summary>
        /// Payments made out against the job, oldest first; cancelled payments are left out.
        /// </summary>
        public List<JobPayment> GetPaymentForJob(int jobid)
        {
            try
            {
                // This mirrors the receipt query. The left join keeps payments whose payee account
                // is missing, with `PaidTo` set to null. A null cancel flag counts as not
                // cancelled, and a null amount becomes 0.
                var pay = from pd in db.TBL_PaymentDetails
                          join p in db.TBL_Payments on pd.PvId equals (int?)p.PvId
                          join a in db.TBL_Accounts on p.GenInfoId_PayToAccount equals (int?)a.GenInfoId into pa
                          from a in pa.DefaultIfEmpty()
                          where pd.JobId == jobid && !(p.IsCancelled ?? false) && !(pd.IsCancelled ?? false)
                          orderby p.PVDate
                          select new JobPayment { PvRef = p.PVRef, PaidTo = a.FirstName, Amount = pd.Amount ?? 0m };
                // The query runs here, so database failures are caught below.
                return pay.ToList();
            }
            catch (Exception ex)
            {
                throw new FaultException<MyFaultException>(new MyFaultException  { ErrorMessage = ex.Message, StackTraceMessage = ex.StackTrace });
            }
        }

        /// <summary>
        /// Returns the invoice row itself, or null when no invoice has this id.
        /// </summary>
        public TBL_Invoice SelectInvoice(int id)
        {
            try
            {
                // `Equals` on the key is translated to a SQL equality test, so the filter runs in
                // the database.
                return (from m in db.TBL_Invoices
                            where m.InvId.Equals(id)
                            select m).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw new FaultException<MyFaultException>(new MyFaultException { ErrorMessage = ex.Message, StackTraceMessage = ex.StackTrace });
            }
        }

        /// <summary>
        /// This works like `SelectInvoice` but reads the proforma invoice table, and returns null
        /// when there is no match.
        /// </summary>
        public TBL_ProformaInvoice SelectProformaInvoice(int id)
        {
            try
            {
                return (from m in db.TBL_ProformaInvoices
                        where m.InvId.Equals(id)
                        select m).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw new FaultException<MyFaultException>(new MyFaultException { ErrorMessage = ex.Message, StackTraceMessage = ex.StackTrace });
            }
        }

        /// <summary>
        /// All three arguments go straight to the stored procedure. `ToList` reads the whole result
        /// set before the context's reader is released.
        /// </summary>
        public List<sp_GetInvoiceDetailsResult> GetInvoiceDetails(int InvId, int JobTypeId, string JobLocation)
        {
            try
            {
                return db.sp_GetInvoiceDetails(InvId, JobTypeId, JobLocation).ToList<sp_GetInvoiceDetailsResult>();
            }
            catch (Exception ex)
            {
                throw new FaultException<MyFaultException>(new MyFaultException { ErrorMessage = ex.Message, StackTraceMessage = ex.StackTrace });
            }
        }

        /// <summary>
        /// This is the proforma counterpart of `GetInvoiceDetails`, with the same parameters and
        /// the same full materialisation.
        /// </summary>
        public List<sp_GetProformaInvoiceDetailsResult> GetProformaInvoiceDetails(int InvId, int JobTypeId, string JobLocation)
        {
            try
            {
                return db.sp_GetProformaInvoiceDetails(InvId, JobTypeId, JobLocation).ToList<sp_GetProformaInvoiceDetailsResult>();
            }
            catch (Exception ex)
            {
                throw new FaultException<MyFaultException>(new MyFaultException { ErrorMessage = ex.Message, StackTraceMessage = ex.StackTrace });
            }
        }

        /// <summary>
        /// Only the first row of the procedure's result is kept. The method returns null when the
        /// procedure returns no rows.
        /// </summary>
        public sp_GetInvoiceDataWhileAddResult GetInvoiceDataWhileAdd(int jobid)
        {
            try
            {
                return db.sp_GetInvoiceDataWhileAdd(jobid).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw new FaultException<MyFaultException>(new MyFaultException { ErrorMessage = ex.Message, StackTraceMessage = ex.StackTrace });
            }
        }

        /// <summary>
        /// Takes an invoice id rather than a job id. As above, it keeps the first row or returns
        /// null.
        /// </summary>
        public sp_GetInvoiceDataWhileEditResult GetInvoiceDataWhileEdit(int invid)
        {
            try
            {
                return db.sp_GetInvoiceDataWhileEdit(invid).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw new FaultException<MyFaultException>(new MyFaultException { ErrorMessage = ex.Message, StackTraceMessage = ex.StackTrace });
            }
        }

        /// <summary>
        /// This is the proforma version of the add lookup. It keys on the job and returns the first
        /// row or null.
        /// </summary>
        public sp_GetProformaInvoiceDataWhileAddResult GetProformaInvoiceDataWhileAdd(int jobid)
        {
            try
            {
                return db.sp_GetProformaInvoiceDataWhileAdd(jobid).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw new FaultException<MyFaultException>(new MyFaultException { ErrorMessage = ex.Message, StackTraceMessage = ex.StackTrace });
            }
        }

        /// <summary>
        /// This is the proforma version of the edit lookup. It keys on the invoice and returns the
        /// first row or null.
        /// </summary>
        public sp_GetProformaInvoiceDataWhileEditResult GetProformaInvoiceDataWhileEdit(int invid)
        {
            try
            {
                return db.sp_GetProformaInvoiceDataWhileEdit(invid).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw new FaultException<MyFaultException>(new MyFaultException { ErrorMessage = ex.Message, StackTraceMessage = ex.StackTrace });
            }
        }

        public List<JobIncomeAcc> GetJobIncomeAccounts(int id)
        {
            try
            {
                // The id picks which flag column filters the income account types. Only four
                // service values are handled.
                switch (id)
                {
                    case (int)TELSATOR_DLL.CommonFunctions.ServiceID.Air:
                        // Type id 0 is always excluded. Sorting uses the projected display order
                        // and then the description. For example, two types with order 1,
                        // "Handling" and "Freight", come back as Freight, then Handling.
                        return db.TBL_JobIncomeAccounts.Where(jia => jia.Air.Equals(true) && jia.JobIncTypeID != 0)
                            .Select(jia => new JobIncomeAcc() 
                            { 
                                JobIncTypeId = jia.JobIncTypeID,
                                JobIncTypeDesc = jia.JobIncTypeDesc,
                                JIncTypeDispOrder = Convert.ToInt16(jia.JIncTypeDispOrder)
                            })
                            .OrderBy(m => m.JIncTypeDispOrder)
                            .ThenBy(m => m.JobIncTypeDesc).ToList<JobIncomeAcc>();

                    // Same query, filtered on the `Sea` flag.
                    case (int)TELSATOR_DLL.CommonFunctions.ServiceID.Sea:
                        return db.TBL_JobIncomeAccounts.Where(jia => jia.Sea.Equals(true) && jia.JobIncTypeID != 0)
                            .Select(jia => new JobIncomeAcc()
                            {
                                JobIncTypeId = jia.JobIncTypeID,
                                JobIncTypeDesc = jia.JobIncTypeDesc,
                                JIncTypeDispOrder = Convert.ToInt16(jia.JIncTypeDispOrder)
                            })
                            .OrderBy(m => m.JIncTypeDispOrder)
                            .ThenBy(m => m.JobIncTypeDesc).ToList<JobIncomeAcc>();

                    // Same query, filtered on the `Exp` flag.
                    case (int)TELSATOR_DLL.CommonFunctions.ServiceID.Expo:
                        return db.TBL_JobIncomeAccounts.Where(jia => jia.Exp.Equals(true) && jia.JobIncTypeID != 0)
                            .Select(jia => new JobIncomeAcc()
                            {
                                JobIncTypeId = jia.JobIncTypeID,
                                JobIncTypeDesc = jia.JobIncTypeDesc,
                                JIncTypeDispOrder = Convert.ToInt16(jia.JIncTypeDispOrder)
                            })
                            .OrderBy(m => m.JIncTypeDispOrder)
                            .ThenBy(m => m.JobIncTypeDesc).ToList<JobIncomeAcc>();

                    // Same query, filtered on the `Land` flag.
                    case (int)TELSATOR_DLL.CommonFunctions.ServiceID.Land:
                        return db.TBL_JobIncomeAccounts.Where(jia => jia.Land.Equals(true) && jia.JobIncTypeID != 0)
                            .Select(jia => new JobIncomeAcc()
                            {
                                JobIncTypeId = jia.JobIncTypeID,
                                JobIncTypeDesc = jia.JobIncTypeDesc,
                                JIncTypeDispOrder = Convert.ToInt16(jia.JIncTypeDispOrder)
                            })
                            .OrderBy(m => m.JIncTypeDispOrder)
                            .ThenBy(m => m.JobIncTypeDesc).ToList<JobIncomeAcc>();

                    default:
                        // An unrecognised service id returns null rather than an empty list, so
                        // callers must check for null before enumerating.
                        return null;
                }
            }
            catch (Exception ex)
            {
                // This also covers failures raised while `ToList` runs any of the four queries.
                throw new FaultException<MyFaultException>(new MyFaultException { ErrorMessage = ex.Message, StackTraceMessage = ex.StackTrace });
            }
        }

    }
}
