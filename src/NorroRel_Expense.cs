/*
 * Implements the job-expense and payment operations of the IPCFS service, all through the shared
 * db data context. SaveExpensesAuditTrail compares each incoming expense with its stored row and
 * writes one TBL_AuditTrail row per changed field. It can only find differences while db still
 * holds the old values, so it has to run before the edit is saved (for example before
 * EditExpenses). Adding and editing expenses, duplicate-cheque checks, creditor and debtor lists
 * and the payment search all go through stored procedures; the rest are LINQ lookups. Every method
 * turns any exception into a FaultException<MyFaultException> carrying the message and stack
 * trace.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Data.Linq;
using System.ServiceModel;
using System.ServiceModel.Activation;
using System.Data.Linq.SqlClient;

namespace NorroRel
{
    public partial class NorroRel : IPCFS
    {
        /// <summary>
        /// Builds edit history for a batch of expenses. Nothing is written unless Mode is 'E' and
        /// Count is positive; in that case false comes back. Otherwise each expense is matched to
        /// its stored row and job, and a trail row is added for every field that differs. All rows
        /// are inserted in one SubmitChanges at the end.
        /// </summary>
        public bool SaveExpensesAuditTrail(List<TBL_JobExpense> NewExpenses, int Count, char Mode)
        {
            try
            {
                // Collects trail rows across every expense in the batch, so nothing is written if
                // any expense fails partway through the loop.
                List<TBL_AuditTrail> auditTrails = new List<TBL_AuditTrail>();
                // Any mode other than 'E' returns false without reading or writing anything.
                if (Mode == 'E')
                {
                    // Count is only tested for being positive and is never compared with
                    // NewExpenses.Count. An empty list with Count 1 still calls SubmitChanges with
                    // no rows and returns true.
                    if (Count > 0)
                    {
                        foreach (var NewExpense in NewExpenses)
                        {
                            // The stored row is read by JobExpenseId before any comparison. If no
                            // row matches, OldExpense is null and the next lookup throws, which
                            // surfaces as a fault and discards the whole batch.
                            TBL_JobExpense OldExpense = db.TBL_JobExpenses.Where(x => x.JobExpenseId == NewExpense.JobExpenseId).FirstOrDefault();
                            // The job supplies JobNumber, which fills both JobNo and PrimaryKey on
                            // every trail row for this expense.
                            TBL_Job Job = db.TBL_Jobs.Where(m => m.JobId == OldExpense.JobID).FirstOrDefault();

                            //Audit Trail
                            if (NewExpense.JExpDate != OldExpense.JExpDate)
                            {
                                // Every trail row has the same keys. SubKey1 is the expense id,
                                // and SubKey2 and SubLabel come from the new expense's type.
                                // ActionDate is the server clock and ChangeBy is the new EditBy.
                                // Dates use the default ToString, so their text follows the server
                                // culture.
                                auditTrails.Add(new TBL_AuditTrail()
                                {
                                    ScreenName = "Expense",
                                    JobNo = Job.JobNumber,
                                    PrimaryKey = Job.JobNumber,
                                    SubKey1 = NewExpense.JobExpenseId.ToString(),
                                    SubKey2 = NewExpense.JobIncTypeID.ToString(),
                                    SubLabel = NewExpense.JobIncTypeDesc,
                                    Action = "Edit",
                                    ActionDate = DateTime.Now,
                                    FieldName = "Exp Date",
                                    ChangeFrom = OldExpense.JExpDate.ToString(),
                                    ChangeTo = NewExpense.JExpDate.ToString(),
                                    ChangeBy = NewExpense.EditBy,
                                });
                            }
                            // Strings are compared with != (ordinal, case-sensitive), so a change
                            // from null to "" still produces a row. Null is shown as NA.
                            if (NewExpense.TypeName != OldExpense.TypeName)
                            {
                                auditTrails.Add(new TBL_AuditTrail()
                                {
                                    ScreenName = "Expense",
                                    JobNo = Job.JobNumber,
                                    PrimaryKey = Job.JobNumber,
                                    SubKey1 = NewExpense.JobExpenseId.ToString(),
                                    SubKey2 = NewExpense.JobIncTypeID.ToString(),
                                    SubLabel = NewExpense.JobIncTypeDesc,
                                    Action = "Edit",
                                    ActionDate = DateTime.Now,
                                    FieldName = "Acc Type",
                                    ChangeFrom = OldExpense.TypeName ?? "NA",
                                    ChangeTo = NewExpense.TypeName ?? "NA",
                                    ChangeBy = NewExpense.EditBy,
                                });
                            }
                            // Both amounts are written with three decimals, for example 12.5
                            // becomes 12.500. A change from 1.0001 to 1.0002 is logged but reads
                            // 1.000 to 1.000.
                            if (NewExpense.ExpAmount != OldExpense.ExpAmount)
                            {
                                auditTrails.Add(new TBL_AuditTrail()
                                {
                                    ScreenName = "Expense",
                                    JobNo = Job.JobNumber,
                                    PrimaryKey = Job.JobNumber,
                                    SubKey1 = NewExpense.JobExpenseId.ToString(),
                                    SubKey2 = NewExpense.JobIncTypeID.ToString(),
                                    SubLabel = NewExpense.JobIncTypeDesc,
                                    Action = "Edit",
                                    ActionDate = DateTime.Now,
                                    FieldName = "Amount",
                                    ChangeFrom = string.Format("{0:0.000}", OldExpense.ExpAmount),
                                    ChangeTo = string.Format("{0:0.000}", NewExpense.ExpAmount),
                                    ChangeBy = NewExpense.EditBy
                                });
                            }
                            // Same rule as the account type: exact string comparison, with null
                            // written as NA.
                            if (NewExpense.ExpenseAccountName != OldExpense.ExpenseAccountName)
                            {
                                auditTrails.Add(new TBL_AuditTrail()
                                {
                                    ScreenName = "Expense",
                                    JobNo = Job.JobNumber,
                                    PrimaryKey = Job.JobNumber,
                                    SubKey1 = NewExpense.JobExpenseId.ToString(),
                                    SubKey2 = NewExpense.JobIncTypeID.ToString(),
                                    SubLabel = NewExpense.JobIncTypeDesc,
                                    Action = "Edit",
                                    ActionDate = DateTime.Now,
                                    FieldName = "Acc Name",
                                    ChangeFrom = OldExpense.ExpenseAccountName ?? "NA",
                                    ChangeTo = NewExpense.ExpenseAccountName ?? "NA",
                                    ChangeBy = NewExpense.EditBy
                                });
                            }
                            // The comparison uses the raw values, but blank or whitespace values
                            // are shown as NA. A change from null to "" therefore logs NA to NA.
                            if (NewExpense.ChequeNo != OldExpense.ChequeNo)
                            {
                                auditTrails.Add(new TBL_AuditTrail()
                                {
                                    ScreenName = "Expense",
                                    JobNo = Job.JobNumber,
                                    PrimaryKey = Job.JobNumber,
                                    SubKey1 = NewExpense.JobExpenseId.ToString(),
                                    SubKey2 = NewExpense.JobIncTypeID.ToString(),
                                    SubLabel = NewExpense.JobIncTypeDesc,
                                    Action = "Edit",
                                    ActionDate = DateTime.Now,
                                    FieldName = "Cheque No",
                                    ChangeFrom = (string.IsNullOrWhiteSpace(OldExpense.ChequeNo)) ? "NA" : OldExpense.ChequeNo,
                                    ChangeTo = (string.IsNullOrWhiteSpace(NewExpense.ChequeNo)) ? "NA" : NewExpense.ChequeNo,
                                    ChangeBy = NewExpense.EditBy,
                                });
                            }
                            // A cheque date whose ToString is blank is written as NA; otherwise
                            // the default date text is used.
                            if (NewExpense.ChequeDate != OldExpense.ChequeDate)
                            {
                                auditTrails.Add(new TBL_AuditTrail()
                                {
                                    ScreenName = "Expense",
                                    JobNo = Job.JobNumber,
                                    PrimaryKey = Job.JobNumber,
                                    SubKey1 = NewExpense.JobExpenseId.ToString(),
                                    SubKey2 = NewExpense.JobIncTypeID.ToString(),
                                    SubLabel = NewExpense.JobIncTypeDesc,
                                    Action = "Edit",
                                    ActionDate = DateTime.Now,
                                    FieldName = "Cheque Date",
                                    ChangeFrom = (!(string.IsNullOrWhiteSpace(OldExpense.ChequeDate.ToString()))) ? OldExpense.ChequeDate.ToString() : "NA",
                                    ChangeTo = (!(string.IsNullOrWhiteSpace(NewExpense.ChequeDate.ToString()))) ? NewExpense.ChequeDate.ToString() : "NA",
                                    ChangeBy = NewExpense.EditBy
                                });
                            }
                            // The change is detected on the type id, but the row records the old
                            // and new descriptions rather than the ids.
                            if (NewExpense.JobIncTypeID != OldExpense.JobIncTypeID)
                            {
                                auditTrails.Add(new TBL_AuditTrail()
                                {
                                    ScreenName = "Expense",
                                    JobNo = Job.JobNumber,
                                    PrimaryKey = Job.JobNumber,
                                    SubKey1 = NewExpense.JobExpenseId.ToString(),
                                    SubKey2 = NewExpense.JobIncTypeID.ToString(),
                                    SubLabel = NewExpense.JobIncTypeDesc,
                                    Action = "Edit",
                                    ActionDate = DateTime.Now,
                                    FieldName = "Expense",
                                    ChangeFrom = OldExpense.JobIncTypeDesc ?? "NA",
                                    ChangeTo = NewExpense.JobIncTypeDesc ?? "NA",
                                    ChangeBy = NewExpense.EditBy
                                });
                            }
                            // Remarks follow the cheque-number rule: raw comparison, with blank or
                            // whitespace shown as NA.
                            if (NewExpense.Remarks != OldExpense.Remarks)
                            {
                                auditTrails.Add(new TBL_AuditTrail()
                                {
                                    ScreenName = "Expense",
                                    JobNo = Job.JobNumber,
                                    PrimaryKey = Job.JobNumber,
                                    SubKey1 = NewExpense.JobExpenseId.ToString(),
                                    SubKey2 = NewExpense.JobIncTypeID.ToString(),
                                    SubLabel = NewExpense.JobIncTypeDesc,
                                    Action = "Edit",
                                    ActionDate = DateTime.Now,
                                    FieldName = "Remarks",
                                    ChangeFrom = (string.IsNullOrWhiteSpace(OldExpense.Remarks)) ? "NA" : OldExpense.Remarks,
                                    ChangeTo = (string.IsNullOrWhiteSpace(NewExpense.Remarks)) ? "NA" : NewExpense.Remarks,
                                    ChangeBy = NewExpense.EditBy,
                                });
                            }
                            // Only true is shown as Yes; any other value, null included, is shown
                            // as No.
                            if (NewExpense.InActive != OldExpense.InActive)
                            {
                                auditTrails.Add(new TBL_AuditTrail()
                                {
                                    ScreenName = "Expense",
                                    JobNo = Job.JobNumber,
                                    PrimaryKey = Job.JobNumber,
                                    SubKey1 = NewExpense.JobExpenseId.ToString(),
                                    SubKey2 = NewExpense.JobIncTypeID.ToString(),
                                    SubLabel = NewExpense.JobIncTypeDesc,
                                    Action = "Edit",
                                    ActionDate = DateTime.Now,
                                    FieldName = "InActive",
                                    ChangeFrom = (OldExpense.InActive == true && OldExpense.InActive != null) ? "Yes" : "No",
                                    ChangeTo = (NewExpense.InActive == true && NewExpense.InActive != null) ? "Yes" : "No",
                                    ChangeBy = NewExpense.EditBy,
                                });
                            }
                        }

                        // All queued rows for the whole batch go to the database in this single
                        // SubmitChanges call.
                        db.TBL_AuditTrails.InsertAllOnSubmit(auditTrails);
                        db.SubmitChanges();

                        // Returns true even when no field differed and no row was inserted.
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            catch (Exception e)
            {
                // Wraps any failure, including a missing stored expense or job, in a service fault
                // with the original message and stack trace.
                throw new FaultException<MyFaultException>(new MyFaultException() { ErrorMessage = e.Message, StackTraceMessage = e.StackTrace });
            }

        }

        /// <summary>
        /// Adds expenses by passing the JobExp string and Count unchanged to sp_AddExpense, which
        /// returns the new ids through JobExpIds. The result is true only when the procedure
        /// returns exactly 1.
        /// </summary>
        public bool AddExpenses(out string JobExpIds, string JobExp, int Count)
        {
            try
            {
                // Setting JobExpIds before the null check means every false return hands back ""
                // rather than an unset value.
                JobExpIds = "";
                if (JobExp != null)
                {
                    // JobExpIds is passed by ref, so the procedure overwrites the empty string
                    // with its own output.
                    int i = db.sp_AddExpense(JobExp, Count, ref JobExpIds);
                    if (i == 1)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }

            }
            catch (Exception e)
            {
                throw new FaultException<MyFaultException>(new MyFaultException() { ErrorMessage = e.Message, StackTraceMessage = e.StackTrace });
            }
        }

        /// <summary>
        /// Edits expenses by passing JobExp and Count to sp_EditExpense. It returns true only for a
        /// procedure result of 1, and false for a null JobExp or any other result.
        /// </summary>
        public bool EditExpenses(string JobExp, int Count)
        {
            try
            {
                if (JobExp != null)
                {
                    int i = db.sp_EditExpense(JobExp, Count);
                    if (i == 1)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            catch (Exception e)
            {
                throw new FaultException<MyFaultException>(new MyFaultException() { ErrorMessage = e.Message, StackTraceMessage = e.StackTrace });
            }
        }

        /// <summary>
        /// Finds the bank abbreviation for the account whose GenInfoId equals Id by joining
        /// accounts to banks on BankId.
        /// </summary>
        public string GetAbbrevation(int Id)
        {
            string abbreviation;
            try
            {
                var abbre = from acc in db.TBL_Accounts
                            join b in db.TBL_Banks on acc.BankId equals b.BankId
                            select new { acc, b };

                // If a matching bank has no abbreviation, the result is "". If no account matches,
                // FirstOrDefault returns null. There is no ordering, so with several matching
                // accounts the row picked is not defined by this query.
                abbreviation = abbre.Where(h => h.acc.GenInfoId == Id).Select(h => h.b.BankAbbr ?? "").FirstOrDefault();
            }
            catch (Exception e)
            {
                throw new FaultException<MyFaultException>(new MyFaultException() { ErrorMessage = e.Message, StackTraceMessage = e.StackTrace });
            }
            return abbreviation;
        }

        /// <summary>
        /// Returns the account types offered as payees. The fixed id list is used as an IN filter,
        /// and the results are sorted by TypeName.
        /// </summary>
        public List<TBL_AccountType> GetPayTo()
        {
            try
            {
                int[] ids = { 0, 1, 2, 6, 7 };
                var accountTypes = from p in db.TBL_AccountTypes
                              where ids.Contains(p.TypeId)
                              orderby p.TypeName
                              select p;

                // ToList runs the query inside the try, so database errors become faults here
                // rather than when the caller enumerates.
                return accountTypes.ToList();
            }
            catch (Exception e)
            {
                throw new FaultException<MyFaultException>(new MyFaultException() { ErrorMessage = e.Message, StackTraceMessage = e.StackTrace });
            }
        }

        /// <summary>
        /// Runs the duplicate-payment-cheque check for the given bank. Trim makes " 123 " match
        /// "123". A null chqNumber throws and comes back as a fault.
        /// </summary>
        public List<sp_GetDuplicatePayChequeNumberResult> ValidateDuplicatePayChequeNumber(string chqNumber, int bankid)
        {
            try
            {
                return db.sp_GetDuplicatePayChequeNumber(chqNumber.Trim(), bankid).ToList();
            }
            catch (Exception e)
            {
                throw new FaultException<MyFaultException>(new MyFaultException() { ErrorMessage = e.Message, StackTraceMessage = e.StackTrace });
            }
        }

        /// <summary>
        /// Same as the payment check but uses the expense-cheque procedure; the number is also
        /// trimmed before the call.
        /// </summary>
        public List<sp_GetDuplicateExpChequeNumberResult> ValidateDuplicateExpChequeNumber(string chqNumber, int bankid)
        {
            try
            {
                return db.sp_GetDuplicateExpChequeNumber(chqNumber.Trim(), bankid).ToList();
            }
            catch (Exception e)
            {
                throw new FaultException<MyFaultException>(new MyFaultException() { ErrorMessage = e.Message, StackTraceMessage = e.StackTrace });
            }
        }

        /// <summary>
        /// Looks up cancelled cheques with the trimmed number and bank id through
        /// sp_GetCancelledChqNumber.
        /// </summary>
        public List<sp_GetCancelledChqNumberResult> ValidateDuplicateCancelledChequeNumber(string chqNumber, int bankid)
        {
            try
            {
                return db.sp_GetCancelledChqNumber(chqNumber.Trim(), bankid).ToList();
            }
            catch (Exception e)
            {
                throw new FaultException<MyFaultException>(new MyFaultException() { ErrorMessage = e.Message, StackTraceMessage = e.StackTrace });
            }
        }

        /// <summary>
        /// Runs the payment search from a positional list of 20 strings. Indexes 0–3 and 12–17 are
        /// parsed as dates, 5, 6, 10, 11, 18 and 19 as integers, and 4, 7, 8 and 9 are passed as
        /// text.
        /// </summary>
        public Byte[] GetPaymentSearch(List<string> obj = null)
        {
            try
            {
                // When obj is null, ?. yields null for every index. Convert.ToDateTime(null) then
                // gives DateTime.MinValue and Convert.ToInt32(null) gives 0. A non-null list with
                // fewer than 20 items throws an index error. Dates and numbers are parsed with the
                // server culture.
                var x = db.sp_GetPaymentSearchDetail(Convert.ToDateTime(obj?[0]), Convert.ToDateTime(obj?[1]),
                                                                    Convert.ToDateTime(obj?[2]), Convert.ToDateTime(obj?[3]),
                                                                    obj?[4], Convert.ToInt32(obj?[5]), Convert.ToInt32(obj?[6]), obj?[7],
                                                                    obj?[8], obj?[9], Convert.ToInt32(obj?[10]), Convert.ToInt32(obj?[11])
                                                                    , Convert.ToDateTime(obj?[12]), Convert.ToDateTime(obj?[13])
                                                                    , Convert.ToDateTime(obj?[14]), Convert.ToDateTime(obj?[15])
                                                                    , Convert.ToDateTime(obj?[16]), Convert.ToDateTime(obj?[17])
                                                                    , Convert.ToInt32(obj?[18]), Convert.ToInt32(obj?[19])
                                                                 ).ToList();

                // These 21 names are handed to ToDataTable together with the procedure rows to
                // name the result table's columns.
                string[] headers = new string[] {"Email", "IsCancelled", "PV_date", "PV_ref", "Job_date", "Job_ref","Inv_date", "Inv_ref",
                                                    "Customer", "Pay_by_account", "Cheque_no","Cheque_date", "Cheque_amount", "Pay_type",
                                                    "Amount","Pay_to_account", "Job_expense","Add_by", "Add_date", "Edit_by","Edit_date"};
                DataTable dt = CompressedBinaryConverterData.ToDataTable(headers, x);

                // The result goes back as a byte array built by the same helper, not as a typed
                // list.
                return CompressedBinaryConverterData.ToByteArray(dt);
            }
            catch (Exception e)
            {
                throw new FaultException<MyFaultException>(new MyFaultException() { ErrorMessage = e.Message, StackTraceMessage = e.StackTrace });
            }
        }

        /// <summary>
        /// Lists payments grouped by creditor. ToList runs the procedure inside the try so failures
        /// become faults.
        /// </summary>
        public List<sp_PaymentByCreditorResult> CreditorList()
        {
            try
            {
                return db.sp_PaymentByCreditor().ToList();
            }
            catch (Exception e)
            {
                throw new FaultException<MyFaultException>(new MyFaultException() { ErrorMessage = e.Message, StackTraceMessage = e.StackTrace });
            }
        }

        /// <summary>
        /// Debtor counterpart of CreditorList, also materialised inside the try.
        /// </summary>
        public List<sp_PaymentByDebtorResult> DebtorList()
        {
            try
            {
                return db.sp_PaymentByDebtor().ToList();
            }
            catch (Exception e)
            {
                throw new FaultException<MyFaultException>(new MyFaultException() { ErrorMessage = e.Message, StackTraceMessage = e.StackTrace });
            }
        }

        /// <summary>
        /// Returns the payment lines for one creditor, selected by GenInfoId.
        /// </summary>
        public List<sp_GetPaymentDetailByCreditorResult> GetCreditorDetail(int GenInfoId)
        {
            try
            {
                return db.sp_GetPaymentDetailByCreditor(GenInfoId).ToList();
            }
            catch (Exception e)
            {
                throw new FaultException<MyFaultException>(new MyFaultException() { ErrorMessage = e.Message, StackTraceMessage = e.StackTrace });
            }
        }

        /// <summary>
        /// Returns the payment lines for one debtor, selected by GenInfoId.
        /// </summary>
        public List<sp_GetPaymentDetailByDebtorResult> GetDebtorDetail(int GenInfoId)
        {
            try
            {
                return db.sp_GetPaymentDetailByDebtor(GenInfoId).ToList();

            }
            catch (Exception e)
            {
                throw new FaultException<MyFaultException>(new MyFaultException() { ErrorMessage = e.Message, StackTraceMessage = e.StackTrace });
            }
        }

        /// <summary>
        /// Loads the payment whose PvId equals Id; the result is null when none exists.
        /// </summary>
        public TBL_Payment SelectPayment(int Id)
        {
            TBL_Payment Payment;
            try
            {
                Payment = db.TBL_Payments.Where(x => x.PvId == Id).FirstOrDefault();
            }
            catch (Exception e)
            {
                throw new FaultException<MyFaultException>(new MyFaultException() { ErrorMessage = e.Message, StackTraceMessage = e.StackTrace });
            }
            return Payment;
        }

        /// <summary>
        /// Returns the cheque rows of one payment, keeping only those whose IsChqCancelled is
        /// false.
        /// </summary>
        public List<TBL_PaymentChqDetail> GetChequeDetail(int pvid)
        {
            List<TBL_PaymentChqDetail> PaymentChqDetail;
            try
            {
                PaymentChqDetail = db.TBL_PaymentChqDetails.Where(x => x.PvId == pvid && x.IsChqCancelled == false).ToList();
            }
            catch (Exception e)
            {
                throw new FaultException<MyFaultException>(new MyFaultException() { ErrorMessage = e.Message, StackTraceMessage = e.StackTrace });
            }
            return PaymentChqDetail;
        }

        /// <summary>
        /// Works out the next reference number for a prefix from the suffix of the payment with the
        /// highest PvId and that prefix. For example, a last suffix of "0041" gives 42.
        /// </summary>
        public int GetPaymentRef(string code)
        {
            int refNo;
            try
            {
                // Taking the highest PvId means the latest inserted payment decides the number,
                // not the largest suffix.
                string lastSuffix = db.TBL_Payments.Where(x => x.PvRefPrefix == code).OrderByDescending(x => x.PvId).Select(x => x.PvRefSuffix).FirstOrDefault();
                refNo = 1;
                // With no earlier payment, or a blank suffix, the number stays 1. A non-numeric
                // suffix makes Convert.ToInt32 throw, and the error comes back as a fault.
                if (!string.IsNullOrWhiteSpace(lastSuffix))
                {
                    refNo = Convert.ToInt32(lastSuffix) + 1;
                }
            }
            catch (Exception e)
            {
                throw new FaultException<MyFaultException>(new MyFaultException() { ErrorMessage = e.Message, StackTraceMessage = e.StackTrace });
            }
            return refNo;
        }
    }
}
