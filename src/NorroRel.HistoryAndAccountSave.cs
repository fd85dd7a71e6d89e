/*
 * Reads history and audit rows for a given record, and saves an account together with its contact
 * numbers, all through the shared db data context. Each reader filters one history table by a
 * record id, or by primary key and screen name for the proforma audit trail, and returns the
 * matching rows as a list. Every method turns any exception into a FaultException carrying
 * MyFaultException with the message and stack trace, so service callers receive a typed fault.
 * SaveAccount inserts a new account or updates the one with the same GenInfoId, then writes its
 * contact numbers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Transactions;

namespace NorroRel
{
    public partial class NorroRel : IPCFS
    {
        /// <summary>
        /// Filters on PrimaryKey and the fixed screen name "Proforma Invoice", newest ActionDate
        /// first; ToList runs the query inside the try, so database errors become faults here
        /// rather than in the caller.
        /// </summary>
        public List<TBL_AuditTrail> GetProformaInvoiceAuditTrail(string PrimaryKey)
        {
            try
            {
                
                return db.TBL_AuditTrails.Where(x => x.PrimaryKey == PrimaryKey).Where(x => x.ScreenName == "Proforma Invoice").OrderByDescending(x => x.ActionDate).ToList();
            }
            catch (Exception ex)
            {
                // Wraps the caught exception's message and stack trace into the fault detail that
                // the service sends back to the client.
                MyFaultException myFaultEx = new MyFaultException();
                myFaultEx.ErrorMessage = ex.Message.ToString();
                myFaultEx.StackTraceMessage = ex.StackTrace.ToString();
                throw new FaultException<MyFaultException>(myFaultEx);
            }

        }


        /// <summary>
        /// Returns payment history rows whose PvId equals Id, in no set order; an id with no rows
        /// gives an empty list.
        /// </summary>
        public List<TBL_Payment_History> GetPaymentHistoryAuditTrail(int Id)
        {
            try
            {
                return db.TBL_Payment_Histories.Where(x => x.PvId == Id).ToList();
            }
            catch (Exception ex)
            {
                MyFaultException myFaultEx = new MyFaultException();
                myFaultEx.ErrorMessage = ex.Message.ToString();
                myFaultEx.StackTraceMessage = ex.StackTrace.ToString();
                throw new FaultException<MyFaultException>(myFaultEx);
            }

        }

        /// <summary>
        /// Same pattern as the payment history, keyed on RvId of the receipt history table.
        /// </summary>
        public List<TBL_Receipt_History> GetReceiptHistoryAuditTrail(int Id)
        {
            try
            {
                return db.TBL_Receipt_Histories.Where(x => x.RvId == Id).ToList();
            }
            catch (Exception ex)
            {
                MyFaultException myFaultEx = new MyFaultException();
                myFaultEx.ErrorMessage = ex.Message.ToString();
                myFaultEx.StackTraceMessage = ex.StackTrace.ToString();
                throw new FaultException<MyFaultException>(myFaultEx);
            }

        }
        /// <summary>
        /// Matches invoice history rows on InvId; no ordering is applied.
        /// </summary>
        public List<Tbl_Invoice_History> GetInvoiceHistoryAuditTrail(int Id)
        {
            try
            {
                return db.Tbl_Invoice_Histories.Where(x => x.InvId == Id).ToList();
            }
            catch (Exception ex)
            {
                MyFaultException myFaultEx = new MyFaultException();
                myFaultEx.ErrorMessage = ex.Message.ToString();
                myFaultEx.StackTraceMessage = ex.StackTrace.ToString();
                throw new FaultException<MyFaultException>(myFaultEx);
            }

        }
        /// <summary>
        /// Proforma invoice history is also keyed on InvId, but against its own table, so the same
        /// Id may match rows in both tables.
        /// </summary>
        public List<TBL_ProformaInvoice_History> GetProformaInvoiceHistoryAuditTrail(int Id)
        {
            try
            {
                return db.TBL_ProformaInvoice_Histories.Where(x => x.InvId == Id).ToList();

                
            }
            catch (Exception ex)
            {
                MyFaultException myFaultEx = new MyFaultException();
                myFaultEx.ErrorMessage = ex.Message.ToString();
                myFaultEx.StackTraceMessage = ex.StackTrace.ToString();
                throw new FaultException<MyFaultException>(myFaultEx);
            }

        }
        /// <summary>
        /// Matches job expense history rows on JobID.
        /// </summary>
        public List<TBL_JobExpense_History> GetJobExpenceHistoryAuditTrail(int Id)
        {
            try
            {
                return db.TBL_JobExpense_Histories.Where(x => x.JobID == Id).ToList();
            }
            catch (Exception ex)
            {
                MyFaultException myFaultEx = new MyFaultException();
                myFaultEx.ErrorMessage = ex.Message.ToString();
                myFaultEx.StackTraceMessage = ex.StackTrace.ToString();
                throw new FaultException<MyFaultException>(myFaultEx);
            }

        }
        /// <summary>
        /// Returns true on every path that does not throw; a failure surfaces as a FaultException
        /// rather than a false result.
        /// </summary>
        public bool SaveAccount(TBL_Account acc, List<AccountContact> AccCont)
        {
            bool flag = false;
            try
            {
                // An existing row with the same GenInfoId selects the update path; for example,
                // GenInfoId 5 with no stored row goes to the insert path.
                TBL_Account _acc = db.TBL_Accounts.Where(m => m.GenInfoId.Equals(acc.GenInfoId)).FirstOrDefault();
                if (_acc == null)
                {
                    // Unlike the edit path, these inserts are not wrapped in a TransactionScope,
                    // so each SubmitChanges commits on its own, the account first and then one
                    // contact at a time.
                    db.TBL_Accounts.InsertOnSubmit(acc);
                    db.SubmitChanges();
                    // An empty contact list saves the account with no contact numbers.
                    if (AccCont.Count > 0)
                    {
                        foreach (AccountContact _AccCont in AccCont)
                        {
                            
                            TBL_AccountContactNmbr cont = new TBL_AccountContactNmbr();
                            // Contacts are linked to the account only through GenInfoId, copied
                            // from the incoming account.
                            cont.GenInfoId = acc.GenInfoId;
                            cont.ContactDesc = _AccCont.ContactDesc;
                            cont.ContactNmbr = _AccCont.ContactNmbr;
                            cont.ConatctType = _AccCont.ContactType;
                            cont.IsDefault = _AccCont.IsDefault;
                            db.TBL_AccountContactNmbrs.InsertOnSubmit(cont);
                            db.SubmitChanges();
                        }
                    }
                    
                    flag = true;
                }
                // The edit replaces the contacts: it is saved whole or not at all.
                else using (TransactionScope scope = new TransactionScope())
                {   _acc.FirstName = acc.FirstName;
                    // Copies the editable fields onto the tracked row; any column not assigned
                    // here keeps its stored value.
                    _acc.CRNo = acc.CRNo;
                    _acc.CCNo = acc.CCNo;
                    _acc.Email = acc.Email;
                    _acc.Address = acc.Address;
                    _acc.AreaId = acc.AreaId;
                    _acc.POBox = acc.POBox;
                    _acc.OpeningBalAmount = acc.OpeningBalAmount;
                    _acc.OpeningBalDt = acc.OpeningBalDt;
                    _acc.FollowupEmployeeId = acc.FollowupEmployeeId;
                    _acc.FollowUpBy = acc.FollowUpBy;
                    _acc.Remarks = acc.Remarks;
                    _acc.IsRegular = acc.IsRegular;
                    _acc.EditBy = acc.EditBy;
                    _acc.EditDt = acc.EditDt;
                    _acc.CRExpiryDt = acc.CRExpiryDt;
                    _acc.ExpiryDt = acc.ExpiryDt;
                    _acc.CPRNo = acc.CPRNo;
                    _acc.VATNo = acc.VATNo;
                    db.SubmitChanges();
                    // Deletes every stored contact for this GenInfoId before reinserting the list,
                    // so afterwards the stored contacts match AccCont exactly; an empty list
                    // leaves the account with none.
                    List<TBL_AccountContactNmbr> _cont = db.TBL_AccountContactNmbrs.Where(m => m.GenInfoId.Equals(acc.GenInfoId)).ToList();
                    db.TBL_AccountContactNmbrs.DeleteAllOnSubmit(_cont);
                    db.SubmitChanges();
                    if (AccCont.Count > 0)
                    {
                        foreach (AccountContact _AccCont in AccCont)
                        {
                            
                            TBL_AccountContactNmbr cont = new TBL_AccountContactNmbr();
                            cont.GenInfoId = acc.GenInfoId;
                            cont.ContactDesc = _AccCont.ContactDesc;
                            cont.ContactNmbr = _AccCont.ContactNmbr;
                            cont.ConatctType = _AccCont.ContactType;
                            cont.IsDefault = _AccCont.IsDefault;
                            db.TBL_AccountContactNmbrs.InsertOnSubmit(cont);
                            db.SubmitChanges();
                        }
                    }
                    flag = true;
                    // Marks the scope to commit; if anything throws before this line, disposing
                    // the scope rolls back both the field updates and the contact replacement.
                    scope.Complete();
                }
            }

            catch (Exception ex)
            {
                MyFaultException myFaultEx = new MyFaultException();
                myFaultEx.ErrorMessage = ex.Message.ToString();
                myFaultEx.StackTraceMessage = ex.StackTrace.ToString();
                throw new FaultException<MyFaultException>(myFaultEx);

            }
            // Reached only after one of the two paths has set flag to true.
            return flag;
        }
    }
}
