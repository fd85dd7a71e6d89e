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
            List<Account> b;
            try
            {
                b = (from a in db.TBL_Accounts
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
                throw new FaultException<MyFaultException>(new MyFaultException { ErrorMessage = ex.Message, StackTraceMessage = ex.StackTrace });
            }
            return b;
        }
        //=========================|| ACCOUNT ||============================//

        // ========================|| RECEIPT ||==========================//

        public int GetRcptReference(string code)
        {
            int a;
            try
            {
                var lastRef = (from m in db.TBL_Receipts where m.RvRefPrefix == code 
                                   orderby m.RvId descending select m.RvRefSuffix).FirstOrDefault();
                
                a = 1;

                if (!string.IsNullOrWhiteSpace(lastRef))
                {
                    a = Convert.ToInt32(lastRef) + 1;
                }
            }
            catch (Exception ex)
            {
                throw new FaultException<MyFaultException>(new MyFaultException { ErrorMessage = ex.Message, StackTraceMessage = ex.StackTrace });
            }
            return a;
        }

        public List<string> GetBOC()
        {
            List<string> b;
            try
            {
                b = (from m in db.TBL_Receipts orderby m.Bank select m.Bank).Distinct().ToList();
            }
            catch (Exception ex)
            {
                throw new FaultException<MyFaultException>(new MyFaultException { ErrorMessage = ex.Message, StackTraceMessage = ex.StackTrace });
            }
            return b;
        }
        public List<sp_GetPendingJobsDetailsResult> GetPendingJobs(int id)
        {
            try
            {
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
            TBL_Receipt a;
            try
            {
                a = (from m in db.TBL_Receipts where m.RvId.Equals(id) select m).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw new FaultException<MyFaultException>(new MyFaultException { ErrorMessage = ex.Message, StackTraceMessage = ex.StackTrace });
            }
            return a;
        }
        public List<Account> GetAccountFromJob()
        {
            try
            {
                var getAccount = db.sp_GetAccountFromJob().ToList();
                var a = new List<Account>();
                foreach (var m in getAccount)
                {
                    var b = new Account();
                    b.GenInfoId = m.GenInfoId;
                    b.CustomerName = m.Customer;
                    a.Add(b);
                }
                return a;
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
                var getAccount = db.sp_GetAccountFromInvoice().ToList();
                var a = new List<Account>();
                foreach (var m in getAccount)
                {
                    var b = new Account();
                    b.GenInfoId = m.GenInfoId;
                    b.CustomerName = m.Customer;
                    a.Add(b);
                }
                return a;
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
                var getAccount = db.sp_GetAccountFromJobNInvoice().ToList();
                var a = new List<Account>();
                foreach (var m in getAccount)
                {
                    var b = new Account();
                    b.GenInfoId = m.GenInfoId;
                    b.CustomerName = m.Customer;
                    a.Add(b);
                }
                return a;
            }
            catch (Exception ex)
            {
                throw new FaultException<MyFaultException>(new MyFaultException { ErrorMessage = ex.Message, StackTraceMessage = ex.StackTrace });
            }
        }
        public string GetBankAbbrieviation(int id)
        {
            string a;
            try
            {
                a = (from m in db.TBL_Banks where m.BankId.Equals(id) select m.BankAbbr).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw new FaultException<MyFaultException>(new MyFaultException { ErrorMessage = ex.Message, StackTraceMessage = ex.StackTrace });
            }
            return a;
        }
        public int GetReceiptId()
        {
            int a;
            try
            {
                a = (db.TBL_Receipts.Max(m => (int?)m.RvId) ?? 0) + 1;
            }
            catch (Exception ex)
            {
                throw new FaultException<MyFaultException>(new MyFaultException { ErrorMessage = ex.Message, StackTraceMessage = ex.StackTrace });
            }
            return a;
        }

        public bool SaveReceipt(TBL_Receipt r, List<TBL_ReceiptDetail> rdetail)
        {
            bool a;
            try
            {
                var receipt = (from m in db.TBL_Receipts where m.RvId.Equals(r.RvId) select m).FirstOrDefault();
                // The receipt and its lines are saved whole or not at all.
                using (TransactionScope scope = new TransactionScope())
                if (receipt == null)
                {
                    db.TBL_Receipts.InsertOnSubmit(r);
                    db.SubmitChanges();
                    if (rdetail.Count() > 0)
                    {
                        foreach (var d in rdetail)
                        {
                            var rd = d;
                            db.sp_SaveReceiptDetails(r.RvId, rd.JobId, rd.Amount, rd.Discount, rd.Loss, rd.IsCancelled, rd.IsInvoiced, rd.AddBy, rd.AddDt, null, null);
                        }
                    }
                    a = true;
                    scope.Complete();
                }
                else
                {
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
                    db.sp_DeleteReceiptDetails(r.RvId);
                    if (rdetail.Count() > 0)
                    {
                        foreach (var d in rdetail)
                        {
                            var rd = d;
                            var old = oldDetails.Where(m => m.JobId == rd.JobId).FirstOrDefault();
                            db.sp_SaveReceiptDetails(r.RvId, rd.JobId, rd.Amount, rd.Discount, rd.Loss, rd.IsCancelled, rd.IsInvoiced, old?.AddBy, old?.AddDt, rd.EditBy, rd.EditDt);
                        }
                    }
                    a = true;
                    scope.Complete();
                }
            }
            catch (Exception ex)
            {
                throw new FaultException<MyFaultException>(new MyFaultException { ErrorMessage = ex.Message, StackTraceMessage = ex.StackTrace });
            }
            return a;
        }

        public byte[] GetReceiptSearchDetails(List<string> obj = null)
        {
            try
            {
                var rcvDetail = db.sp_GetReceiptSearchDetails(obj?[0], obj?[1], obj?[2], obj?[3], obj?[4], Convert.ToDateTime(obj?[5]), Convert.ToDateTime(obj?[6]),
                    Convert.ToDateTime(obj?[7]), Convert.ToDateTime(obj?[8]), Convert.ToDateTime(obj?[9]), Convert.ToDateTime(obj?[10]), Convert.ToDateTime(obj?[11]),
                    Convert.ToDateTime(obj?[12]), Convert.ToDateTime(obj?[13]), Convert.ToDateTime(obj?[14]), Convert.ToInt32(obj?[15]), Convert.ToInt32(obj?[16]),
                    Convert.ToInt32(obj?[17]), Convert.ToInt32(obj?[18]), Convert.ToInt32(obj?[19]), Convert.ToInt32(obj?[20]), Convert.ToInt32(obj?[21]), Convert.ToInt32(obj?[22])).ToList();

                var headers = new[] { "Email", "Is_cancelled", "Rv_date", "RV_ref", "Job_date", "Job_ref", "Inv_date", "Inv_ref", "Customer", "Invoice_to", "Amount", 
                    "Inv_amount", "Account", "Account_bank", "Type_name", "Is_transfer", "Cheque_no", "Cheque_date", "Cheque_bank", "Total_amount", "Add_by", "Add_date", 
                    "Edit_by", "Edit_date" };
                var dt = headers.ToDataTable(rcvDetail);

                var abc = dt.ToByteArray();
                return abc;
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
            int a;
            try
            {
                a = (db.TBL_CancelledCheques.Max(m => (int?)m.CancelChequeId) ?? 0) + 1;
            }
            catch (Exception ex)
            {
                throw new FaultException<MyFaultException>(new MyFaultException { ErrorMessage = ex.Message, StackTraceMessage = ex.StackTrace });
            }
            return a;
        }
        public int GetCancelChequeRowId()
        {
            int a;
            try
            {
                a = (db.TBL_CancelledCheques.Max(m => (int?)m.Row_Id) ?? 0) + 1;
            }
            catch (Exception ex)
            {
                throw new FaultException<MyFaultException>(new MyFaultException { ErrorMessage = ex.Message, StackTraceMessage = ex.StackTrace });
            }
            return a;
        }

        public int CheckUsedCheque(int chqNumber, int GenInfoId)
        {
            try
            {
                int? Used = null;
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
            bool a;
            try
            {
                id = id != null ? id : 0;

                var data = (from m in db.TBL_CancelledCheques
                            where m.ChequeNo.Trim().Equals(chqNumber.Trim()) && m.CancelChequeId != id
                            && m.GenInfoId.Equals(bankid)
                            select m).FirstOrDefault();
                a = data != null ? true : false;

            }
            catch (Exception ex)
            {
                throw new FaultException<MyFaultException>(new MyFaultException { ErrorMessage = ex.Message, StackTraceMessage = ex.StackTrace });
            }
            return a;
        }
        public bool SaveCancelledCheque(TBL_CancelledCheque chq)
        {
            bool a;
            try
            {
                var cancelldateCheque = (from m in db.TBL_CancelledCheques where m.CancelChequeId.Equals(chq.CancelChequeId) select m).FirstOrDefault();
                if (cancelldateCheque == null)
                {
                    db.TBL_CancelledCheques.InsertOnSubmit(chq);
                    db.SubmitChanges();
                    a = true;
                }
                else
                {
                    cancelldateCheque.GenInfoId = chq.GenInfoId;
                    cancelldateCheque.ChequeNo = chq.ChequeNo;
                    cancelldateCheque.CancelDt = chq.CancelDt;
                    cancelldateCheque.Remarks = chq.Remarks;
                    cancelldateCheque.EditBy = chq.EditBy;
                    cancelldateCheque.EditDt = chq.EditDt;
                    db.SubmitChanges();
                    a = true;
                }                
            }
            catch (Exception ex)
            {
                throw new FaultException<MyFaultException>(new MyFaultException { ErrorMessage = ex.Message, StackTraceMessage = ex.StackTrace });
            }
            return a;
        }

        public TBL_CancelledCheque SelectCancelledCheque(int id)
        {
            TBL_CancelledCheque a;
            try
            {
                a = (from m in db.TBL_CancelledCheques where m.CancelChequeId.Equals(id) select m).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw new FaultException<MyFaultException>(new MyFaultException { ErrorMessage = ex.Message, StackTraceMessage = ex.StackTrace });
            }
            return a;
        }

        public List<sp_GetCancelledChequeSearchResult> GetChequeSearchDetails(List<string> obj = null)
        {
            try
            {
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
            TBL_Employee a;
            try
            {
                a = (from m in db.TBL_Employees where m.EmployeeId.Equals(id) select m).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw new FaultException<MyFaultException>(new MyFaultException { ErrorMessage = ex.Message, StackTraceMessage = ex.StackTrace });
            }
            return a;
        }
        public List<TBL_Employee_Bank> SelectEmployeeBank(int id)
        {
            List<TBL_Employee_Bank> a;
            try
            {
                a = (from m in db.TBL_Employee_Banks where m.EmployeeId.Equals(id) select m).ToList();
            }
            catch (Exception ex)
            {
                throw new FaultException<MyFaultException>(new MyFaultException { ErrorMessage = ex.Message, StackTraceMessage = ex.StackTrace });
            }
            return a;
        }
        public List<TBL_Employee_Passport> SelectEmployeePassport(int id)
        {
            List<TBL_Employee_Passport> a;
            try
            {
                a = (from m in db.TBL_Employee_Passports where m.EmployeeId.Equals(id) select m).ToList();
            }
            catch (Exception ex)
            {
                throw new FaultException<MyFaultException>(new MyFaultException { ErrorMessage = ex.Message, StackTraceMessage = ex.StackTrace });
            }
            return a;
        }
        public List<TBL_Employee_Visa> SelectEmployeeVisa(int id)
        {
            List<TBL_Employee_Visa> a;
            try
            {
                a = (from m in db.TBL_Employee_Visas where m.EmployeeId.Equals(id) select m).ToList();
            }
            catch (Exception ex)
            {
                throw new FaultException<MyFaultException>(new MyFaultException { ErrorMessage = ex.Message, StackTraceMessage = ex.StackTrace });
            }
            return a;
        }
    }
}
