/*
 * Exposes the payment-voucher operations of the service: allocating the next voucher number,
 * running lookup and print stored procedures, recording an audit trail of edits, and inserting or
 * updating a payment together with its detail lines and cheque lines. Every method wraps any
 * exception in a FaultException<MyFaultException> that carries the original message and stack
 * trace, so callers receive a typed fault instead of the raw exception. SavePaymentAuditTrail
 * finds changes by comparing the incoming payment with the row already stored under the same PvId.
 * For an edit, it must therefore run before SavePayment: once SavePayment has submitted, the
 * stored row already holds the new values and no differences remain to record.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Linq;
using System.ServiceModel;

namespace NorroRel
{
    public partial class NorroRel : IPCFS
    {
        /// <summary>
        /// The cast to int? makes Max return null on an empty table instead of throwing, so ?? 0
        /// followed by + 1 yields 1 for the first voucher; with a highest stored PvId of 41 the
        /// result is 42. Nothing is reserved, so the number only reflects the table at the moment
        /// of the query.
        /// </summary>
        public int GetPaymentMaxId()
        {
            int id;
            try
            {
                id = (db.TBL_Payments.Max(x => (int?)x.PvId) ?? 0) + 1;

            }
            catch (Exception exc)
            {
                // The fault keeps only the message and stack trace; the original exception type is
                // not passed to the caller.
                throw new FaultException<MyFaultException>(
                new MyFaultException()
                {
                    ErrorMessage = exc.Message,

                    StackTraceMessage = exc.StackTrace
                });
            }
            return id;
        }

        /// <summary>
        /// The inner join keeps an expense row only if at least one payment has
        /// GenInfoId_PayModeAccount equal to the expense's GenInfoID_AccountName, so the payment
        /// side acts purely as a filter and only the expense is projected. The result is the first
        /// expense for account GenId that passes the filter, or null if none does; several matching
        /// payments produce duplicate rows, but FirstOrDefault returns just one. There is no
        /// ordering, so which matching expense comes back is left to the database.
        /// </summary>
        public TBL_JobExpense GetExpenseList(int GenId)
        {
            TBL_JobExpense obj;

            try
            {
                obj = (from j in db.TBL_JobExpenses
                       join p in db.TBL_Payments
                       on j.GenInfoID_AccountName equals p.GenInfoId_PayModeAccount
                       select new
                       {
                           j,
                           p
                       }).Where(h => h.j.GenInfoID_AccountName == GenId).Select(h => h.j).FirstOrDefault();

            }
            catch (Exception exc)
            {
                throw new FaultException<MyFaultException>(
                new MyFaultException()
                {
                    ErrorMessage = exc.Message,

                    StackTraceMessage = exc.StackTrace
                });
            }
            return obj;
        }

        /// <summary>
        /// ToList runs the stored procedure inside the try block, so errors raised while reading
        /// its results are also turned into faults.
        /// </summary>
        public List<sp_GetCreditorByIdResult> GetCreditorbyId(int PvId)
        {
            try
            {
                return db.sp_GetCreditorById(PvId).ToList();
            }
            catch (Exception exc)
            {
                throw new FaultException<MyFaultException>(
                new MyFaultException()
                {
                    ErrorMessage = exc.Message,

                    StackTraceMessage = exc.StackTrace
                });
            }
        }

        /// <summary>
        /// ToList runs the procedure inside the try block, the same way as GetCreditorbyId, so
        /// errors while reading rows are caught here as well.
        /// </summary>
        public List<sp_GetDebtorByIdResult> GetDebtorbyId(int PvId)
        {
            try
            {
                return db.sp_GetDebtorById(PvId).ToList();
            }
            catch (Exception exc)
            {
                throw new FaultException<MyFaultException>(
                new MyFaultException()
                {
                    ErrorMessage = exc.Message,

                    StackTraceMessage = exc.StackTrace
                });
            }
        }

        /// <summary>
        /// Builds one TBL_AuditTrail entry for each tracked field that differs between the incoming
        /// payment and the stored row. The tracked fields are date, pay-mode account, pay mode,
        /// remarks, amount and the cancelled flag. Every entry uses the screen "Payment", the
        /// stored PVRef as PrimaryKey, the PvId as SubKey1 and the incoming EditBy as the author.
        /// Returns false and writes nothing when no payment with that PvId is stored yet, as for a
        /// new voucher.
        /// </summary>
        public bool SavePaymentAuditTrail(TBL_Payment newPayment, List<TBL_PaymentDetail> newPaymentDetail, List<TBL_PaymentChqDetail> newPaymetCheqDetails, int newMode)
        {
            try
            {
                List<TBL_AuditTrail> lstAuditTrail = new List<TBL_AuditTrail>();
                var oldPayment = db.TBL_Payments.Where(x => x.PvId.Equals(newPayment.PvId)).FirstOrDefault();
                if (oldPayment != null)
                {
                    if (!newPayment.PVDate.Equals(oldPayment.PVDate))
                    {
                        lstAuditTrail.Add(new TBL_AuditTrail()
                        {
                            ScreenName = "Payment",
                            JobNo = "-",
                            PrimaryKey = oldPayment.PVRef,
                            SubKey1 = newPayment.PvId.ToString(),
                            SubKey2 = "-",
                            Action = "Edit",
                            ActionDate = System.DateTime.Now,
                            FieldName = "Date",
                            ChangeFrom = oldPayment.PVDate.ToString(),
                            ChangeTo = newPayment.PVDate.ToString(),
                            ChangeBy = newPayment.EditBy
                        });
                    }
                    // The old pay-mode account is loaded outside the account-change check because
                    // the pay-mode comparison below needs its TypeId even when the account itself
                    // is unchanged.
                    var oldPayModeAccount = db.TBL_Accounts.Where(x => x.GenInfoId.Equals(oldPayment.GenInfoId_PayModeAccount)).FirstOrDefault();
                    if (newPayment.GenInfoId_PayModeAccount != oldPayment.GenInfoId_PayModeAccount)
                    {
                        // Account first names are recorded rather than ids, so the trail shows
                        // readable values on both sides.
                        var newPayModeAccount = db.TBL_Accounts.Where(x => x.GenInfoId.Equals(newPayment.GenInfoId_PayModeAccount)).FirstOrDefault();
                        lstAuditTrail.Add(new TBL_AuditTrail()
                        {
                            ScreenName = "Payment",
                            JobNo = "-",
                            PrimaryKey = oldPayment.PVRef,
                            SubKey1 = newPayment.PvId.ToString(),
                            SubKey2 = "-",
                            Action = "Edit",
                            ActionDate = System.DateTime.Now,
                            FieldName = "Pay Mode Account",
                            ChangeFrom = oldPayModeAccount.FirstName,
                            ChangeTo = newPayModeAccount.FirstName,
                            ChangeBy = newPayment.EditBy
                        });
                    }
                    // The previous mode comes from the TypeId of the stored pay-mode account, not
                    // from a field on the payment. For example, if the old account has TypeId 3
                    // and newMode is 4, one entry records the type names of types 3 and 4.
                    if (newMode != oldPayModeAccount.TypeId)
                    {
                        var newModeType = db.TBL_AccountTypes.Where(x => x.TypeId.Equals(newMode)).FirstOrDefault();
                        var oldModeType = db.TBL_AccountTypes.Where(x => x.TypeId.Equals(oldPayModeAccount.TypeId)).FirstOrDefault();
                        lstAuditTrail.Add(new TBL_AuditTrail()
                        {
                            ScreenName = "Payment",
                            JobNo = "-",
                            PrimaryKey = oldPayment.PVRef,
                            SubKey1 = newPayment.PvId.ToString(),
                            SubKey2 = "-",
                            Action = "Edit",
                            ActionDate = System.DateTime.Now,
                            FieldName = "Pay Mode",
                            ChangeFrom = oldModeType.TypeName,
                            ChangeTo = newModeType.TypeName,
                            ChangeBy = newPayment.EditBy
                        });
                    }
                    // A null remark is written as "NA" on either side. String != compares values,
                    // so null against an empty string still counts as a change.
                    if (newPayment.Remarks != oldPayment.Remarks)
                    {
                        lstAuditTrail.Add(new TBL_AuditTrail()
                        {
                            ScreenName = "Payment",
                            JobNo = "-",
                            PrimaryKey = oldPayment.PVRef,
                            SubKey1 = newPayment.PvId.ToString(),
                            SubKey2 = "-",
                            Action = "Edit",
                            ActionDate = System.DateTime.Now,
                            FieldName = "Remark",
                            ChangeFrom = oldPayment.Remarks ?? "NA",
                            ChangeTo = newPayment.Remarks ?? "NA",
                            ChangeBy = newPayment.EditBy
                        });
                    }
                    if (newPayment.Amount != oldPayment.Amount)
                    {
                        lstAuditTrail.Add(new TBL_AuditTrail()
                        {
                            ScreenName = "Payment",
                            JobNo = "-",
                            PrimaryKey = oldPayment.PVRef,
                            SubKey1 = newPayment.PvId.ToString(),
                            SubKey2 = "-",
                            Action = "Edit",
                            ActionDate = System.DateTime.Now,
                            FieldName = "Amount",
                            ChangeFrom = oldPayment.Amount.ToString(),
                            ChangeTo = newPayment.Amount.ToString(),
                            ChangeBy = newPayment.EditBy
                        });
                    }
                    // Each side is written as "Yes" only when the flag is exactly true; anything
                    // else is written as "No".
                    if (newPayment.IsCancelled != oldPayment.IsCancelled)
                    {
                        lstAuditTrail.Add(new TBL_AuditTrail()
                        {
                            ScreenName = "Payment",
                            JobNo = "-",
                            PrimaryKey = oldPayment.PVRef,
                            SubKey1 = newPayment.PvId.ToString(),
                            SubKey2 = "-",
                            Action = "Edit",
                            ActionDate = System.DateTime.Now,
                            FieldName = "Canelled",
                            ChangeFrom = oldPayment.IsCancelled == true ? "Yes" : "No",
                            ChangeTo = newPayment.IsCancelled == true ? "Yes" : "No",
                            ChangeBy = newPayment.EditBy
                        });
                    }
                    // All entries go in with a single SubmitChanges. When nothing differs, the
                    // list is empty, nothing is inserted, and the method still returns true.
                    db.TBL_AuditTrails.InsertAllOnSubmit(lstAuditTrail);
                    db.SubmitChanges();
                    return true;
                }
                return false;
            }
            catch (Exception exc)
            {
                throw new FaultException<MyFaultException>(
                new MyFaultException()
                {
                    ErrorMessage = exc.Message,

                    StackTraceMessage = exc.StackTrace
                });
            }
        }

        /// <summary>
        /// Inserts the payment when no row with its PvId exists, and otherwise updates the stored
        /// row, then writes the payment detail lines and cheque lines. Detail lines always go
        /// through sp_SavePaymentDetail, with JobIncTypeID converted to Int16 and IsCancelled to
        /// Int32 (true becomes 1, false becomes 0). Cheque lines are handled differently depending
        /// on the path and on Mode. Both paths return true; any failure surfaces as a fault.
        /// </summary>
        public bool SavePayment(TBL_Payment p, List<TBL_PaymentDetail> pd, List<TBL_PaymentChqDetail> pc, int Mode)
        {
            try
            {
                TBL_Payment c = (from x in db.TBL_Payments where x.PvId.Equals(p.PvId) select x).FirstOrDefault();
                if (c == null)
                {
                    // The payment is submitted on its own before any detail or cheque line is
                    // written. That commit is not undone if a later step throws, for example when
                    // a null list reaches Count().
                    db.TBL_Payments.InsertOnSubmit(p);
                    db.SubmitChanges();
                    if (pd.Count() > 0)
                    {
                        foreach (TBL_PaymentDetail d in pd)
                        {
                            db.sp_SavePaymentDetail(p.PvId, d.JobId, d.Amount, Convert.ToInt16(d.JobIncTypeID), Convert.ToInt32(d.IsCancelled), d.ExpAmount);
                        }
                    }
                    if (pc.Count() > 0)
                    {
                        foreach (TBL_PaymentChqDetail x in pc)
                        {

                            // Only the listed fields are copied into a fresh entity, so the
                            // incoming Row_Id is not carried over, and PvId is forced to the saved
                            // payment's id.
                            TBL_PaymentChqDetail objPaymentChqDetail = new TBL_PaymentChqDetail();
                            objPaymentChqDetail.ChequeNo = x.ChequeNo;

                            objPaymentChqDetail.ChequeDate = x.ChequeDate;

                            objPaymentChqDetail.Amount = x.Amount;

                            objPaymentChqDetail.IsChqCancelled = x.IsChqCancelled;
                            objPaymentChqDetail.IsActive = x.IsActive;

                            objPaymentChqDetail.PvId = p.PvId;
                            db.TBL_PaymentChqDetails.InsertOnSubmit(objPaymentChqDetail);
                            // Each cheque line is committed separately, so a failure partway
                            // leaves the earlier lines stored.
                            db.SubmitChanges();
                        }
                    }

                    return true;
                }
                else
                {
                    // Only these fields are copied onto the tracked row; any other column, such as
                    // PVRef, keeps its stored value.
                    c.PVDate = p.PVDate;
                    c.IsCancelled = p.IsCancelled;
                    c.Remarks = p.Remarks;
                    c.PVEditByID = p.PVEditByID;
                    c.EditDt = p.EditDt;
                    c.EditBy = p.EditBy;
                    c.Amount = p.Amount;
                    c.GenInfoId_PayModeAccount = p.GenInfoId_PayModeAccount;
                    c.GenInfoId_PayToAccount = p.GenInfoId_PayToAccount;
                    db.SubmitChanges();


                    // When Mode is 5, detail lines are replaced as in the other branch. The
                    // caller's cheque list is then set aside, and every cheque already stored for
                    // the payment is marked with IsChqCancelled and IsActive both true.
                    if (Mode == 5)
                    {
                        // Detail lines are replaced only when the incoming list has entries; an
                        // empty list leaves the stored details as they are instead of clearing
                        // them.
                        if (pd.Count() > 0)
                        {
                            // All stored detail lines for the payment are removed before the
                            // incoming ones are saved, so the incoming list becomes the complete
                            // set.
                            db.sp_DeletePaymentDetail(p.PvId);
                            foreach (TBL_PaymentDetail d in pd)
                            {
                                db.sp_SavePaymentDetail(p.PvId, d.JobId, d.Amount, Convert.ToInt16(d.JobIncTypeID), Convert.ToInt32(d.IsCancelled), d.ExpAmount);
                            }
                        }

                        // pc is overwritten with the stored cheques, so cheque data sent by the
                        // caller has no effect in this branch.
                        pc = (from x in db.TBL_PaymentChqDetails where x.PvId.Equals(p.PvId) select x).ToList();
                        if (pc.Count() > 0)
                        {
                            foreach (TBL_PaymentChqDetail pchq in pc)
                            {
                                TBL_PaymentChqDetail objPaymentChqDetail = (from m in db.TBL_PaymentChqDetails where m.Row_Id.Equals(pchq.Row_Id) select m).FirstOrDefault();
                                objPaymentChqDetail.IsChqCancelled = true;
                                objPaymentChqDetail.IsActive = true;
                                db.SubmitChanges();
                            }
                        }



                    }
                    else
                    {
                        // The same rule applies as in the Mode 5 branch: an empty detail list
                        // keeps the existing lines, and a non-empty one replaces them all.
                        if (pd.Count() > 0)
                        {
                            db.sp_DeletePaymentDetail(p.PvId);
                            foreach (TBL_PaymentDetail d in pd)
                            {
                                db.sp_SavePaymentDetail(p.PvId, d.JobId, d.Amount, Convert.ToInt16(d.JobIncTypeID), Convert.ToInt32(d.IsCancelled), d.ExpAmount);
                            }
                        }

                        // Cheques are matched by Row_Id. An incoming cheque with no stored match
                        // is inserted with its own flags, a matched one is updated in place, and
                        // stored cheques missing from the incoming list are left untouched.
                        if (pc.Count() > 0)
                        {
                            foreach (TBL_PaymentChqDetail pchq in pc)
                            {
                                TBL_PaymentChqDetail objPaymentChqDetail = (from m in db.TBL_PaymentChqDetails where m.Row_Id.Equals(pchq.Row_Id) select m).FirstOrDefault();
                                if (objPaymentChqDetail == null)
                                {
                                    TBL_PaymentChqDetail newChqDetail = new TBL_PaymentChqDetail();
                                    newChqDetail.ChequeNo = pchq.ChequeNo;
                                    newChqDetail.ChequeDate = pchq.ChequeDate;
                                    newChqDetail.Amount = pchq.Amount;
                                    newChqDetail.IsChqCancelled = pchq.IsChqCancelled;
                                    newChqDetail.IsActive = pchq.IsActive;
                                    newChqDetail.PvId = p.PvId;
                                    db.TBL_PaymentChqDetails.InsertOnSubmit(newChqDetail);
                                    db.SubmitChanges();

                                }
                                else
                                {
                                    objPaymentChqDetail.ChequeNo = pchq.ChequeNo;
                                    objPaymentChqDetail.ChequeDate = pchq.ChequeDate;
                                    objPaymentChqDetail.Amount = pchq.Amount;
                                    // The flags of an existing cheque follow the payment rather
                                    // than the incoming cheque. A cancelled payment sets
                                    // IsChqCancelled and IsActive both to true, and any other
                                    // value sets both to false, whatever the caller supplied.
                                    if (p.IsCancelled == true)
                                    {
                                        objPaymentChqDetail.IsChqCancelled = true;
                                        objPaymentChqDetail.IsActive = true;
                                    }
                                    else
                                    {
                                        objPaymentChqDetail.IsChqCancelled = false;
                                        objPaymentChqDetail.IsActive = false;
                                    }

                                    db.SubmitChanges();
                                }
                            }
                        }
                    }
                    return true;
                }
            }
            catch (Exception exc)
            {
                throw new FaultException<MyFaultException>(
                new MyFaultException()
                {
                    ErrorMessage = exc.Message,

                    StackTraceMessage = exc.StackTrace
                });
            }

        }

        /// <summary>
        /// DisplayLogo is passed through unchanged to the print procedure; ToList runs it inside
        /// the try block.
        /// </summary>
        public List<sp_PrintCreditorByIdResult> GeneratePaymentByCreditorPrint(int PvId, int DisplayLogo)
        {
            try
            {
                return db.sp_PrintCreditorById(PvId, DisplayLogo).ToList();
            }
            catch (Exception exc)
            {
                throw new FaultException<MyFaultException>(
                new MyFaultException()
                {
                    ErrorMessage = exc.Message,

                    StackTraceMessage = exc.StackTrace
                });
            }
        }


        /// <summary>
        /// This works like GeneratePaymentByCreditorPrint but calls the debtor print procedure with
        /// the same two arguments.
        /// </summary>
        public List<sp_PrintDebtorByIdResult> GeneratePaymentByDebtorPrint(int PvId, int DisplayLogo)
        {
            try
            {
                return db.sp_PrintDebtorById(PvId, DisplayLogo).ToList();
            }
            catch (Exception exc)
            {
                throw new FaultException<MyFaultException>(
                new MyFaultException()
                {
                    ErrorMessage = exc.Message,

                    StackTraceMessage = exc.StackTrace
                });
            }
        }

        /// <summary>
        /// This works like the other print methods, calling the office-expense print procedure for
        /// the voucher.
        /// </summary>
        public List<sp_PrintOfficeExpByIdResult> GeneratePaymentByOfficeExpPrint(int PvId, int DisplayLogo)
        {
            try
            {
                return db.sp_PrintOfficeExpById(PvId, DisplayLogo).ToList();
            }
            catch (Exception exc)
            {
                throw new FaultException<MyFaultException>(
                new MyFaultException()
                {
                    ErrorMessage = exc.Message,

                    StackTraceMessage = exc.StackTrace
                });
            }
        }

        /// <summary>
        /// Despite its name, this method calls the cheque-details procedure for the voucher and
        /// returns its rows as a list.
        /// </summary>
        public List<sp_GetPaymentVoucherChqDetailsResult> GetPaymentVoucherDetails(int PvId)
        {
            try
            {
                return db.sp_GetPaymentVoucherChqDetails(PvId).ToList();
            }
            catch (Exception exc)
            {
                throw new FaultException<MyFaultException>(
                new MyFaultException()
                {
                    ErrorMessage = exc.Message,

                    StackTraceMessage = exc.StackTrace
                });
            }
        }
    }
}
