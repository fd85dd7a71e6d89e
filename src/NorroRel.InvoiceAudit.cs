/*
 * Writes audit-trail rows for an invoice save by comparing the incoming invoice, job and detail
 * lines with what the database already holds through the shared data context db. When no invoice
 * with the incoming id is stored, only the markup of each incoming detail line is logged as an
 * "Add". Otherwise each watched invoice and job field is compared one by one, and every difference
 * becomes one "Edit" row. Changed detail markups are logged the same way. The rows are gathered in
 * a list and inserted with a single SubmitChanges, and any exception is returned to the caller as
 * a typed service fault.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Linq;
using System.Linq;
using System.ServiceModel;

namespace NorroRel
{
    public partial class NorroRel : IPCFS
    {
        /// <summary>
        /// Returns true once the audit rows are submitted, and an error surfaces only as the fault
        /// thrown in the catch block, so no path returns false. Whether the call is treated as an
        /// add or an edit is decided here from what is stored. On an add, ChangeBy is taken from
        /// newInv.AddBy; on an edit it is taken from newInv.EditBy.
        /// </summary>
        public bool SaveInvoiceAuditTrial(TBL_Invoice newInv, TBL_Job newJob, List<TBL_InvoiceDetail> newInvDetails)
        {
            try
            {
                // A missing stored invoice is what marks this call as a new invoice; the job, by
                // contrast, is expected to exist already, since its JobNumber is read in both
                // branches. The stored job is the invoice's own, as an invoice's key is its job's.
                var oldInv = db.TBL_Invoices.Where(m => m.InvId == newInv.InvId).FirstOrDefault();
                var oldJob = db.TBL_Jobs.Where(m => m.JobId == newInv.InvId).FirstOrDefault();
                // Rows are collected here and written together at the end of each branch, so every
                // logged change from one call goes to the database in one SubmitChanges.
                List<TBL_AuditTrail> newAudits = new List<TBL_AuditTrail>();

                if (oldInv == null) //new
                {
                    // Only markups are logged for a new invoice: the header and job fields are not
                    // compared because there is nothing stored to compare them with.
                    foreach (var newDetail in newInvDetails)
                    {
                        // The income account is looked up by the detail's income type, and its
                        // description becomes the field name. For example, a description of
                        // Freight gives the field name "Freight Markup".
                        TBL_JobIncomeAccount jIA = db.TBL_JobIncomeAccounts.Where(m => m.JobIncTypeID == newDetail.JobIncTypeID).FirstOrDefault();

                        // Details whose markup is null produce no row on an add. ChangeFrom is
                        // "NA" because the markup has no earlier value.
                        if (newDetail.InvMarkup != null)
                        {
                            newAudits.Add(new TBL_AuditTrail
                            {
                                ScreenName = "Invoice",
                                JobNo = oldJob.JobNumber,
                                PrimaryKey = newInv.InvNumber,
                                SubKey1 = "-",
                                SubKey2 = "-",
                                Action = "Add",
                                ActionDate = DateTime.Now,
                                FieldName = jIA.JobIncTypeDesc + " Markup",
                                ChangeFrom = "NA",
                                ChangeTo = (string.IsNullOrWhiteSpace((newDetail.InvMarkup).ToString()) ? "NA" : string.Format("{0:0.000}", newDetail.InvMarkup)),
                                ChangeBy = newInv.AddBy
                            });
                        }
                    }

                    // The new branch saves its rows and returns here, so none of the edit
                    // comparisons below run for it.
                    db.TBL_AuditTrails.InsertAllOnSubmit(newAudits);
                    db.SubmitChanges();

                    return true;
                }

                #region Invoice Records

                // Every comparison below uses != on the raw values. A change between null and an
                // empty value still counts as a change, even when both sides are then logged the
                // same way.
                if (newInv.InvDate != oldInv.InvDate)
                {
                    newAudits.Add(new TBL_AuditTrail
                    {
                        ScreenName = "Invoice",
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
                #region Job Records

                // The stored job was found by the invoice id, so a different incoming JobId means
                // the invoice now points at another job. That change is logged as the old and new
                // job numbers, with "NA" for a blank number.
                if (newJob.JobId != oldJob.JobId)
                {
                    newAudits.Add(new TBL_AuditTrail
                    {
                        ScreenName = "Invoice",
                        JobNo = oldJob.JobNumber,
                        PrimaryKey = oldInv.InvNumber,
                        SubKey1 = "-",
                        SubKey2 = "-",
                        Action = "Edit",
                        ActionDate = DateTime.Now,
                        FieldName = "Job Number",
                        ChangeFrom = (string.IsNullOrWhiteSpace(oldJob.JobNumber) ? "NA" : oldJob.JobNumber),
                        ChangeTo = (string.IsNullOrWhiteSpace(newJob.JobNumber) ? "NA" : newJob.JobNumber),
                        ChangeBy = newInv.EditBy
                    });
                }

                // Invoice To holds an account id, so both ids are resolved to account first names
                // for the log; a blank name or a missing account is written as "NA".
                if (newJob.InvoiceTo != oldJob.InvoiceTo)
                {
                    var oldInvoiceTo = db.TBL_Accounts.Where(m => m.GenInfoId.Equals(oldJob.InvoiceTo)).FirstOrDefault();
                    var newInvoiceTo = db.TBL_Accounts.Where(m => m.GenInfoId.Equals(newJob.InvoiceTo)).FirstOrDefault();

                    newAudits.Add(new TBL_AuditTrail
                    {
                        ScreenName = "Invoice",
                        JobNo = oldJob.JobNumber,
                        PrimaryKey = oldInv.InvNumber,
                        SubKey1 = "-",
                        SubKey2 = "-",
                        Action = "Edit",
                        ActionDate = DateTime.Now,
                        FieldName = "Invoice To",
                        ChangeFrom = (string.IsNullOrWhiteSpace(oldInvoiceTo?.FirstName) ? "NA" : oldInvoiceTo.FirstName),
                        ChangeTo = (string.IsNullOrWhiteSpace(newInvoiceTo?.FirstName) ? "NA" : newInvoiceTo.FirstName),
                        ChangeBy = newInv.EditBy
                    });
                }

                // Both dates are written with the default ToString of the current culture, so the
                // log text follows the server's date format.
                if (newJob.ArrivalDate != oldJob.ArrivalDate)
                {
                    newAudits.Add(new TBL_AuditTrail
                    {
                        ScreenName = "Invoice",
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

                if (newJob.DeliveryDate != oldJob.DeliveryDate)
                {
                    newAudits.Add(new TBL_AuditTrail
                    {
                        ScreenName = "Invoice",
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

                // The change is detected on the carrier id, but the text logged is the carrier
                // description. An id whose text form is blank is written as "NA" no matter what
                // the description holds.
                if (newJob.CarrierID != oldJob.CarrierID)
                {
                    newAudits.Add(new TBL_AuditTrail
                    {
                        ScreenName = "Invoice",
                        JobNo = oldJob.JobNumber,
                        PrimaryKey = oldInv.InvNumber,
                        SubKey1 = "-",
                        SubKey2 = "-",
                        Action = "Edit",
                        ActionDate = DateTime.Now,
                        FieldName = "Carrier",
                        ChangeFrom = (string.IsNullOrWhiteSpace(oldJob.CarrierID.ToString()) ? "NA" : oldJob.CarrierDesc.ToString()),
                        ChangeTo = (string.IsNullOrWhiteSpace(newJob.CarrierID.ToString()) ? "NA" : newJob.CarrierDesc.ToString()),
                        ChangeBy = newInv.EditBy
                    });
                }

                // The invoice type is compared as text, so a change in letter case alone also
                // produces a row.
                if (newInv.InvTypeDesc != oldInv.InvTypeDesc)
                {
                    newAudits.Add(new TBL_AuditTrail
                    {
                        ScreenName = "Invoice",
                        JobNo = oldJob.JobNumber,
                        PrimaryKey = oldInv.InvNumber,
                        SubKey1 = "-",
                        SubKey2 = "-",
                        Action = "Edit",
                        ActionDate = DateTime.Now,
                        FieldName = "Type",
                        ChangeFrom = (string.IsNullOrWhiteSpace(oldInv.InvTypeDesc) ? "NA" : oldInv.InvTypeDesc),
                        ChangeTo = (string.IsNullOrWhiteSpace(newInv.InvTypeDesc) ? "NA" : newInv.InvTypeDesc),
                        ChangeBy = newInv.EditBy
                    });
                }

                if (newJob.TransporterName != oldJob.TransporterName)
                {
                    newAudits.Add(new TBL_AuditTrail
                    {
                        ScreenName = "Invoice",
                        JobNo = oldJob.JobNumber,
                        PrimaryKey = oldInv.InvNumber,
                        SubKey1 = "-",
                        SubKey2 = "-",
                        Action = "Edit",
                        ActionDate = DateTime.Now,
                        FieldName = "Transport",
                        ChangeFrom = (string.IsNullOrWhiteSpace(oldJob.TransporterName) ? "NA" : oldJob.TransporterName),
                        ChangeTo = (string.IsNullOrWhiteSpace(newJob.TransporterName) ? "NA" : newJob.TransporterName),
                        ChangeBy = newInv.EditBy
                    });
                }

                // The on-hold flag can be null, and GetValueOrDefault treats null as false. A
                // change from null to false therefore passes the != test but is logged as "No" to
                // "No".
                if (newJob.HasInactiveInvoice != oldJob.HasInactiveInvoice)
                {
                    newAudits.Add(new TBL_AuditTrail
                    {
                        ScreenName = "Invoice",
                        JobNo = oldJob.JobNumber,
                        PrimaryKey = oldInv.InvNumber,
                        SubKey1 = "-",
                        SubKey2 = "-",
                        Action = "Edit",
                        ActionDate = DateTime.Now,
                        FieldName = "On Hold",
                        ChangeFrom = oldJob.HasInactiveInvoice.GetValueOrDefault() && oldJob.HasInactiveInvoice == true ? "Yes" : "No",
                        ChangeTo = newJob.HasInactiveInvoice.GetValueOrDefault() && newJob.HasInactiveInvoice == true ? "Yes" : "No",
                        ChangeBy = newInv.EditBy
                    });
                }

                #endregion
                #region Edit Records        
                // Shipment ids are resolved to shipment names, and these checks use IsNullOrEmpty,
                // so a whitespace-only name is logged as is instead of as "NA"; a missing shipment
                // (no id on one side) is "NA".
                if (newInv.ShipmentID != oldInv.ShipmentID)
                {
                    var newShipment = db.TBL_Shipments.Where(m => m.Id.Equals(newInv.ShipmentID)).FirstOrDefault();
                    var oldShipment = db.TBL_Shipments.Where(m => m.Id.Equals(oldInv.ShipmentID)).FirstOrDefault();
                    newAudits.Add(new TBL_AuditTrail
                    {
                        ScreenName = "Invoice",
                        JobNo = oldJob.JobNumber,
                        PrimaryKey = oldInv.InvNumber,
                        SubKey1 = "-",
                        SubKey2 = "-",
                        Action = "Edit",
                        ActionDate = DateTime.Now,
                        FieldName = "Shipment",
                        ChangeFrom = (string.IsNullOrEmpty(oldShipment?.Shipment) ? "NA" : oldShipment.Shipment),
                        ChangeTo = (string.IsNullOrEmpty(newShipment?.Shipment) ? "NA" : newShipment.Shipment),
                        ChangeBy = newInv.EditBy
                    });
                }

                if (newInv.TypeNo != oldInv.TypeNo)
                {
                    newAudits.Add(new TBL_AuditTrail
                    {
                        ScreenName = "Invoice",
                        JobNo = oldJob.JobNumber,
                        PrimaryKey = oldInv.InvNumber,
                        SubKey1 = "-",
                        SubKey2 = "-",
                        Action = "Edit",
                        ActionDate = DateTime.Now,
                        FieldName = "No",
                        ChangeFrom = (string.IsNullOrEmpty(oldInv.TypeNo) ? "NA" : oldInv.TypeNo),
                        ChangeTo = (string.IsNullOrEmpty(newInv.TypeNo) ? "NA" : newInv.TypeNo),
                        ChangeBy = newInv.EditBy
                    });
                }

                // Same null handling as the on-hold flag, but written in capitals: true gives
                // "YES", and false or null gives "NO".
                if (newInv.IsTemporary != oldInv.IsTemporary)
                {
                    newAudits.Add(new TBL_AuditTrail
                    {
                        ScreenName = "Invoice",
                        JobNo = oldJob.JobNumber,
                        PrimaryKey = oldInv.InvNumber,
                        SubKey1 = "-",
                        SubKey2 = "-",
                        Action = "Edit",
                        ActionDate = DateTime.Now,
                        FieldName = "Temporary",
                        ChangeFrom = oldInv.IsTemporary.GetValueOrDefault() && oldInv.IsTemporary == true ? "YES" : "NO",
                        ChangeTo = newInv.IsTemporary.GetValueOrDefault() && newInv.IsTemporary == true ? "YES" : "NO",
                        ChangeBy = newInv.EditBy
                    });
                }

                //get the difference between new Invoice Detail and old Invoice Detail
                var oldDetails = db.sp_GetInvoiceDetails(newInv.InvId, oldJob.JobTypeID, oldJob.JobLocation).ToList();

                // Only stored lines whose InvDetailId also appears among the incoming details are
                // compared. Incoming lines with no stored match, and stored lines that are missing
                // from the incoming list, add no row.
                foreach (var oldDetail in oldDetails)
                {
                    // If the incoming list holds the same InvDetailId more than once, only the
                    // first match is used.
                    var newDetail = (from d in newInvDetails
                                     where d.InvDetailId == oldDetail.InvDetailId
                                     select d).FirstOrDefault();

                    if (newDetail != null)
                    {
                        // The field name comes from the income type on the incoming detail, not
                        // from the stored line.
                        TBL_JobIncomeAccount jIA = db.TBL_JobIncomeAccounts.Where(m => m.JobIncTypeID == newDetail.JobIncTypeID).FirstOrDefault();

                        // A markup that goes from null to a value, or from a value to null, counts
                        // as a change. The null side is logged as "NA", because a null nullable
                        // number gives an empty string from ToString.
                        if (oldDetail.Markup != newDetail.InvMarkup)
                        {
                            // Markups are formatted to three decimal places with rounding in the
                            // current culture. For example, 12.5 becomes "12.500" and 0.12345
                            // becomes "0.123".
                            newAudits.Add(new TBL_AuditTrail
                            {
                                ScreenName = "Invoice",
                                JobNo = oldJob.JobNumber,
                                PrimaryKey = oldInv.InvNumber,
                                SubKey1 = "-",
                                SubKey2 = "-",
                                Action = "Edit",
                                ActionDate = DateTime.Now,
                                FieldName = jIA.JobIncTypeDesc + " Markup",
                                ChangeFrom = (string.IsNullOrWhiteSpace((oldDetail.Markup).ToString()) ? "NA" : string.Format("{0:0.000}", oldDetail.Markup)),
                                ChangeTo = (string.IsNullOrWhiteSpace((newDetail.InvMarkup).ToString()) ? "NA" : string.Format("{0:0.000}", newDetail.InvMarkup)),
                                ChangeBy = newInv.EditBy
                            });
                        }
                    }
                }

                // An edit with no detected differences still reaches this point and submits an
                // empty list, so no rows are added.
                db.TBL_AuditTrails.InsertAllOnSubmit(newAudits);
                db.SubmitChanges();

                #endregion

                return true;
            }
            catch (Exception ex)
            {
                // Any exception from the lookups, the stored procedure or the submit is rethrown
                // as a FaultException carrying the original message and stack trace. A service
                // client then receives a typed fault instead of a generic one, but the original
                // exception type is not kept.
                throw new FaultException<MyFaultException>(new MyFaultException
                {
                    ErrorMessage = ex.Message,
                    StackTraceMessage = ex.StackTrace
                });
            }
        }
    }
}
