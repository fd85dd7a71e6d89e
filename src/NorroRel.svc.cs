/*
 * Records field-by-field edit history for an account and reads that history back.
 * SaveAccountAuditTrial loads the stored account by GenInfoId and compares each tracked field with
 * the incoming object, adding one TBL_AuditTrail row per difference. It then compares phone,
 * mobile and fax contacts position by position and inserts every collected row in a single
 * SubmitChanges. GetAccountAuditTrail returns the rows tagged ScreenName "Account" for one key,
 * newest first. Both methods use the shared db context and rethrow any exception as
 * FaultException<MyFaultException>, and the save only finds differences while the stored row still
 * holds the old values.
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
        #region Audit Trail

        /// <summary>
        /// Builds and stores audit rows for one account edit. It returns false, writing nothing,
        /// when no stored account matches newAccount.GenInfoId. It returns true after submitting,
        /// even when no field changed and the inserted list is empty. newAccount and AccCont must
        /// be non-null, because both are dereferenced. Any exception, such as one thrown from a
        /// null argument, leaves the try block and reaches the caller as a fault.
        /// </summary>
        public bool SaveAccountAuditTrial(TBL_Account newAccount, List<AccountContact> AccCont)
        {
            // Rows are only collected here and inserted together at the end, so an exception
            // part-way through the comparisons stores none of this call's rows.
            List<TBL_AuditTrail> obj_ListTrail = new List<TBL_AuditTrail>();
            TBL_Account oldAccount;

            try
            {
                // The stored row is the "before" image that every comparison below reads from. If
                // it were already overwritten with the new values, every field would compare equal
                // and no history would be produced.
                oldAccount = db.TBL_Accounts.Where(m => m.GenInfoId.Equals(newAccount.GenInfoId)).FirstOrDefault();
                if(oldAccount == null)
                    return false;

                #region Table changes
                // String fields use ordinal != comparison, so a change in case counts as an edit.
                // Null and "" also count as different: old null and new "" produce a row reading
                // "NA" to "NA", because both blank forms map to NA.
                if (oldAccount.FirstName != newAccount.FirstName)
                {
                    // Every row has the same shape: ScreenName "Account", the account's GenInfoId
                    // as text in PrimaryKey, "-" in the unused key columns and EditBy as the
                    // author. GetAccountAuditTrail filters on ScreenName and PrimaryKey, so
                    // changing either value here hides the row from that query.
                    obj_ListTrail.Add(new TBL_AuditTrail()
                    {
                        ScreenName = "Account",
                        JobNo = "-",
                        PrimaryKey = newAccount.GenInfoId.ToString(),
                        SubKey1 = "-",
                        SubKey2 = "-",
                        Action = "Edit",
                        ActionDate = DateTime.Now,
                        FieldName = "Account Name",
                        ChangeFrom = string.IsNullOrWhiteSpace(oldAccount.FirstName) ? "NA" : oldAccount.FirstName,
                        ChangeTo = string.IsNullOrWhiteSpace(newAccount.FirstName) ? "NA" : newAccount.FirstName,
                        ChangeBy = newAccount.EditBy
                    });
                }

                if (oldAccount.VATNo != newAccount.VATNo)
                {
                    obj_ListTrail.Add(new TBL_AuditTrail()
                    {
                        ScreenName = "Account",
                        JobNo = "-",
                        PrimaryKey = newAccount.GenInfoId.ToString(),
                        SubKey1 = "-",
                        SubKey2 = "-",
                        Action = "Edit",
                        ActionDate = DateTime.Now,
                        FieldName = "VAT NO",
                        ChangeFrom = string.IsNullOrWhiteSpace(oldAccount.VATNo) ? "NA" : oldAccount.VATNo,
                        ChangeTo = string.IsNullOrWhiteSpace(newAccount.VATNo) ? "NA" : newAccount.VATNo,
                        ChangeBy = newAccount.EditBy
                    });
                }

                if (oldAccount.CRNo != newAccount.CRNo)
                {
                    obj_ListTrail.Add(new TBL_AuditTrail()
                    {
                        ScreenName = "Account",
                        JobNo = "-",
                        PrimaryKey = newAccount.GenInfoId.ToString(),
                        SubKey1 = "-",
                        SubKey2 = "-",
                        Action = "Edit",
                        ActionDate = DateTime.Now,
                        FieldName = "CR NO",
                        ChangeFrom = string.IsNullOrWhiteSpace(oldAccount.CRNo) ? "NA" : oldAccount.CRNo,
                        ChangeTo = string.IsNullOrWhiteSpace(newAccount.CRNo) ? "NA" : newAccount.CRNo,
                        ChangeBy = newAccount.EditBy
                    });
                }

                if (oldAccount.CPRNo != newAccount.CPRNo)
                {
                    obj_ListTrail.Add(new TBL_AuditTrail()
                    {
                        ScreenName = "Account",
                        JobNo = "-",
                        PrimaryKey = newAccount.GenInfoId.ToString(),
                        SubKey1 = "-",
                        SubKey2 = "-",
                        Action = "Edit",
                        ActionDate = DateTime.Now,
                        FieldName = "CPR NO",
                        ChangeFrom = string.IsNullOrWhiteSpace(oldAccount.CPRNo) ? "NA" : oldAccount.CPRNo,
                        ChangeTo = string.IsNullOrWhiteSpace(newAccount.CPRNo) ? "NA" : newAccount.CPRNo,
                        ChangeBy = newAccount.EditBy
                    });
                }

                if (oldAccount.CCNo != newAccount.CCNo)
                {
                    obj_ListTrail.Add(new TBL_AuditTrail()
                    {
                        ScreenName = "Account",
                        JobNo = "-",
                        PrimaryKey = newAccount.GenInfoId.ToString(),
                        SubKey1 = "-",
                        SubKey2 = "-",
                        Action = "Edit",
                        ActionDate = DateTime.Now,
                        FieldName = "CC NO",
                        ChangeFrom = string.IsNullOrWhiteSpace(oldAccount.CCNo) ? "NA" : oldAccount.CCNo,
                        ChangeTo = string.IsNullOrWhiteSpace(newAccount.CCNo) ? "NA" : newAccount.CCNo,
                        ChangeBy = newAccount.EditBy
                    });
                }

                if (oldAccount.Address != newAccount.Address)
                {
                    obj_ListTrail.Add(new TBL_AuditTrail()
                    {
                        ScreenName = "Account",
                        JobNo = "-",
                        PrimaryKey = newAccount.GenInfoId.ToString(),
                        SubKey1 = "-",
                        SubKey2 = "-",
                        Action = "Edit",
                        ActionDate = DateTime.Now,
                        FieldName = "Address",
                        ChangeFrom = string.IsNullOrWhiteSpace(oldAccount.Address) ? "NA" : oldAccount.Address,
                        ChangeTo = string.IsNullOrWhiteSpace(newAccount.Address) ? "NA" : newAccount.Address,
                        ChangeBy = newAccount.EditBy
                    });
                }

                // The change is detected on AreaId, but the row stores area names so it can be
                // read without another lookup. The two extra queries run only when the id differs.
                // A missing area row, or a blank name, is written as NA.
                if (!oldAccount.AreaId.Equals(newAccount.AreaId))
                {
                    TBL_Area oldArea = db.TBL_Areas.Where(m => m.AreaId.Equals(oldAccount.AreaId)).FirstOrDefault();
                    TBL_Area newArea = db.TBL_Areas.Where(m => m.AreaId.Equals(newAccount.AreaId)).FirstOrDefault();
                    obj_ListTrail.Add(new TBL_AuditTrail()
                    {
                        ScreenName = "Account",
                        JobNo = "-",
                        PrimaryKey = newAccount.GenInfoId.ToString(),
                        SubKey1 = "-",
                        SubKey2 = "-",
                        Action = "Edit",
                        ActionDate = DateTime.Now,
                        FieldName = "Area",
                        ChangeFrom = oldArea == null || string.IsNullOrWhiteSpace(oldArea.AreaName) ? "NA" : oldArea.AreaName,
                        ChangeTo = newArea == null || string.IsNullOrWhiteSpace(newArea.AreaName) ? "NA" : newArea.AreaName,
                        ChangeBy = newAccount.EditBy
                    });
                }

                if (oldAccount.POBox != newAccount.POBox)
                {
                    obj_ListTrail.Add(new TBL_AuditTrail()
                    {
                        ScreenName = "Account",
                        JobNo = "-",
                        PrimaryKey = newAccount.GenInfoId.ToString(),
                        SubKey1 = "-",
                        SubKey2 = "-",
                        Action = "Edit",
                        ActionDate = DateTime.Now,
                        FieldName = "P.O.Box",
                        ChangeFrom = string.IsNullOrWhiteSpace(oldAccount.POBox) ? "NA" : oldAccount.POBox,
                        ChangeTo = string.IsNullOrWhiteSpace(newAccount.POBox) ? "NA" : newAccount.POBox,
                        ChangeBy = newAccount.EditBy
                    });
                }

                if (oldAccount.Email != newAccount.Email)
                {
                    obj_ListTrail.Add(new TBL_AuditTrail()
                    {
                        ScreenName = "Account",
                        JobNo = "-",
                        PrimaryKey = newAccount.GenInfoId.ToString(),
                        SubKey1 = "-",
                        SubKey2 = "-",
                        Action = "Edit",
                        ActionDate = DateTime.Now,
                        FieldName = "Email",
                        ChangeFrom = string.IsNullOrWhiteSpace(oldAccount.Email) ? "NA" : oldAccount.Email,
                        ChangeTo = string.IsNullOrWhiteSpace(newAccount.Email) ? "NA" : newAccount.Email,
                        ChangeBy = newAccount.EditBy
                    });
                }

                // The amount is written with exactly three decimals, so 12.5 becomes "12.500". If
                // the property is a nullable holding no value, its ToString() is empty and that
                // side is written as NA.
                if (!oldAccount.OpeningBalAmount.Equals(newAccount.OpeningBalAmount))
                {
                    obj_ListTrail.Add(new TBL_AuditTrail()
                    {
                        ScreenName = "Account",
                        JobNo = "-",
                        PrimaryKey = newAccount.GenInfoId.ToString(),
                        SubKey1 = "-",
                        SubKey2 = "-",
                        Action = "Edit",
                        ActionDate = DateTime.Now,
                        FieldName = "Opening Balance",
                        ChangeFrom = string.IsNullOrWhiteSpace(oldAccount.OpeningBalAmount.ToString()) ? "NA" : String.Format("{0:0.000}", oldAccount.OpeningBalAmount),
                        ChangeTo = string.IsNullOrWhiteSpace(newAccount.OpeningBalAmount.ToString()) ? "NA" : String.Format("{0:0.000}", newAccount.OpeningBalAmount),
                        ChangeBy = newAccount.EditBy
                    });
                }

                // Dates are written with the default DateTime.ToString(), so the stored text
                // follows the server's current culture. As above, a nullable date with no value
                // becomes NA.
                if(!oldAccount.OpeningBalDt.Equals(newAccount.OpeningBalDt))
                {
                    obj_ListTrail.Add(new TBL_AuditTrail()
                    {
                        ScreenName = "Account",
                        JobNo = "-",
                        PrimaryKey = newAccount.GenInfoId.ToString(),
                        SubKey1 = "-",
                        SubKey2 = "-",
                        Action = "Edit",
                        ActionDate = DateTime.Now,
                        FieldName = "Opening Date",
                        ChangeFrom = string.IsNullOrWhiteSpace(oldAccount.OpeningBalDt.ToString()) ? "NA" :oldAccount.OpeningBalDt.ToString(),
                        ChangeTo = string.IsNullOrWhiteSpace(newAccount.OpeningBalDt.ToString()) ? "NA" : newAccount.OpeningBalDt.ToString(),
                        ChangeBy = newAccount.EditBy
                    });
                }

                if (!oldAccount.CRExpiryDt.Equals(newAccount.CRExpiryDt))
                {
                    obj_ListTrail.Add(new TBL_AuditTrail()
                    {
                        ScreenName = "Account",
                        JobNo = "-",
                        PrimaryKey = newAccount.GenInfoId.ToString(),
                        SubKey1 = "-",
                        SubKey2 = "-",
                        Action = "Edit",
                        ActionDate = DateTime.Now,
                        FieldName = "CR Expiry Date",
                        ChangeFrom = string.IsNullOrWhiteSpace(oldAccount.CRExpiryDt.ToString()) ? "NA" : oldAccount.CRExpiryDt.ToString(),
                        ChangeTo = string.IsNullOrWhiteSpace(newAccount.CRExpiryDt.ToString()) ? "NA" : newAccount.CRExpiryDt.ToString(),
                        ChangeBy = newAccount.EditBy
                    });
                }

                // The change is detected on FollowupEmployeeId, but the row shows the FollowUpBy
                // text of each object. Both sides therefore reflect whatever text each object
                // carries, independent of the ids that triggered the row.
                if (!oldAccount.FollowupEmployeeId.Equals(newAccount.FollowupEmployeeId))
                {
                    obj_ListTrail.Add(new TBL_AuditTrail()
                    {
                        ScreenName = "Account",
                        JobNo = "-",
                        PrimaryKey = newAccount.GenInfoId.ToString(),
                        SubKey1 = "-",
                        SubKey2 = "-",
                        Action = "Edit",
                        ActionDate = DateTime.Now,
                        FieldName = "FollowUp",
                        ChangeFrom = string.IsNullOrWhiteSpace(oldAccount.FollowUpBy) ? "NA" : oldAccount.FollowUpBy,
                        ChangeTo = string.IsNullOrWhiteSpace(newAccount.FollowUpBy) ? "NA" : newAccount.FollowUpBy,
                        ChangeBy = newAccount.EditBy
                    });
                }

                // Unlike the other date fields, no NA substitution is done here. A nullable
                // ExpiryDt with no value is stored as an empty string.
                if(!oldAccount.ExpiryDt.Equals(newAccount.ExpiryDt))
                {
                    obj_ListTrail.Add(new TBL_AuditTrail()
                    {
                        ScreenName = "Account",
                        JobNo = "-",
                        PrimaryKey = newAccount.GenInfoId.ToString(),
                        SubKey1 = "-",
                        SubKey2 = "-",
                        Action = "Edit",
                        ActionDate = DateTime.Now,
                        FieldName = "Expiry Date",
                        ChangeFrom = oldAccount.ExpiryDt.ToString(),
                        ChangeTo = newAccount.ExpiryDt.ToString(),
                        ChangeBy = newAccount.EditBy
                    });
                }

                if (oldAccount.Remarks != newAccount.Remarks)
                {
                    obj_ListTrail.Add(new TBL_AuditTrail()
                    {
                        ScreenName = "Account",
                        JobNo = "-",
                        PrimaryKey = newAccount.GenInfoId.ToString(),
                        SubKey1 = "-",
                        SubKey2 = "-",
                        Action = "Edit",
                        ActionDate = DateTime.Now,
                        FieldName = "Remarks",
                        ChangeFrom = string.IsNullOrWhiteSpace(oldAccount.Remarks) ? "NA" : oldAccount.Remarks,
                        ChangeTo = string.IsNullOrWhiteSpace(newAccount.Remarks) ? "NA" : newAccount.Remarks,
                        ChangeBy = newAccount.EditBy
                    });
                }

                // The flag is compared with Equals, but the text uses == true. If the property is
                // nullable, a change from null to false is logged yet reads "No" to "No".
                if (!oldAccount.IsRegular.Equals(newAccount.IsRegular))
                {
                    obj_ListTrail.Add(new TBL_AuditTrail()
                    {
                        ScreenName = "Account",
                        JobNo = "-",
                        PrimaryKey = newAccount.GenInfoId.ToString(),
                        SubKey1 = "-",
                        SubKey2 = "-",
                        Action = "Edit",
                        ActionDate = DateTime.Now,
                        FieldName = "Regular",
                        ChangeFrom = oldAccount.IsRegular == true ? "Yes" : "No",
                        ChangeTo = newAccount.IsRegular == true ? "Yes":"No",
                        ChangeBy = newAccount.EditBy
                    });
                }

                #endregion

                #region Contact Number Audit Trial
                // Contacts are audited separately for each type code, in the fixed order P, M, F.
                // Rows for all phones are added before rows for mobiles, and mobiles before faxes.
                char[] contactTypes = new[] { 'P', 'M', 'F' };
                foreach (char type in contactTypes)
                {
                    // typeDesc becomes the prefix of the field label, giving names such as "Mobile
                    // Number 2" or "Fax Desc 1".
                    string typeDesc;
                    if (type == 'P')
                        typeDesc = "Phone";
                    else if (type == 'M')
                        typeDesc = "Mobile";
                    else
                        typeDesc = "Fax";


                    // All stored contacts of the account are fetched ordered by Row_Id, and the
                    // type filter then runs in memory after the first ToList(). The Row_Id order
                    // defines which stored contact counts as the 1st, 2nd and so on, because
                    // contacts are matched purely by position.
                    var listOldValues = db.TBL_AccountContactNmbrs.Where(m => m.GenInfoId.Equals(newAccount.GenInfoId)).OrderBy(m => m.Row_Id).ToList().Where(m => m.ConatctType.Equals(type)).ToList();
                    // The incoming contacts keep the caller's order. Reordering the list therefore
                    // shows up as edits of each position rather than as a move.
                    var listNewValues = AccCont.Where(m => m.ContactType.Equals(type)).ToList();

                    // Each incoming contact is paired with the stored contact at the same index.
                    // Indexes beyond the stored list are treated as additions, and stored contacts
                    // beyond the incoming list are handled after this loop.
                    for (int i = 0; i < listNewValues.Count; i++)
                    {
                        // seqNo is the 1-based position shown in the field label, so index 0
                        // appears as "Phone Number 1".
                        int seqNo = i + 1;
                        AccountContact newContact = listNewValues[i];

                        // This is true only when a stored contact exists at index i. For example,
                        // with 2 stored and 3 incoming phones, indexes 0 and 1 are compared field
                        // by field, and index 2 falls to the Add branch.
                        if (listOldValues.Count >= (i + 1) && listOldValues.Count > 0)
                        {
                            TBL_AccountContactNmbr oldContact = listOldValues[i];

                            // The description and the number are compared independently, so one
                            // position can produce zero, one or two rows.
                            if (oldContact.ContactDesc != newContact.ContactDesc)
                            {
                                obj_ListTrail.Add(new TBL_AuditTrail()
                                {
                                    ScreenName = "Account",
                                    JobNo = "-",
                                    PrimaryKey = newAccount.GenInfoId.ToString(),
                                    SubKey1 = "-",
                                    SubKey2 = "-",
                                    Action = "Edit",
                                    ActionDate = DateTime.Now,
                                    FieldName = typeDesc + " Desc " + seqNo,
                                    ChangeFrom = string.IsNullOrWhiteSpace(oldContact.ContactDesc) ? "NA" : oldContact.ContactDesc,
                                    ChangeTo = string.IsNullOrWhiteSpace(newContact.ContactDesc) ? "NA" : newContact.ContactDesc,
                                    ChangeBy = newAccount.EditBy
                                });
                            }

                            if (oldContact.ContactNmbr != newContact.ContactNmbr)
                            {
                                obj_ListTrail.Add(new TBL_AuditTrail()
                                {
                                    ScreenName = "Account",
                                    JobNo = "-",
                                    PrimaryKey = newAccount.GenInfoId.ToString(),
                                    SubKey1 = "-",
                                    SubKey2 = "-",
                                    Action = "Edit",
                                    ActionDate = DateTime.Now,
                                    FieldName = typeDesc + " Number " + seqNo,
                                    ChangeFrom = string.IsNullOrWhiteSpace(oldContact.ContactNmbr) ? "NA" : oldContact.ContactNmbr,
                                    ChangeTo = string.IsNullOrWhiteSpace(newContact.ContactNmbr) ? "NA" : newContact.ContactNmbr,
                                    ChangeBy = newAccount.EditBy
                                });
                            }
                        }
                        else
                        {
                            // In the Add branch only null values are skipped. An empty or
                            // whitespace value is still logged, with its new side written as NA.
                            if (newContact.ContactDesc != null)
                            {
                                obj_ListTrail.Add(new TBL_AuditTrail()
                                {
                                    ScreenName = "Account",
                                    JobNo = "-",
                                    PrimaryKey = newAccount.GenInfoId.ToString(),
                                    SubKey1 = "-",
                                    SubKey2 = "-",
                                    Action = "Add",
                                    ActionDate = DateTime.Now,
                                    FieldName = typeDesc + " Desc " + seqNo,
                                    ChangeFrom = "NA",
                                    ChangeTo = string.IsNullOrWhiteSpace(newContact.ContactDesc) ? "NA" : newContact.ContactDesc,
                                    ChangeBy = newAccount.EditBy
                                });
                            }

                            if (newContact.ContactNmbr != null)
                            {
                                obj_ListTrail.Add(new TBL_AuditTrail()
                                {
                                    ScreenName = "Account",
                                    JobNo = "-",
                                    PrimaryKey = newAccount.GenInfoId.ToString(),
                                    SubKey1 = "-",
                                    SubKey2 = "-",
                                    Action = "Add",
                                    ActionDate = DateTime.Now,
                                    FieldName = typeDesc + " Number " + seqNo,
                                    ChangeFrom = "NA",
                                    ChangeTo = string.IsNullOrWhiteSpace(newContact.ContactNmbr) ? "NA" : newContact.ContactNmbr,
                                    ChangeBy = newAccount.EditBy
                                });
                            }
                        }

                    }

                    // Stored contacts beyond the incoming list are logged as cleared: Action stays
                    // "Edit" and ChangeTo is "NA". Stored values that are blank are skipped, so an
                    // empty leftover slot produces no row. With 6 stored and 4 incoming, i runs 4
                    // and 5, giving seqNo 5 and 6.
                    if (listOldValues.Count > listNewValues.Count)  // case old - 6, new - 4     loop case 5 and 6
                    {
                        for (int i = listNewValues.Count; i <= listOldValues.Count - 1; i++)
                        {
                            int seqNo = i + 1;
                            TBL_AccountContactNmbr oldContact = listOldValues[i];

                            if (!string.IsNullOrWhiteSpace(oldContact.ContactDesc))
                            {
                                obj_ListTrail.Add(new TBL_AuditTrail()
                                {
                                    ScreenName = "Account",
                                    JobNo = "-",
                                    PrimaryKey = newAccount.GenInfoId.ToString(),
                                    SubKey1 = "-",
                                    SubKey2 = "-",
                                    Action = "Edit",
                                    ActionDate = DateTime.Now,
                                    FieldName = typeDesc + " Desc " + seqNo,
                                    ChangeFrom = oldContact.ContactDesc,
                                    ChangeTo = "NA",
                                    ChangeBy = newAccount.EditBy
                                });
                            }

                            if (!string.IsNullOrWhiteSpace(oldContact.ContactNmbr))
                            {
                                obj_ListTrail.Add(new TBL_AuditTrail()
                                {
                                    ScreenName = "Account",
                                    JobNo = "-",
                                    PrimaryKey = newAccount.GenInfoId.ToString(),
                                    SubKey1 = "-",
                                    SubKey2 = "-",
                                    Action = "Edit",
                                    ActionDate = DateTime.Now,
                                    FieldName = typeDesc + " Number " + seqNo,
                                    ChangeFrom = oldContact.ContactNmbr,
                                    ChangeTo = "NA",
                                    ChangeBy = newAccount.EditBy
                                });
                            }
                        }
                    }
                }
                #endregion
                
                // Only audit rows are queued here, but SubmitChanges sends every pending change
                // tracked by the shared db context, not just these rows. If it throws, the catch
                // below turns the exception into a fault and the method does not return true.
                db.TBL_AuditTrails.InsertAllOnSubmit(obj_ListTrail);
                db.SubmitChanges();
                return true;
            }
            catch (Exception ex)
            {

                // The exception's message and stack trace are copied into the fault detail, so a
                // WCF client receives them as a typed FaultException<MyFaultException> instead of
                // a generic service error.
                throw new FaultException<MyFaultException>(
                new MyFaultException()
                { ErrorMessage = ex.Message, StackTraceMessage = ex.StackTrace });
            }
        }

        /// <summary>
        /// Returns the account history rows whose PrimaryKey exactly equals the given text.
        /// SaveAccountAuditTrial writes that key as GenInfoId.ToString(), so the caller must pass
        /// the id formatted the same way. When nothing matches, the result is an empty list, not
        /// null.
        /// </summary>
        public List<TBL_AuditTrail> GetAccountAuditTrail(string PrimaryKey)
        {
            List<TBL_AuditTrail> listTrail = new List<TBL_AuditTrail>();
            try
            {
                // Rows are ordered newest first by ActionDate. All rows from one save carry nearly
                // identical timestamps, because DateTime.Now is read separately for each row, so
                // their relative order within one save is not guaranteed by this query.
                listTrail = (from m in db.TBL_AuditTrails
                             where m.PrimaryKey == PrimaryKey && m.ScreenName == "Account"
                             orderby m.ActionDate descending
                             select m).ToList();
            }

            catch (Exception ex)
            {

                throw new FaultException<MyFaultException>(
                new MyFaultException()
                { ErrorMessage = ex.Message, StackTraceMessage = ex.StackTrace });
            }

            // The list is only returned on success. Every failure leaves through the fault thrown
            // in the catch block.
            return listTrail;
        }


        #endregion

    }
}
