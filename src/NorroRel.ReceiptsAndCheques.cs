/*
 * Serves receipt, cancelled-cheque, account and employee lookups and saves for the service
 * contract, reading and writing through the shared LINQ to SQL context db and its stored
 * procedures. Every method wraps its work in a try block and rethrows any exception as a
 * FaultException<MyFaultException> carrying the message and stack trace, so callers get a typed
 * fault rather than the raw exception. New receipt and cancelled-cheque ids and receipt reference
 * numbers are one past the highest stored value. The save methods insert or update depending on
 * whether a row with the given id already exists. SaveReceipt alone runs inside a TransactionScope
 * so that the header and its detail lines commit together.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Linq;
using System.ServiceModel;
using System.Transactions;

namespace NorroRel
{
    public partial class NorroRel : IPCFS
    {
        //=========================|| ACCOUNT ||============================//

        public List<Account> SelectAccounts(int typeid)
        {
            List<Account> accounts;
            try
            {
                // Rows with GenInfoId 0 are returned whatever their type, alongside those of the
                // requested type. A null TypeId or BankId comes back as 0, so both int fields are
                // always filled.
                accounts = (from a in db.TBL_Accounts
                           where a.TypeId.Equals(typeid) || a.GenInfoId.Equals(0)
                           orderby a.FirstName
                           select new Account
                           {
                               GenInfoId = a.GenInfoId,
                               CustomerName = a.FirstName,
                               TypeId = a.TypeId ?? 0,
                               BankId = a.BankId ?? 0,
                               BankName = a.BankName
                           }).ToList();
            }
            catch (Exception ex)
            {
                // The exception is flattened into its message and stack trace so it can cross the
                // service boundary as a typed fault. The same wrapping is repeated in every method
                // below.
                throw new FaultException<MyFaultException>(new MyFaultException { ErrorMessage = ex.Message, StackTraceMessage = ex.StackTrace });
            }
            return accounts;
        }
        //=========================|| ACCOUNT ||============================//

        // ========================|| RECEIPT ||==========================//

        public int GetRcptReference(string code)
        {
            int nextRef;
            try
            {
                // Takes the suffix of the receipt with the highest RvId under this prefix, not the
                // numerically largest suffix. The order in which receipts were added therefore
                // decides which suffix counts as last.
                var lastRef = (from m in db.TBL_Receipts where m.RvRefPrefix == code 
                                   orderby m.RvId descending select m.RvRefSuffix).FirstOrDefault();
                
                // With no earlier receipt for this prefix, or a blank last suffix, numbering
                // starts at 1.
                nextRef = 1;

                if (!string.IsNullOrWhiteSpace(lastRef))
                {
                    // The suffix is stored as text, so "0041" gives 42. A non-numeric suffix makes
                    // Convert throw, which surfaces as a fault.
                    nextRef = Convert.ToInt32(lastRef) + 1;
                }
            }
            catch (Exception ex)
            {
                throw new FaultException<MyFaultException>(new MyFaultException { ErrorMessage = ex.Message, StackTraceMessage = ex.StackTrace });
            }
            return nextRef;
        }

        public List<string> GetBOC()
        {
            List<string> banks;
            try
            {
                // Builds the list from bank text already stored on receipts, one entry per
                // distinct value, rather than from the bank table.
                banks = (from m in db.TBL_Receipts orderby m.Bank select m.Bank).Distinct().ToList();
            }
            catch (Exception ex)
            {
                throw new FaultException<MyFaultException>(new MyFaultException { ErrorMessage = ex.Message, StackTraceMessage = ex.StackTrace });
            }
            return banks;
        }
        public List<sp_GetPendingJobsDetailsResult> GetPendingJobs(int id)
        {
            try
            {
                // ToList materialises the procedure result inside the try, so a database error
                // raised while reading rows is also turned into a fault here. The same holds for
                // the other procedure wrappers.
                return db.sp_GetPendingJobsDetails(id).ToList();
            }
            catch (Exception ex)
            {
                throw new FaultException<MyFaultException>(new MyFaultException { ErrorMessage = ex.Message, StackTraceMessage = ex.StackTrace });
            }
        }
        public List<sp_GetPendingInvoicesDetailsResult> GetPendingInvoices(int id)
        {
            try
            {
                return db.sp_GetPendingInvoicesDetails(id).ToList();
            }
            catch (Exception ex)
            {
                throw new FaultException<MyFaultException>(new MyFaultException { ErrorMessage = ex.Message, StackTraceMessage = ex.StackTrace });
            }
        }
        public List<sp_GetPendingJobsNInvoicesDetailsResult> GetPendingJobsNInvoices(int id)
        {
            try
            {
                return db.sp_GetPendingJobsNInvoicesDetails(id).ToList();
            }
            catch (Exception ex)
            {
                throw new FaultException<MyFaultException>(new MyFaultException { ErrorMessage = ex.Message, StackTraceMessage = ex.StackTrace });
            }
        }

        public List<sp_GetReceiptDetailResult> GetReceiptDetail(int id)
        {
            try
            {
                return db.sp_GetReceiptDetail(id).ToList();
            }
            catch (Exception ex)
            {
                throw new FaultException<MyFaultException>(new MyFaultException { ErrorMessage = ex.Message, StackTraceMessage = ex.StackTrace });
            }
        }
        public TBL_Receipt SelectReceipt(int id)
        {
            TBL_Receipt receipt;
            try
            {
                // Returns null when no receipt has this id, so callers must check before use.
                receipt = (from m in db.TBL_Receipts where m.RvId.Equals(id) select m).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw new FaultException<MyFaultException>(new MyFaultException { ErrorMessage = ex.Message, StackTraceMessage = ex.StackTrace });
            }
            return receipt;
        }
        public List<Account> GetAccountFromJob()
        {
            try
            {
                // Only the id and customer name are copied. The other Account fields keep their
                // defaults, unlike SelectAccounts, which also fills type and bank.
                var rows = db.sp_GetAccountFromJob().ToList();
                var accounts = new List<Account>();
                foreach (var m in rows)
                {
                    var account = new Account();
                    account.GenInfoId = m.GenInfoId;
                    account.CustomerName = m.Customer;
                    accounts.Add(account);
                }
                return accounts;
            }
            catch (Exception ex)
            {
                throw new FaultException<MyFaultException>(new MyFaultException { ErrorMessage = ex.Message, StackTraceMessage = ex.StackTrace });
            }
        }
        public List<Account> GetAccountFromInvoice()
        {
            try
            {
                // Same mapping as GetAccountFromJob, fed by the invoice procedure.
                var rows = db.sp_GetAccountFromInvoice().ToList();
                var accounts = new List<Account>();
                foreach (var m in rows)
                {
                    var account = new Account();
                    account.GenInfoId = m.GenInfoId;
                    account.CustomerName = m.Customer;
                    accounts.Add(account);
                }
                return accounts;
            }
            catch (Exception ex)
            {
                throw new FaultException<MyFaultException>(new MyFaultException { ErrorMessage = ex.Message, StackTraceMessage = ex.StackTrace });
            }
        }
        public List<Account> GetAccountFromJobNInvoice()
        {
            try
            {
                // Same mapping again, fed by the procedure covering both jobs and invoices.
                var rows = db.sp_GetAccountFromJobNInvoice().ToList();
                var accounts = new List<Account>();
                foreach (var m in rows)
                {
                    var account = new Account();
                    account.GenInfoId = m.GenInfoId;
                    account.CustomerName = m.Customer;
                    accounts.Add(account);
                }
                return accounts;
            }
            catch (Exception ex)
            {
                throw new FaultException<MyFaultException>(new MyFaultException { ErrorMessage = ex.Message, StackTraceMessage = ex.StackTrace });
            }
        }
        public string GetBankAbbrieviation(int id)
        {
            string bankAbbr;
            try
            {
                // Returns null when no bank has this id.
                bankAbbr = (from m in db.TBL_Banks where m.BankId.Equals(id) select m.BankAbbr).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw new FaultException<MyFaultException>(new MyFaultException { ErrorMessage = ex.Message, StackTraceMessage = ex.StackTrace });
            }
            return bankAbbr;
        }
        public int GetReceiptId()
        {
            int nextId;
            try
            {
                // The cast to int? makes Max yield null on an empty table, so the first id is 1.
                // With a highest RvId of 57, the result is 58.
                nextId = (db.TBL_Receipts.Max(m => (int?)m.RvId) ?? 0) + 1;
            }
            catch (Exception ex)
            {
                throw new FaultException<MyFaultException>(new MyFaultException { ErrorMessage = ex.Message, StackTraceMessage = ex.StackTrace });
            }
            return nextId;
        }

        /// <summary>
        /// Both branches set saved to true, so the method never returns false; a failure surfaces
        /// as a fault instead.
        /// </summary>
        public bool SaveReceipt(TBL_Receipt r, List<TBL_ReceiptDetail> rdetail)
        {
            bool saved;
            try
            {
                // This lookup runs before the transaction starts. Whether a row with this RvId
                // exists decides between insert and update.
                var receipt = (from m in db.TBL_Receipts where m.RvId.Equals(r.RvId) select m).FirstOrDefault();
                // The receipt and its lines are saved whole or not at all.
                using (TransactionScope scope = new TransactionScope())
                if (receipt == null)
                {
                    // The header is submitted first so that the receipt row exists before the
                    // detail procedure writes lines that refer to r.RvId.
                    db.TBL_Receipts.InsertOnSubmit(r);
                    db.SubmitChanges();
                    // An empty list saves a receipt with no lines.
                    if (rdetail.Count() > 0)
                    {
                        foreach (var rd in rdetail)
                        {
                            // New lines keep their own AddBy and AddDt and pass null for the two
                            // edit fields.
                            db.sp_SaveReceiptDetails(r.RvId, rd.JobId, rd.Amount, rd.Discount, rd.Loss, rd.IsCancelled, rd.IsInvoiced, rd.AddBy, rd.AddDt, null, null);
                        }
                    }
                    saved = true;
                    // Complete is reached only after every write succeeds. If anything throws
                    // first, disposing the scope rolls back the header and any lines already
                    // written.
                    scope.Complete();
                }
                else
                {
                    // Only these fields are copied onto the stored receipt. Any other column, such
                    // as RvRefPrefix and RvRefSuffix, keeps its stored value.
                    receipt.RVDate = r.RVDate;
                    receipt.RByID = r.RByID;
                    receipt.GenInfoId_RvInvoiceTo = r.GenInfoId_RvInvoiceTo;
                    receipt.IsCancelled = r.IsCancelled;
                    receipt.Remarks = r.Remarks;
                    receipt.EditDT = r.EditDT;
                    receipt.RVEditByID = r.RVEditByID;
                    receipt.EditBy = r.EditBy;
                    receipt.Amount = r.Amount;
                    receipt.IsTransfer = r.IsTransfer;
                    receipt.ChequeNo = r.ChequeNo;
                    receipt.ChequeDate = r.ChequeDate;
                    receipt.GenInfoId_RvAccount = r.GenInfoId_RvAccount;
                    receipt.Bank = r.Bank;
                    db.SubmitChanges();

                    // The lines are written anew, each keeping who added it and when.
                    var oldDetails = db.TBL_ReceiptDetails.Where(m => m.RvId == r.RvId).ToList();
                    // The old lines were read just before this delete because, once it runs, their
                    // AddBy and AddDt can no longer be recovered.
                    db.sp_DeleteReceiptDetails(r.RvId);
                    if (rdetail.Count() > 0)
                    {
                        foreach (var rd in rdetail)
                        {
                            // Old and new lines are matched by JobId. A job not on the old receipt
                            // gets null AddBy and AddDt, and if two old lines share a JobId, the
                            // first one's values are used.
                            var old = oldDetails.Where(m => m.JobId == rd.JobId).FirstOrDefault();
                            // Rewritten lines carry the incoming EditBy and EditDt alongside the
                            // preserved add fields.
                            db.sp_SaveReceiptDetails(r.RvId, rd.JobId, rd.Amount, rd.Discount, rd.Loss, rd.IsCancelled, rd.IsInvoiced, old?.AddBy, old?.AddDt, rd.EditBy, rd.EditDt);
                        }
                    }
                    saved = true;
                    scope.Complete();
                }
            }
            catch (Exception ex)
            {
                throw new FaultException<MyFaultException>(new MyFaultException { ErrorMessage = ex.Message, StackTraceMessage = ex.StackTrace });
            }
            return saved;
        }

        public byte[] GetReceiptSearchDetails(List<string> obj = null)
        {
            try
            {
                // When given, obj must hold at least 23 entries: indexes 0 to 4 pass as text, 5 to
                // 14 as dates and 15 to 22 as integers. When obj is null, every argument comes
                // from a null string, which Convert turns into DateTime.MinValue or 0. A shorter
                // list throws and becomes a fault.
                var rcvDetail = db.sp_GetReceiptSearchDetails(obj?[0], obj?[1], obj?[2], obj?[3], obj?[4], Convert.ToDateTime(obj?[5]), Convert.ToDateTime(obj?[6]),
                    Convert.ToDateTime(obj?[7]), Convert.ToDateTime(obj?[8]), Convert.ToDateTime(obj?[9]), Convert.ToDateTime(obj?[10]), Convert.ToDateTime(obj?[11]),
                    Convert.ToDateTime(obj?[12]), Convert.ToDateTime(obj?[13]), Convert.ToDateTime(obj?[14]), Convert.ToInt32(obj?[15]), Convert.ToInt32(obj?[16]),
                    Convert.ToInt32(obj?[17]), Convert.ToInt32(obj?[18]), Convert.ToInt32(obj?[19]), Convert.ToInt32(obj?[20]), Convert.ToInt32(obj?[21]), Convert.ToInt32(obj?[22])).ToList();

                // The 24 column names are passed with the result rows to ToDataTable. The
                // resulting table is then serialised to bytes for the caller.
                var headers = new[] { "Email", "Is_cancelled", "Rv_date", "RV_ref", "Job_date", "Job_ref", "Inv_date", "Inv_ref", "Customer", "Invoice_to", "Amount", 
                    "Inv_amount", "Account", "Account_bank", "Type_name", "Is_transfer", "Cheque_no", "Cheque_date", "Cheque_bank", "Total_amount", "Add_by", "Add_date", 
                    "Edit_by", "Edit_date" };
                var dt = headers.ToDataTable(rcvDetail);

                return dt.ToByteArray();
            }
            catch (Exception ex)
            {
                throw new FaultException<MyFaultException>(new MyFaultException { ErrorMessage = ex.Message, StackTraceMessage = ex.StackTrace });
            }
        }

        public List<sp_GetReceiptPrintResult> GenerateReceiptPrint(int RvId, int DisplayLogo)
        {
            try
            {
                // RvId and DisplayLogo are passed straight to the print procedure, and its rows
                // are returned unchanged.
                return db.sp_GetReceiptPrint(RvId, DisplayLogo).ToList();
            }
            catch (Exception ex)
            {
                throw new FaultException<MyFaultException>(new MyFaultException { ErrorMessage = ex.Message, StackTraceMessage = ex.StackTrace });
            }
        }

        //=====================|| CANCELLED CHEQUE ||=================//
        public int GetCancelChequeId()
        {
            int nextId;
            try
            {
                // Uses the same max-plus-one rule as GetReceiptId, applied to CancelChequeId; an
                // empty table gives 1.
                nextId = (db.TBL_CancelledCheques.Max(m => (int?)m.CancelChequeId) ?? 0) + 1;
            }
            catch (Exception ex)
            {
                throw new FaultException<MyFaultException>(new MyFaultException { ErrorMessage = ex.Message, StackTraceMessage = ex.StackTrace });
            }
            return nextId;
        }
        public int GetCancelChequeRowId()
        {
            int nextRowId;
            try
            {
                // Works the same way on Row_Id, a counter kept apart from CancelChequeId.
                nextRowId = (db.TBL_CancelledCheques.Max(m => (int?)m.Row_Id) ?? 0) + 1;
            }
            catch (Exception ex)
            {
                throw new FaultException<MyFaultException>(new MyFaultException { ErrorMessage = ex.Message, StackTraceMessage = ex.StackTrace });
            }
            return nextRowId;
        }

        public int CheckUsedCheque(int chqNumber, int GenInfoId)
        {
            try
            {
                int? Used = null;
                // The procedure reports through the ref parameter. If it leaves Used null, the
                // method returns 0.
                db.sp_GetChqUsed(chqNumber, GenInfoId, ref Used);
                return Used ?? 0;
            }
            catch (Exception e)
            {
                throw new FaultException<MyFaultException>(new MyFaultException { ErrorMessage = e.Message, StackTraceMessage = e.StackTrace });
            }
        }

        public bool ValidateDuplicateChequeNumber(string chqNumber, int bankid, int? id)
        {
            bool exists;
            try
            {
                // A null id becomes 0, so a new cheque is checked against every row whose
                // CancelChequeId is not 0, while an edited cheque skips its own row.
                id = id != null ? id : 0;

                // Cheque numbers are compared after trimming both sides, so " 1234 " matches
                // "1234". The bankid argument is compared against GenInfoId.
                var data = (from m in db.TBL_CancelledCheques
                            where m.ChequeNo.Trim().Equals(chqNumber.Trim()) && m.CancelChequeId != id
                            && m.GenInfoId.Equals(bankid)
                            select m).FirstOrDefault();
                // True means another row with this cheque number and GenInfoId already exists.
                exists = data != null ? true : false;

            }
            catch (Exception ex)
            {
                throw new FaultException<MyFaultException>(new MyFaultException { ErrorMessage = ex.Message, StackTraceMessage = ex.StackTrace });
            }
            return exists;
        }
        /// <summary>
        /// Both branches set saved to true, so failures reach the caller only as faults.
        /// </summary>
        public bool SaveCancelledCheque(TBL_CancelledCheque chq)
        {
            bool saved;
            try
            {
                // An existing CancelChequeId means update; otherwise the whole object is inserted
                // as given.
                var cancelledCheque = (from m in db.TBL_CancelledCheques where m.CancelChequeId.Equals(chq.CancelChequeId) select m).FirstOrDefault();
                if (cancelledCheque == null)
                {
                    db.TBL_CancelledCheques.InsertOnSubmit(chq);
                    db.SubmitChanges();
                    saved = true;
                }
                else
                {
                    // Only these fields are overwritten; Row_Id and any other column keep their
                    // stored values.
                    cancelledCheque.GenInfoId = chq.GenInfoId;
                    cancelledCheque.ChequeNo = chq.ChequeNo;
                    cancelledCheque.CancelDt = chq.CancelDt;
                    cancelledCheque.Remarks = chq.Remarks;
                    cancelledCheque.EditBy = chq.EditBy;
                    cancelledCheque.EditDt = chq.EditDt;
                    db.SubmitChanges();
                    saved = true;
                }                
            }
            catch (Exception ex)
            {
                throw new FaultException<MyFaultException>(new MyFaultException { ErrorMessage = ex.Message, StackTraceMessage = ex.StackTrace });
            }
            return saved;
        }

        public TBL_CancelledCheque SelectCancelledCheque(int id)
        {
            TBL_CancelledCheque cancelledCheque;
            try
            {
                // Returns null when no cancelled cheque has this id.
                cancelledCheque = (from m in db.TBL_CancelledCheques where m.CancelChequeId.Equals(id) select m).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw new FaultException<MyFaultException>(new MyFaultException { ErrorMessage = ex.Message, StackTraceMessage = ex.StackTrace });
            }
            return cancelledCheque;
        }

        public List<sp_GetCancelledChequeSearchResult> GetChequeSearchDetails(List<string> obj = null)
        {
            try
            {
                // With obj null, the procedure gets a null text filter and 0 for both integer
                // arguments. Otherwise obj needs at least three entries.
                return db.sp_GetCancelledChequeSearch(obj?[0], Convert.ToInt32(obj?[1]), Convert.ToInt32(obj?[2])).ToList();
            }
            catch (Exception ex)
            {
                throw new FaultException<MyFaultException>(new MyFaultException { ErrorMessage = ex.Message, StackTraceMessage = ex.StackTrace });
            }
        }

        //=======================|| EMPLOYEE ||=======================//
        public TBL_Employee SelectEmployee(int id)
        {
            TBL_Employee employee;
            try
            {
                // Returns null when no employee has this id.
                employee = (from m in db.TBL_Employees where m.EmployeeId.Equals(id) select m).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw new FaultException<MyFaultException>(new MyFaultException { ErrorMessage = ex.Message, StackTraceMessage = ex.StackTrace });
            }
            return employee;
        }
        public List<TBL_Employee_Bank> SelectEmployeeBank(int id)
        {
            List<TBL_Employee_Bank> employeeBanks;
            try
            {
                // The bank, passport and visa lookups each return every row for the employee, or
                // an empty list when there are none.
                employeeBanks = (from m in db.TBL_Employee_Banks where m.EmployeeId.Equals(id) select m).ToList();
            }
            catch (Exception ex)
            {
                throw new FaultException<MyFaultException>(new MyFaultException { ErrorMessage = ex.Message, StackTraceMessage = ex.StackTrace });
            }
            return employeeBanks;
        }
        public List<TBL_Employee_Passport> SelectEmployeePassport(int id)
        {
            List<TBL_Employee_Passport> passports;
            try
            {
                passports = (from m in db.TBL_Employee_Passports where m.EmployeeId.Equals(id) select m).ToList();
            }
            catch (Exception ex)
            {
                throw new FaultException<MyFaultException>(new MyFaultException { ErrorMessage = ex.Message, StackTraceMessage = ex.StackTrace });
            }
            return passports;
        }
        public List<TBL_Employee_Visa> SelectEmployeeVisa(int id)
        {
            List<TBL_Employee_Visa> visas;
            try
            {
                visas = (from m in db.TBL_Employee_Visas where m.EmployeeId.Equals(id) select m).ToList();
            }
            catch (Exception ex)
            {
                throw new FaultException<MyFaultException>(new MyFaultException { ErrorMessage = ex.Message, StackTraceMessage = ex.StackTrace });
            }
            return visas;
        }
    }
}
