/*
 * These service operations read and write receipt and payment audit rows, run account and job
 * searches, and check a job's invoice state, all through the shared data context db. Each method
 * wraps any exception in a FaultException carrying the original message and stack trace.
 * SaveReceiptAuditTrial treats the stored receipt as the old values and the incoming one as the
 * new values, so it must run before the stored receipt is overwritten. GetReceiptAuditTrail reads
 * the rows it writes back by the receipt's RVRef. The searches take positional string lists that
 * are converted to typed stored procedure arguments, and the job search returns its rows as a byte
 * array.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.ServiceModel;

namespace NorroRel
{
    public partial class NorroRel : IPCFS
    {
        /// <summary>
        /// Compares the stored receipt having the same RvId with the incoming r and queues one Edit
        /// row per differing field, then inserts them all with a single submit. If no stored
        /// receipt exists the list stays empty, nothing is inserted and the method still returns
        /// true.
        /// </summary>
        public bool SaveReceiptAuditTrial(TBL_Receipt r, List<TBL_ReceiptDetail> rdetail)
        {
            try
            {
                List<TBL_AuditTrail> auditTrails = new List<TBL_AuditTrail>();
                // The stored receipt supplies the old values; a null result means the receipt is
                // new and no comparison is made.
                var rcpt = db.TBL_Receipts.Where(m => m.RvId.Equals(r.RvId)).FirstOrDefault();
                // The new Rec By description and the new receiving account with its type are
                // looked up here, before the null check, so these queries run for new receipts
                // too; the account type is needed later for the Rec Mode comparison.
                TBL_ReceiptBy receivedByNew = db.TBL_ReceiptBies.Where(m => m.RByID.Equals(r.RByID)).FirstOrDefault();
                var receivedInNew = db.TBL_Accounts.Where(m => m.GenInfoId.Equals(r.GenInfoId_RvAccount)).FirstOrDefault();
                var accountTypeNew = db.TBL_AccountTypes.Where(m => m.TypeId.Equals(receivedInNew.TypeId)).FirstOrDefault();

                    // Every field comparison below sits inside this check, so edits to an existing
                    // receipt are the only thing that produces audit rows.
                    if (rcpt != null)
                    {
                        // The old receiving account and its type are the baseline for the Rec Mode
                        // comparison further down.
                        var receivedInOld = db.TBL_Accounts.Where(m => m.GenInfoId.Equals(rcpt.GenInfoId_RvAccount)).FirstOrDefault();
                        var accountTypeOld = db.TBL_AccountTypes.Where(m => m.TypeId.Equals(receivedInOld.TypeId)).FirstOrDefault();
                        // The change is detected on the ids, but the row records the
                        // human-readable descriptions of the old and new receipt-by entries, with
                        // NA standing in for an empty description.
                        if (rcpt.RByID != r.RByID)
                        {
                            var receivedByOld = db.TBL_ReceiptBies.Where(m => m.RByID.Equals(rcpt.RByID)).FirstOrDefault();


                            auditTrails.Add(
                                new TBL_AuditTrail()
                                {

                                    ScreenName = "Receipt",
                                    JobNo = "-",
                                    PrimaryKey = rcpt.RVRef,
                                    SubKey1 = "-",
                                    SubKey2 = "-",
                                    Action = "Edit",
                                    ActionDate = System.DateTime.Now,
                                    FieldName = "Rec By",
                                    ChangeFrom = (string.IsNullOrEmpty(receivedByOld.RByDesc) ? "NA" : receivedByOld.RByDesc),
                                    ChangeTo = (string.IsNullOrEmpty(receivedByNew.RByDesc) ? "NA" : receivedByNew.RByDesc),
                                    ChangeBy = r.EditBy
                                });
                        }
                        // The dates are recorded through ToString, so the text written depends on
                        // the server's current culture.
                        if (rcpt.RVDate != r.RVDate)
                        {

                            auditTrails.Add(
                                new TBL_AuditTrail()
                                {

                                    ScreenName = "Receipt",
                                    JobNo = "-",
                                    PrimaryKey = rcpt.RVRef,
                                    SubKey1 = "-",
                                    SubKey2 = "-",
                                    Action = "Edit",
                                    ActionDate = System.DateTime.Now,
                                    FieldName = "Date",
                                    ChangeFrom = rcpt.RVDate.ToString(),
                                    ChangeTo = r.RVDate.ToString(),
                                    ChangeBy = r.EditBy
                                });
                        }
                        // The old and new invoice-to accounts are fetched only when the ids
                        // differ; the null-conditional reads mean an id with no matching account
                        // is logged as NA rather than failing.
                        if (rcpt.GenInfoId_RvInvoiceTo != r.GenInfoId_RvInvoiceTo)
                        {
                            var accountOld = db.TBL_Accounts.Where(x => x.GenInfoId.Equals(rcpt.GenInfoId_RvInvoiceTo)).FirstOrDefault();
                            var accountNew = db.TBL_Accounts.Where(x => x.GenInfoId.Equals(r.GenInfoId_RvInvoiceTo)).FirstOrDefault();
                            auditTrails.Add(
                            new TBL_AuditTrail()
                            {

                                ScreenName = "Receipt",
                                JobNo = "-",
                                PrimaryKey = rcpt.RVRef,
                                SubKey1 = "-",
                                SubKey2 = "-",
                                Action = "Edit",
                                ActionDate = System.DateTime.Now,
                                FieldName = "Rec From",
                                ChangeFrom = string.IsNullOrEmpty(accountOld?.FirstName) ? "NA" : accountOld.FirstName,
                                ChangeTo = string.IsNullOrEmpty(accountNew?.FirstName) ? "NA" : accountNew.FirstName,
                                ChangeBy = r.EditBy
                            });

                        }
                        // Same pattern as Rec From, but for the receiving account, which is also
                        // the account whose type drives the Rec Mode row.
                        if (rcpt.GenInfoId_RvAccount != r.GenInfoId_RvAccount)
                        {
                            var accountOld = db.TBL_Accounts.Where(x => x.GenInfoId.Equals(rcpt.GenInfoId_RvAccount)).FirstOrDefault();
                            var accountNew = db.TBL_Accounts.Where(x => x.GenInfoId.Equals(r.GenInfoId_RvAccount)).FirstOrDefault();
                            auditTrails.Add(
                            new TBL_AuditTrail()
                            {

                                ScreenName = "Receipt",
                                JobNo = "-",
                                PrimaryKey = rcpt.RVRef,
                                SubKey1 = "-",
                                SubKey2 = "-",
                                Action = "Edit",
                                ActionDate = System.DateTime.Now,
                                FieldName = "Rec In",
                                ChangeFrom = string.IsNullOrEmpty(accountOld?.FirstName) ? "NA" : accountOld.FirstName,
                                ChangeTo = string.IsNullOrEmpty(accountNew?.FirstName) ? "NA" : accountNew.FirstName,
                                ChangeBy = r.EditBy
                            });
                        }
                        // Rec Mode compares the account types of the old and new receiving
                        // accounts, so moving Rec In to an account of a different type logs both a
                        // Rec In row and a Rec Mode row. Moving to another account of the same
                        // type logs only Rec In.
                        if (receivedInOld.TypeId != receivedInNew.TypeId)
                        {
                            // These re-read the same type rows already loaded as accountTypeOld
                            // and accountTypeNew, looking each up by its own TypeId.
                            var receiptModeOld = db.TBL_AccountTypes.Where(x => x.TypeId.Equals(accountTypeOld.TypeId)).FirstOrDefault();
                            var receiptModeNew = db.TBL_AccountTypes.Where(x => x.TypeId.Equals(accountTypeNew.TypeId)).FirstOrDefault();
                            auditTrails.Add(
                                new TBL_AuditTrail()
                                {

                                    ScreenName = "Receipt",
                                    JobNo = "-",
                                    PrimaryKey = rcpt.RVRef,
                                    SubKey1 = "-",
                                    SubKey2 = "-",
                                    Action = "Edit",
                                    ActionDate = System.DateTime.Now,
                                    FieldName = "Rec Mode",
                                    ChangeFrom = string.IsNullOrEmpty(receiptModeOld.TypeName) ? "NA" : receiptModeOld.TypeName,
                                    ChangeTo = string.IsNullOrEmpty(receiptModeNew.TypeName) ? "NA" : receiptModeNew.TypeName,
                                    ChangeBy = r.EditBy
                                });
                        }
                        // The NA fallback only takes effect when the value renders as an empty
                        // string; if Amount is a nullable type holding null, ToString returns an
                        // empty string and NA is logged.
                        if (rcpt.Amount != r.Amount)
                        {
                            auditTrails.Add(
                            new TBL_AuditTrail()
                            {

                                ScreenName = "Receipt",
                                JobNo = "-",
                                PrimaryKey = rcpt.RVRef,
                                SubKey1 = "-",
                                SubKey2 = "-",
                                Action = "Edit",
                                ActionDate = System.DateTime.Now,
                                FieldName = "Amount",
                                ChangeFrom = string.IsNullOrEmpty(rcpt.Amount.ToString()) ? "NA" : rcpt.Amount.ToString(),
                                ChangeTo = string.IsNullOrEmpty(r.Amount.ToString()) ? "NA" : r.Amount.ToString(),
                                ChangeBy = r.EditBy
                            });
                        }
                        // String inequality is ordinal, so null versus an empty cheque number
                        // counts as a change even though both sides are then written as NA.
                        if (rcpt.ChequeNo != r.ChequeNo)
                        {

                            auditTrails.Add(
                                new TBL_AuditTrail()
                                {

                                    ScreenName = "Receipt",
                                    JobNo = "-",
                                    PrimaryKey = rcpt.RVRef,
                                    SubKey1 = "-",
                                    SubKey2 = "-",
                                    Action = "Edit",
                                    ActionDate = System.DateTime.Now,
                                    FieldName = "Cheque No",
                                    ChangeFrom = (string.IsNullOrEmpty(rcpt.ChequeNo) ? "NA" : rcpt.ChequeNo),
                                    ChangeTo = (string.IsNullOrEmpty(r.ChequeNo) ? "NA" : r.ChequeNo),
                                    ChangeBy = r.EditBy
                                });
                        }
                        // The cheque date follows the Amount pattern: an empty rendering, as a
                        // null nullable value would give, is logged as NA.
                        if (rcpt.ChequeDate != r.ChequeDate)
                        {

                            auditTrails.Add(
                                    new TBL_AuditTrail()
                                    {

                                        ScreenName = "Receipt",
                                        JobNo = "-",
                                        PrimaryKey = rcpt.RVRef,
                                        SubKey1 = "-",
                                        SubKey2 = "-",
                                        Action = "Edit",
                                        ActionDate = System.DateTime.Now,
                                        FieldName = "Cheque Date",
                                        ChangeFrom = (string.IsNullOrEmpty(rcpt.ChequeDate.ToString()) ? "NA" : rcpt.ChequeDate.ToString()),
                                        ChangeTo = (string.IsNullOrEmpty(r.ChequeDate.ToString()) ? "NA" : r.ChequeDate.ToString()),
                                        ChangeBy = r.EditBy
                                    });
                        }
                        // Bank uses the same ordinal comparison as the cheque number, so null
                        // versus empty also yields an NA to NA row here.
                        if (rcpt.Bank != r.Bank)
                        {

                            auditTrails.Add(
                                    new TBL_AuditTrail()
                                    {

                                        ScreenName = "Receipt",
                                        JobNo = "-",
                                        PrimaryKey = rcpt.RVRef,
                                        SubKey1 = "-",
                                        SubKey2 = "-",
                                        Action = "Edit",
                                        ActionDate = System.DateTime.Now,
                                        FieldName = "Bank Of Cheque",
                                        ChangeFrom = (string.IsNullOrEmpty(rcpt.Bank) ? "NA" : rcpt.Bank),
                                        ChangeTo = (string.IsNullOrEmpty(r.Bank) ? "NA" : r.Bank),
                                        ChangeBy = r.EditBy
                                    });
                        }
                        // The flag is a nullable bool shown as Yes only when it holds true. Null
                        // and false both display as No, yet the inequality treats them as
                        // different, so a null to false change logs a row reading No to No.
                        if (rcpt.IsTransfer != r.IsTransfer)
                        {
                            auditTrails.Add(
                            new TBL_AuditTrail()
                            {

                                ScreenName = "Receipt",
                                JobNo = "-",
                                PrimaryKey = rcpt.RVRef,
                                SubKey1 = "-",
                                SubKey2 = "-",
                                Action = "Edit",
                                ActionDate = System.DateTime.Now,
                                FieldName = "Transfer",
                                ChangeFrom = (rcpt.IsTransfer.HasValue && (bool)rcpt.IsTransfer ? "Yes" : "No"),
                                ChangeTo = (r.IsTransfer.HasValue && (bool)r.IsTransfer ? "Yes" : "No"),
                                ChangeBy = r.EditBy
                            });
                        }
                        // Cancelled uses the same nullable mapping as Transfer, so a null to false
                        // change also produces a No to No row.
                        if (rcpt.IsCancelled != r.IsCancelled)
                        {
                            auditTrails.Add(
                                    new TBL_AuditTrail()
                                    {

                                        ScreenName = "Receipt",
                                        JobNo = "-",
                                        PrimaryKey = rcpt.RVRef,
                                        SubKey1 = "-",
                                        SubKey2 = "-",
                                        Action = "Edit",
                                        ActionDate = System.DateTime.Now,
                                        FieldName = "Cancelled",
                                        ChangeFrom = (rcpt.IsCancelled.HasValue && (bool)rcpt.IsCancelled ? "Yes" : "No"),
                                        ChangeTo = (r.IsCancelled.HasValue && (bool)r.IsCancelled ? "Yes" : "No"),
                                        ChangeBy = r.EditBy
                                    });
                        }
                        // Remarks are compared ordinally as well; differences in case or
                        // whitespace alone are enough to log a row.
                        if (rcpt.Remarks != r.Remarks)
                        {

                            auditTrails.Add(
                                    new TBL_AuditTrail()
                                    {

                                        ScreenName = "Receipt",
                                        JobNo = "-",
                                        PrimaryKey = rcpt.RVRef,
                                        SubKey1 = "-",
                                        SubKey2 = "-",
                                        Action = "Edit",
                                        ActionDate = System.DateTime.Now,
                                        FieldName = "Remarks",
                                        ChangeFrom = (string.IsNullOrEmpty(rcpt.Remarks) ? "NA" : rcpt.Remarks),
                                        ChangeTo = (string.IsNullOrEmpty(r.Remarks) ? "NA" : r.Remarks),
                                        ChangeBy = r.EditBy
                                    });
                        }
                    }

                // The rows are only queued here. The single SubmitChanges that follows writes them
                // together, and it also flushes any other pending changes tracked by the shared
                // context.
                db.TBL_AuditTrails.InsertAllOnSubmit(auditTrails);
                db.SubmitChanges();
                return true;
            }
            catch (Exception ex)
            {
                // Every failure, including a missing lookup row or a database error, reaches the
                // client as this typed fault carrying only the message and stack trace text.
                throw new FaultException<MyFaultException>(new MyFaultException
                {
                    ErrorMessage = ex.Message,
                    StackTraceMessage = ex.StackTrace
                });
            }
        }


        /// <summary>
        /// Returns the receipt screen's audit rows whose PrimaryKey matches, which
        /// SaveReceiptAuditTrial fills with the receipt's RVRef. Rows come back newest first; an
        /// unknown key gives an empty list.
        /// </summary>
        public List<TBL_AuditTrail> GetReceiptAuditTrail(string PrimaryKey)
        {
            try
            {
                return db.TBL_AuditTrails.Where(x => x.PrimaryKey == PrimaryKey && x.ScreenName == "Receipt").OrderByDescending(x => x.ActionDate).ToList();
            }
            catch (Exception ex)
            {
                throw new FaultException<MyFaultException>(new MyFaultException
                {
                    ErrorMessage = ex.Message,
                    StackTraceMessage = ex.StackTrace
                });
            }
        }
        /// <summary>
        /// Payment rows are matched on SubKey1 rather than PrimaryKey and limited to the Payment
        /// screen name, newest first.
        /// </summary>
        public List<TBL_AuditTrail> GetPaymentAuditTrail(string Subkey1)
        {
            try
            {
                return db.TBL_AuditTrails.Where(x => x.SubKey1 == Subkey1 && x.ScreenName == "Payment").OrderByDescending(x => x.ActionDate).ToList();
            }
            catch (Exception ex)
            {
                throw new FaultException<MyFaultException>(new MyFaultException
                {
                    ErrorMessage = ex.Message,
                    StackTraceMessage = ex.StackTrace
                });
            }
        }
        /// <summary>
        /// obj is positional: item 0 is passed as a string and items 1 and 2 are converted to
        /// integers.
        /// </summary>
        public List<sp_GetAccountSearchDetailsResult> GetAccountSearchDetails(List<string> obj = null)
        {
            try
            {
                // With a null list every null-conditional read yields null, and Convert.ToInt32 of
                // a null string returns 0, so the procedure is called with null, 0 and 0. A
                // non-null list with fewer than three items throws, and that is turned into a
                // fault.
                return db.sp_GetAccountSearchDetails(obj?[0], Convert.ToInt32(obj?[1]), Convert.ToInt32(obj?[2])).ToList();
            }
            catch (Exception ex)
            {
                throw new FaultException<MyFaultException>(new MyFaultException
                {
                    ErrorMessage = ex.Message,
                    StackTraceMessage = ex.StackTrace
                });
            }
        }

        /// <summary>
        /// Returns the first account whose GenInfoId equals id, or null when none matches.
        /// </summary>
        public TBL_Account SelectAccount(int id)
        {
            try
            {
                return db.TBL_Accounts.Where(m => m.GenInfoId.Equals(id)).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw new FaultException<MyFaultException>(new MyFaultException
                {
                    ErrorMessage = ex.Message,
                    StackTraceMessage = ex.StackTrace
                });
            }
        }
        /// <summary>
        /// Returns every contact number row for the account; an unknown id gives an empty list
        /// rather than null.
        /// </summary>
        public List<TBL_AccountContactNmbr> GetAccNumbr(int id)
        {
            try
            {
                return db.TBL_AccountContactNmbrs.Where(m => m.GenInfoId.Equals(id)).ToList();
            }
            catch (Exception ex)
            {
                throw new FaultException<MyFaultException>(new MyFaultException
                {
                    ErrorMessage = ex.Message,
                    StackTraceMessage = ex.StackTrace
                });
            }
        }

        /// <summary>
        /// obj holds 22 positional strings. Items 0, 1 and 5 to 8 become dates, items 2 to 4 and 21
        /// pass through as strings, and items 9 to 20 become integers. With a null list the dates
        /// become DateTime.MinValue, the integers 0 and the strings null, while a non-null list
        /// must hold all 22 items.
        /// </summary>
        public byte[] GetJobSearchDetails(List<string> obj = null)
        {
            try
            {
                var results = db.sp_GetJobSearchDetails(
                                            Convert.ToDateTime(obj?[0]),
                                            Convert.ToDateTime(obj?[1]),
                                            obj?[2],
                                            obj?[3],
                                            obj?[4],
                                            Convert.ToDateTime(obj?[5]),
                                            Convert.ToDateTime(obj?[6]),
                                            Convert.ToDateTime(obj?[7]),
                                            Convert.ToDateTime(obj?[8]),
                                            Convert.ToInt32(obj?[9]),
                                            Convert.ToInt32(obj?[10]),
                                            Convert.ToInt32(obj?[11]),
                                            Convert.ToInt32(obj?[12]),
                                            Convert.ToInt32(obj?[13]),
                                            Convert.ToInt32(obj?[14]),
                                            Convert.ToInt32(obj?[15]),
                                            Convert.ToInt32(obj?[16]),
                                            Convert.ToInt32(obj?[17]),
                                            Convert.ToInt32(obj?[18]),
                                            Convert.ToInt32(obj?[19]),
                                            Convert.ToInt32(obj?[20]),
                                            obj?[21]
                                            ).ToList();
                // These 21 names are handed with the result rows to build the DataTable, so their
                // spelling and order decide the columns the caller receives and must stay in step
                // with the procedure's result.
                string[] arrColumnNames = new string[] { "Inactive", "Job_date", "Job_type", "JobLocation", "Job_ref", "Invoice_date", "Invoice_ref", "Customer", "Storage_location", "Cargo_type", "Number", "Package", "Shipment", "Origin", "Destination", "Invoiced", "Add_by", "Add_date", "Edit_by", "Edit_date", "JobId" };
                // The helper builds the DataTable from the column names and the materialised
                // result list; the ToList above means the procedure has already run by this point.
                DataTable dt = CompressedBinaryConverterData.ToDataTable(arrColumnNames, results);

                // The table is converted to bytes by the same helper class, and callers must
                // decode the returned array with a matching conversion to get the rows back.
                return CompressedBinaryConverterData.ToByteArray(dt);
            }
            catch (Exception ex)
            {
                throw new FaultException<MyFaultException>(new MyFaultException
                {
                    ErrorMessage = ex.Message,
                    StackTraceMessage = ex.StackTrace
                });
            }
        }

        /// <summary>
        /// Returns true only when a job with this id has Invoiced equal to 1 and HasInactiveInvoice
        /// equal to 0. An unknown id, an uninvoiced job or one flagged with an inactive invoice all
        /// return false.
        /// </summary>
        public bool CheckActiveInvoice(int jobid)
        {
            try
            {
                TBL_Job a = db.TBL_Jobs.Where(m => m.JobId.Equals(jobid) && m.Invoiced.Equals(1) && m.HasInactiveInvoice.Equals(0)).FirstOrDefault();
                if (a == null)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                throw new FaultException<MyFaultException>(new MyFaultException
                {
                    ErrorMessage = ex.Message,
                    StackTraceMessage = ex.StackTrace
                });
            }
        }
    }
}
