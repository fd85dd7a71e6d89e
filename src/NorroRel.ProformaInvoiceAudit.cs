/*
 * Writes audit-trail rows for a proforma invoice save by comparing the incoming invoice, job and
 * detail lines with the rows still stored in the database. It then queues all rows on the shared
 * db context and writes them with a single SubmitChanges. Because differences are found only
 * against the stored values, the audit must run before the new invoice and job are saved;
 * afterwards both sides match and nothing is logged. Any exception is turned into a fault for the
 * service caller. A separate query reads whether an invoice has already been created from a
 * proforma invoice.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Linq;
using System.Data;
using System.ServiceModel;
using System.Data.SqlClient;

namespace NorroRel
{
    public partial class NorroRel : IPCFS
    {
        /// <summary>
        /// Returns true on every path that does not throw; false is never returned. For an unknown
        /// invoice id it logs only the markups of the new details as "Add" rows. Otherwise it logs
        /// one "Edit" row per changed header or job field, plus one per changed markup.
        /// </summary>
        public bool SaveProformaInvoiceAuditTrial(TBL_ProformaInvoice newInv, TBL_Job newJob, List<TBL_ProformaInvoiceDetail> newInvDetails)
        {
            try
            {
                #region Save Audit Trial

                // Rows are only collected here. A failure before the insert below writes none of
                // them, so a save is never half-audited.
                List<TBL_AuditTrail> lstAudit = new List<TBL_AuditTrail>();
                #region Get Old data from database
                // FirstOrDefault yields null when no stored invoice has this id, and that null
                // selects the add branch below.
                var oldInv = db.TBL_ProformaInvoices.Where(m => m.InvId.Equals(newInv.InvId)).FirstOrDefault();
                // The job row is matched by comparing JobId with the invoice's InvId. Every row,
                // including the add branch, reads JobNumber from it.
                var oldJob = db.TBL_Jobs.Where(m => m.JobId.Equals(newInv.InvId)).FirstOrDefault();

                #endregion

                // For a new invoice, header and job fields are not logged; only detail markups
                // are. ChangeFrom is fixed to "NA" because there is no earlier value.
                if (oldInv == null)//Directly save Audit Trial
                {
                    foreach (TBL_ProformaInvoiceDetail newDetail in newInvDetails)
                    {
                        // The income type description is looked up only to build the field label,
                        // as in "<desc> Markup". A type with no account row throws on
                        // incomeAccount.JobIncTypeDesc.
                        var incomeAccount = db.TBL_JobIncomeAccounts.Where(m => m.JobIncTypeID.Equals(newDetail.JobIncTypeID)).FirstOrDefault();
                        // Details with a null markup are skipped, so a new line without a markup
                        // leaves no trace.
                        if (newDetail.InvMarkup!=null)
                        {
                            // A new invoice is attributed to AddBy, while edits below use EditBy.
                            // The markup is written with three decimals, so 12.5 is logged as
                            // "12.500".
                            lstAudit.Add(new TBL_AuditTrail()
                            {
                                ScreenName = "Proforma Invoice",
                                JobNo = oldJob.JobNumber,
                                PrimaryKey = newInv.InvNumber,
                                SubKey1 = "-",
                                SubKey2 = "-",
                                Action = "Add",
                                ActionDate = DateTime.Now,
                                FieldName = incomeAccount.JobIncTypeDesc + " Markup",
                                ChangeFrom = "NA",
                                ChangeTo = String.IsNullOrWhiteSpace(newDetail.InvMarkup.ToString()) ? "NA" : string.Format("{0:0.000}", newDetail.InvMarkup),
                                ChangeBy = newInv.AddBy
                            });
                        }
                    }
                    // InsertAllOnSubmit only queues the rows. An empty list inserts nothing, but
                    // SubmitChanges still runs.
                    db.TBL_AuditTrails.InsertAllOnSubmit(lstAudit);
                    // SubmitChanges writes every change pending on the shared db context, not just
                    // these audit rows.
                    db.SubmitChanges();
                }
                else
                {
                    #region Proforma Invoice

                    // Dates are compared by value and rendered with ToString, so the logged text
                    // follows the server's current culture and includes the time part.
                    if (newInv.InvDate != oldInv.InvDate)
                    {
                        lstAudit.Add(new TBL_AuditTrail()
                        {
                            ScreenName = "Proforma Invoice",
                            JobNo = oldJob.JobNumber,
                            PrimaryKey = oldInv.InvNumber,
                            SubKey1 = "-",
                            SubKey2 = "-",
                            Action = "Edit",
                            ActionDate = DateTime.Now,
                            FieldName = "Inv Date",
                            ChangeFrom = oldInv.InvDate.ToString(),
                            ChangeTo = newInv.InvDate.ToString(),
                            ChangeBy = newInv.EditBy
                        });
                    }

                    #endregion

                    #region Proforma Job

                    // The old job is the invoice's own (its key is the job's), so this row is
                    // written when the invoice is moved to another job.
                    if (newJob.JobId != oldJob.JobId)//Job no
                    {
                        // In the edit branch, JobNo and PrimaryKey always come from the stored
                        // rows, so all rows for one save share the same keys. ChangeBy comes from
                        // the incoming invoice.
                        lstAudit.Add(new TBL_AuditTrail()
                        {
                            ScreenName = "Proforma Invoice",
                            JobNo = oldJob.JobNumber,
                            PrimaryKey = oldInv.InvNumber,
                            SubKey1 = "-",
                            SubKey2 = "-",
                            Action = "Edit",
                            ActionDate = DateTime.Now,
                            FieldName = "Job Number",
                            ChangeFrom = string.IsNullOrWhiteSpace(oldJob.JobNumber) ? "NA" : oldJob.JobNumber,
                            ChangeTo = string.IsNullOrWhiteSpace(newJob.JobNumber) ? "NA" : newJob.JobNumber,
                            ChangeBy = newInv.EditBy
                        });
                    }
                    // The check runs on the stored id values, but the log shows the matched
                    // account's FirstName.
                    if (newJob.InvoiceTo != oldJob.InvoiceTo)//Invoice To
                    {
                        // Accounts are matched on GenInfoId for display only; a missing account
                        // row is written as "NA".
                        var invoiceToOld = db.TBL_Accounts.Where(m => m.GenInfoId.Equals(oldJob.InvoiceTo)).FirstOrDefault();
                        var invoiceToNew = db.TBL_Accounts.Where(m => m.GenInfoId.Equals(newJob.InvoiceTo)).FirstOrDefault();
                        
                        // If the name is blank on both sides, a change of account still produces a
                        // row, reading "NA" to "NA".
                        lstAudit.Add(new TBL_AuditTrail()
                        {
                            ScreenName = "Proforma Invoice",
                            JobNo = oldJob.JobNumber,
                            PrimaryKey = oldInv.InvNumber,
                            SubKey1 = "-",
                            SubKey2 = "-",
                            Action = "Edit",
                            ActionDate = DateTime.Now,
                            FieldName = "Invoice To",
                            ChangeFrom = string.IsNullOrWhiteSpace(invoiceToOld?.FirstName) ? "NA" : invoiceToOld.FirstName,
                            ChangeTo = string.IsNullOrWhiteSpace(invoiceToNew?.FirstName) ? "NA" : invoiceToNew.FirstName,
                            ChangeBy = newInv.EditBy
                        });
                    }
                    // Rendered like the invoice date, so the text depends on the current culture.
                    if (newJob.ArrivalDate != oldJob.ArrivalDate)//Arrival Date
                    {
                        lstAudit.Add(new TBL_AuditTrail()
                        {
                            ScreenName = "Proforma Invoice",
                            JobNo = oldJob.JobNumber,
                            PrimaryKey = oldInv.InvNumber.ToString(),
                            SubKey1 = "-",
                            SubKey2 = "-",
                            Action = "Edit",
                            ActionDate = DateTime.Now,
                            FieldName = "Arrival Date",
                            ChangeFrom = oldJob.ArrivalDate.ToString(),
                            ChangeTo = newJob.ArrivalDate.ToString(),
                            ChangeBy = newInv.EditBy
                        });
                    }
                    // Same comparison and rendering as the arrival date.
                    if (newJob.DeliveryDate != oldJob.DeliveryDate)//Delivery Date
                    {
                        lstAudit.Add(new TBL_AuditTrail()
                        {
                            ScreenName = "Proforma Invoice",
                            JobNo = oldJob.JobNumber,
                            PrimaryKey = oldInv.InvNumber,
                            SubKey1 = "-",
                            SubKey2 = "-",
                            Action = "Edit",
                            ActionDate = DateTime.Now,
                            FieldName = "Delivery Date",
                            ChangeFrom = oldJob.DeliveryDate.ToString(),
                            ChangeTo = newJob.DeliveryDate.ToString(),
                            ChangeBy = newInv.EditBy
                        });
                    }
                    // The change is detected on CarrierID, but the logged text is CarrierDesc: the
                    // stored job's as ChangeFrom and the incoming job's as ChangeTo. A null id gives
                    // an empty string and so logs "NA".
                    if (newJob.CarrierID != oldJob.CarrierID)//Carrier
                    {
                        lstAudit.Add(new TBL_AuditTrail()
                        {
                            ScreenName = "Proforma Invoice",
                            JobNo = oldJob.JobNumber,
                            PrimaryKey = oldInv.InvNumber,
                            SubKey1 = "-",
                            SubKey2 = "-",
                            Action = "Edit",
                            ActionDate = DateTime.Now,
                            FieldName = "Carrier",
                            ChangeFrom = string.IsNullOrWhiteSpace(oldJob.CarrierID.ToString()) ? "NA" : oldJob.CarrierDesc.ToString(),
                            ChangeTo = string.IsNullOrWhiteSpace(newJob.CarrierID.ToString()) ? "NA" : newJob.CarrierDesc.ToString(),
                            ChangeBy = newInv.EditBy
                        });
                    }
                    // The type is compared on its description text, so any text difference,
                    // including case, counts as a change.
                    if (newInv.InvTypeDesc != oldInv.InvTypeDesc)//Type
                    {
                        lstAudit.Add(new TBL_AuditTrail()
                        {
                            ScreenName = "Proforma Invoice",
                            JobNo = oldJob.JobNumber,
                            PrimaryKey = oldInv.InvNumber,
                            SubKey1 = "-",
                            SubKey2 = "-",
                            Action = "Edit",
                            ActionDate = DateTime.Now,
                            FieldName = "Type",
                            ChangeFrom = string.IsNullOrWhiteSpace(oldInv.InvTypeDesc) ? "NA" : oldInv.InvTypeDesc,
                            ChangeTo = string.IsNullOrWhiteSpace(newInv.InvTypeDesc) ? "NA" : newInv.InvTypeDesc,
                            ChangeBy = newInv.EditBy
                        });
                    }
                    // The string comparison is ordinal, so a null name changing to "" counts as a
                    // change. Both sides are then written as "NA".
                    if(newJob.TransporterName != oldJob.TransporterName)//Transport
                    {
                        lstAudit.Add(new TBL_AuditTrail()
                        {
                            ScreenName = "Proforma Invoice",
                            JobNo = oldJob.JobNumber,
                            PrimaryKey = oldInv.InvNumber,
                            SubKey1 = "-",
                            SubKey2 = "-",
                            Action = "Edit",
                            ActionDate = DateTime.Now,
                            FieldName = "Transport",
                            ChangeFrom = string.IsNullOrWhiteSpace(oldJob.TransporterName) ? "NA" : oldJob.TransporterName,
                            ChangeTo = string.IsNullOrWhiteSpace(newJob.TransporterName) ? "NA" : newJob.TransporterName,
                            ChangeBy = newInv.EditBy
                        });
                    }
                    // Null and false both print "No". A change from null to false is therefore
                    // logged as "No" to "No".
                    if (newJob.HasInactiveInvoice != oldJob.HasInactiveInvoice)//On Hold
                    {
                        lstAudit.Add(new TBL_AuditTrail()
                        {
                            ScreenName = "Proforma Invoice",
                            JobNo = oldJob.JobNumber,
                            PrimaryKey = oldInv.InvNumber,
                            SubKey1 = "-",
                            SubKey2 = "-",
                            Action = "Edit",
                            ActionDate = DateTime.Now,
                            FieldName = "On Hold",
                            ChangeFrom = oldJob.HasInactiveInvoice == true && oldJob.HasInactiveInvoice != null ? "Yes" : "No",
                            ChangeTo = newJob.HasInactiveInvoice == true && newJob.HasInactiveInvoice != null ? "Yes" : "No",
                            ChangeBy = newInv.EditBy
                        });
                    }

                    #endregion

                    #region Proforma Invoice

                    // The stored ids are compared, but the logged text is the Shipment name looked
                    // up for each side.
                    if (newInv.ShipmentID != oldInv.ShipmentID)//Shipment
                    {
                        // Shipment names come from TBL_Shipments. A missing shipment row,
                        // including a null id on either side, is written as "NA".
                        var shipmentNew = db.TBL_Shipments.Where(m => m.Id.Equals(newInv.ShipmentID)).FirstOrDefault();
                        var shipmentOld = db.TBL_Shipments.Where(m => m.Id.Equals(oldInv.ShipmentID)).FirstOrDefault();

                        lstAudit.Add(new TBL_AuditTrail()
                        {
                            ScreenName = "Proforma Invoice",
                            JobNo = oldJob.JobNumber,
                            PrimaryKey = oldInv.InvNumber,
                            SubKey1 = "-",
                            SubKey2 = "-",
                            Action = "Edit",
                            ActionDate = DateTime.Now,
                            FieldName = "Shipment",
                            ChangeFrom = String.IsNullOrEmpty(shipmentOld?.Shipment) ? "NA" : shipmentOld.Shipment,
                            ChangeTo = String.IsNullOrEmpty(shipmentNew?.Shipment) ? "NA" : shipmentNew.Shipment,
                            ChangeBy = newInv.EditBy
                        });
                    }
                    // IsNullOrEmpty is used here, so a whitespace-only number is logged as written
                    // rather than as "NA".
                    if (newInv.TypeNo != oldInv.TypeNo)//No
                    {
                        lstAudit.Add(new TBL_AuditTrail()
                        {
                            ScreenName = "Proforma Invoice",
                            JobNo = oldJob.JobNumber,
                            PrimaryKey = oldInv.InvNumber,
                            SubKey1 = "-",
                            SubKey2 = "-",
                            Action = "Edit",
                            ActionDate = DateTime.Now,
                            FieldName = "No",
                            ChangeFrom = String.IsNullOrEmpty(oldInv.TypeNo) ? "NA" : oldInv.TypeNo,
                            ChangeTo = String.IsNullOrEmpty(newInv.TypeNo) ? "NA" : newInv.TypeNo,
                            ChangeBy = newInv.EditBy
                        });
                    }

                    #endregion

                    // The stored detail lines come from a stored procedure. It takes the invoice
                    // id together with the stored job's type and location, so the set of old lines
                    // depends on those job values.
                    var oldDetails = db.sp_GetProformaInvoiceDetails(newInv.InvId, oldJob.JobTypeID, oldJob.JobLocation).ToList();
                    // The loop is driven by the stored lines only. An income type that appears
                    // only in the new list, or only in the old one, gets no row.
                    foreach (var oldDetail in oldDetails)
                    {
                        // New and stored lines are paired by JobIncTypeID. If several new lines
                        // share a type, only the first one is compared.
                        var newDetail = newInvDetails.Where(x => x.JobIncTypeID.Equals(oldDetail.JobIncTypeID)).FirstOrDefault();
                        // Looked up only for the field label. A type with no account row throws
                        // when the label is built below.
                        var incomeAccount = db.TBL_JobIncomeAccounts.Where(m => m.JobIncTypeID.Equals(oldDetail.JobIncTypeID)).FirstOrDefault();
                        // A stored line with no matching new line is not logged.
                        if (newDetail != null)
                        {
                            // Markups are compared as values and written with three decimals. For
                            // example, 1.5 changing to 2 is logged as "1.500" to "2.000". A null
                            // markup prints as an empty string and is written as "NA".
                            if (oldDetail.Markup != newDetail.InvMarkup)
                            {
                                lstAudit.Add(new TBL_AuditTrail()
                                {
                                    ScreenName = "Proforma Invoice",
                                    JobNo = oldJob.JobNumber,
                                    PrimaryKey = oldInv.InvNumber,
                                    SubKey1 = "-",
                                    SubKey2 = "-",
                                    Action = "Edit",
                                    ActionDate = DateTime.Now,
                                    FieldName = incomeAccount.JobIncTypeDesc + " Markup",
                                    ChangeFrom = string.IsNullOrWhiteSpace(oldDetail.Markup.ToString()) ? "NA" : string.Format("{0:0.000}", oldDetail.Markup),
                                    ChangeTo = string.IsNullOrWhiteSpace(newDetail.InvMarkup.ToString()) ? "NA" : string.Format("{0:0.000}", newDetail.InvMarkup),
                                    ChangeBy = newInv.EditBy
                                });
                            }
                        }
                    }

                    // Rows from the header, job and detail checks are inserted together. If
                    // nothing changed, the list is empty and no row is added.
                    db.TBL_AuditTrails.InsertAllOnSubmit(lstAudit);
                    // As in the add branch, this also flushes any other changes pending on db.
                    db.SubmitChanges();
                }

                #endregion
                // True is returned whether or not any rows were written.
                return true;
            }
            catch (Exception ex)
            {
                // Only the message and stack trace are kept. The caller receives a
                // FaultException<MyFaultException> instead of the original exception type, and
                // that also covers failures during SubmitChanges.
                throw new FaultException<MyFaultException>(new MyFaultException()
                {
                    ErrorMessage = ex.Message,
                    StackTraceMessage = ex.StackTrace
                });
            }
        }

        /// <summary>
        /// Reads the IsInvoiceCreated flag of the proforma invoice with this id. FirstOrDefault
        /// returns false when no such invoice exists, so a missing id and a flag not yet set give
        /// the same answer.
        /// </summary>
        public bool CheckInvoiceCreated(int InvId)
        {
            return db.TBL_ProformaInvoices.Where(x => x.InvId.Equals(InvId))
                    .Select(x => x.IsInvoiceCreated).FirstOrDefault();
        } 
    }
}
