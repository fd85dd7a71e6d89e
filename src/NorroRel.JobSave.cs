/*
 * Records field-level edit history for a job and then saves the job itself, both through the
 * shared LINQ to SQL context db. SaveJobAuditTrail loads the stored job row and its detail lines,
 * compares them with the incoming job and lines, and inserts one TBL_AuditTrail row for each
 * difference in a single submit. SaveJob inserts a new job or overwrites the stored one, then
 * rebuilds its document-detail rows from key/value pairs. The audit method only finds differences
 * while the stored row still holds the old values, so it has to run before SaveJob. Both methods
 * return true on success and turn any exception into a WCF FaultException<MyFaultException>.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;

namespace NorroRel
{
    public partial class NorroRel : IPCFS
    {
        /// <summary>
        /// Builds the audit rows for one job edit and writes them in one submit. Header fields are
        /// compared one by one and each changed field adds exactly one row. Detail lines are then
        /// paired by list position, and extra lines on either side are logged as additions or
        /// removals. Every row carries the stored JobNumber as JobNo and PrimaryKey, "-" in both
        /// sub keys, Action "Edit", the current local time and newJob.EditBy as the author.
        /// </summary>
        public bool SaveJobAuditTrail(TBL_Job newJob, bool IsInvoiceToChanged, List<JobDetail> newJobDetails)
        {
            // Every failure, from the lookup queries to the final submit, ends in the catch below
            // and reaches the caller as a fault, never as a false return.
            try
            {
                // Entries are only collected here. Nothing reaches the database until
                // InsertAllOnSubmit and SubmitChanges at the end.
                List<TBL_AuditTrail> auditTrailList = new List<TBL_AuditTrail>();
                // Loads the stored job by JobId. FirstOrDefault gives null when no row exists, and
                // the else branch at the bottom then returns without logging anything.
                TBL_Job oldJob = (from m in db.TBL_Jobs where m.JobId.Equals(newJob.JobId) select m).FirstOrDefault();
                if (oldJob != null)
                {
                    // Job Date
                    if (newJob.JobDate != oldJob.JobDate)
                    {
                        // The dates are written with their default ToString formatting. Unlike the
                        // text fields below, there is no "NA" substitution.
                        auditTrailList.Add(new TBL_AuditTrail
                            {
                                ScreenName = "Job",
                                JobNo = oldJob.JobNumber,
                                PrimaryKey = oldJob.JobNumber,
                                SubKey1 = "-",
                                SubKey2 = "-",
                                Action = "Edit",
                                ActionDate = DateTime.Now,
                                FieldName = "Job Date",
                                ChangeFrom = oldJob.JobDate.ToString(),
                                ChangeTo = newJob.JobDate.ToString(),
                                ChangeBy = newJob.EditBy
                            });
                    }

                    // Account Code
                    if (newJob.GenInfoId != oldJob.GenInfoId)
                    {
                        // A change of GenInfoId is logged through the linked accounts: the first
                        // TBL_Account row for the old id and the first for the new id are looked
                        // up, so that the audit shows names instead of raw ids.
                        TBL_Account accOld = (from m in db.TBL_Accounts where m.GenInfoId.Equals(oldJob.GenInfoId) select m).FirstOrDefault();
                        TBL_Account accNew = (from m in db.TBL_Accounts where m.GenInfoId.Equals(newJob.GenInfoId) select m).FirstOrDefault();

                        // Logged under "Customer Name" with each account's FirstName. A blank or
                        // whitespace-only name becomes "NA".
                        auditTrailList.Add(new TBL_AuditTrail
                            {
                                ScreenName = "Job",
                                JobNo = oldJob.JobNumber,
                                PrimaryKey = oldJob.JobNumber,
                                SubKey1 = "-",
                                SubKey2 = "-",
                                Action = "Edit",
                                ActionDate = DateTime.Now,
                                FieldName = "Customer Name",
                                ChangeFrom = (String.IsNullOrWhiteSpace(accOld.FirstName) ? "NA" : accOld.FirstName),
                                ChangeTo = (String.IsNullOrWhiteSpace(accNew.FirstName) ? "NA" : accNew.FirstName),
                                ChangeBy = newJob.EditBy
                            });
                    }

                    // No. of PKG
                    if (newJob.JobPKG != oldJob.JobPKG)
                    {
                        // The comparison is ordinal and raw, but blank values are shown as "NA". A
                        // change from null to "" therefore still adds a row that reads "NA" to
                        // "NA". The same holds for every text field below.
                        auditTrailList.Add(new TBL_AuditTrail
                            {
                                ScreenName = "Job",
                                JobNo = oldJob.JobNumber,
                                PrimaryKey = oldJob.JobNumber,
                                SubKey1 = "-",
                                SubKey2 = "-",
                                Action = "Edit",
                                ActionDate = DateTime.Now,
                                FieldName = "No of Pkg",
                                ChangeFrom = (String.IsNullOrWhiteSpace(oldJob.JobPKG) ? "NA" : oldJob.JobPKG),
                                ChangeTo = (String.IsNullOrWhiteSpace(newJob.JobPKG) ? "NA" : newJob.JobPKG),
                                ChangeBy = newJob.EditBy
                            });
                    }

                    // Cargo Type
                    if (newJob.CargoTypeDesc != oldJob.CargoTypeDesc)
                    {
                        // Cargo type is compared by its description text and not by CargoTypeID,
                        // so only a change of the description produces an entry.
                        auditTrailList.Add(new TBL_AuditTrail
                            {
                                ScreenName = "Job",
                                JobNo = oldJob.JobNumber,
                                PrimaryKey = oldJob.JobNumber,
                                SubKey1 = "-",
                                SubKey2 = "-",
                                Action = "Edit",
                                ActionDate = DateTime.Now,
                                FieldName = "Cargo Type",
                                ChangeFrom = (String.IsNullOrWhiteSpace(oldJob.CargoTypeDesc) ? "NA" : oldJob.CargoTypeDesc),
                                ChangeTo = (String.IsNullOrWhiteSpace(newJob.CargoTypeDesc) ? "NA" : newJob.CargoTypeDesc),
                                ChangeBy = newJob.EditBy
                            });
                    }

                    // BOL
                    if (newJob.BOL != oldJob.BOL)
                    {
                        // Bill of lading text, logged under the label "Bill of Lndg".
                        auditTrailList.Add(new TBL_AuditTrail
                            {
                                ScreenName = "Job",
                                JobNo = oldJob.JobNumber,
                                PrimaryKey = oldJob.JobNumber,
                                SubKey1 = "-",
                                SubKey2 = "-",
                                Action = "Edit",
                                ActionDate = DateTime.Now,
                                FieldName = "Bill of Lndg",
                                ChangeFrom = (String.IsNullOrWhiteSpace(oldJob.BOL) ? "NA" : oldJob.BOL),
                                ChangeTo = (String.IsNullOrWhiteSpace(newJob.BOL) ? "NA" : newJob.BOL),
                                ChangeBy = newJob.EditBy
                            });
                    }

                    // Storage Loc
                    if (newJob.StorageLocDesc != oldJob.StorageLocDesc)
                    {
                        // Storage location is compared by StorageLocDesc only. An ID change that
                        // keeps the same description adds no row.
                        auditTrailList.Add(new TBL_AuditTrail
                            {
                                ScreenName = "Job",
                                JobNo = oldJob.JobNumber,
                                PrimaryKey = oldJob.JobNumber,
                                SubKey1 = "-",
                                SubKey2 = "-",
                                Action = "Edit",
                                ActionDate = DateTime.Now,
                                FieldName = "Storage Location",
                                ChangeFrom = (String.IsNullOrWhiteSpace(oldJob.StorageLocDesc) ? "NA" : oldJob.StorageLocDesc),
                                ChangeTo = (String.IsNullOrWhiteSpace(newJob.StorageLocDesc) ? "NA" : newJob.StorageLocDesc),
                                ChangeBy = newJob.EditBy
                            });
                    }

                    // W.T. (Kg)
                    if (newJob.JobWT != oldJob.JobWT)
                    {
                        // Weight is held as text, so the comparison is textual. For example, "5"
                        // and "5.0" count as different and are logged even though they are
                        // numerically equal.
                        auditTrailList.Add(new TBL_AuditTrail
                            {
                                ScreenName = "Job",
                                JobNo = oldJob.JobNumber,
                                PrimaryKey = oldJob.JobNumber,
                                SubKey1 = "-",
                                SubKey2 = "-",
                                Action = "Edit",
                                ActionDate = DateTime.Now,
                                FieldName = "W.T. (Kg)",
                                ChangeFrom = (String.IsNullOrWhiteSpace(oldJob.JobWT) ? "NA" : oldJob.JobWT),
                                ChangeTo = (String.IsNullOrWhiteSpace(newJob.JobWT) ? "NA" : newJob.JobWT),
                                ChangeBy = newJob.EditBy
                            });
                    }

                    // Vol (Cbm)
                    if (newJob.JobVol != oldJob.JobVol)
                    {
                        // Volume is also text and follows the same textual comparison as the
                        // weight.
                        auditTrailList.Add(new TBL_AuditTrail
                            {
                                ScreenName = "Job",
                                JobNo = oldJob.JobNumber,
                                PrimaryKey = oldJob.JobNumber,
                                SubKey1 = "-",
                                SubKey2 = "-",
                                Action = "Edit",
                                ActionDate = DateTime.Now,
                                FieldName = "Vol (Cbm)",
                                ChangeFrom = (String.IsNullOrWhiteSpace(oldJob.JobVol) ? "NA" : oldJob.JobVol),
                                ChangeTo = (String.IsNullOrWhiteSpace(newJob.JobVol) ? "NA" : newJob.JobVol),
                                ChangeBy = newJob.EditBy
                            });
                    }

                    // Imp / Exp
                    if (newJob.ImExDesc != oldJob.ImExDesc)
                    {
                        // The first of three import/export descriptions. The next two are logged
                        // as "Type" and "Mode", and all three are compared by description rather
                        // than by ID.
                        auditTrailList.Add(new TBL_AuditTrail
                            {
                                ScreenName = "Job",
                                JobNo = oldJob.JobNumber,
                                PrimaryKey = oldJob.JobNumber,
                                SubKey1 = "-",
                                SubKey2 = "-",
                                Action = "Edit",
                                ActionDate = DateTime.Now,
                                FieldName = "Imp/Exp",
                                ChangeFrom = (String.IsNullOrWhiteSpace(oldJob.ImExDesc) ? "NA" : oldJob.ImExDesc),
                                ChangeTo = (String.IsNullOrWhiteSpace(newJob.ImExDesc) ? "NA" : newJob.ImExDesc),
                                ChangeBy = newJob.EditBy
                            });
                    }

                    // Imp / Exp
                    if (newJob.ImExTypeDesc != oldJob.ImExTypeDesc)
                    {
                        // Import/export type description, logged under the field name "Type".
                        auditTrailList.Add(new TBL_AuditTrail
                            {
                                ScreenName = "Job",
                                JobNo = oldJob.JobNumber,
                                PrimaryKey = oldJob.JobNumber,
                                SubKey1 = "-",
                                SubKey2 = "-",
                                Action = "Edit",
                                ActionDate = DateTime.Now,
                                FieldName = "Type",
                                ChangeFrom = (String.IsNullOrWhiteSpace(oldJob.ImExTypeDesc) ? "NA" : oldJob.ImExTypeDesc),
                                ChangeTo = (String.IsNullOrWhiteSpace(newJob.ImExTypeDesc) ? "NA" : newJob.ImExTypeDesc),
                                ChangeBy = newJob.EditBy
                            });
                    }

                    // Imp / Exp
                    if (newJob.ImExTypeModeDesc != oldJob.ImExTypeModeDesc)
                    {
                        // Import/export mode description, logged under the field name "Mode".
                        auditTrailList.Add(new TBL_AuditTrail
                            {
                                ScreenName = "Job",
                                JobNo = oldJob.JobNumber,
                                PrimaryKey = oldJob.JobNumber,
                                SubKey1 = "-",
                                SubKey2 = "-",
                                Action = "Edit",
                                ActionDate = DateTime.Now,
                                FieldName = "Mode",
                                ChangeFrom = (String.IsNullOrWhiteSpace(oldJob.ImExTypeModeDesc) ? "NA" : oldJob.ImExTypeModeDesc),
                                ChangeTo = (String.IsNullOrWhiteSpace(newJob.ImExTypeModeDesc) ? "NA" : newJob.ImExTypeModeDesc),
                                ChangeBy = newJob.EditBy
                            });
                    }

                    // Origin Country
                    if (newJob.CountryName != oldJob.CountryName)
                    {
                        // Origin is compared by CountryName rather than CountryID.
                        auditTrailList.Add(new TBL_AuditTrail
                            {
                                ScreenName = "Job",
                                JobNo = oldJob.JobNumber,
                                PrimaryKey = oldJob.JobNumber,
                                SubKey1 = "-",
                                SubKey2 = "-",
                                Action = "Edit",
                                ActionDate = DateTime.Now,
                                FieldName = "Origin",
                                ChangeFrom = (String.IsNullOrWhiteSpace(oldJob.CountryName) ? "NA" : oldJob.CountryName),
                                ChangeTo = (String.IsNullOrWhiteSpace(newJob.CountryName) ? "NA" : newJob.CountryName),
                                ChangeBy = newJob.EditBy
                            });
                    }

                    // Destination Country
                    if (newJob.CountryNameDestination != oldJob.CountryNameDestination)
                    {
                        // Destination is compared by CountryNameDestination rather than
                        // CountryDestID.
                        auditTrailList.Add(new TBL_AuditTrail
                            {
                                ScreenName = "Job",
                                JobNo = oldJob.JobNumber,
                                PrimaryKey = oldJob.JobNumber,
                                SubKey1 = "-",
                                SubKey2 = "-",
                                Action = "Edit",
                                ActionDate = DateTime.Now,
                                FieldName = "Destination",
                                ChangeFrom = (String.IsNullOrWhiteSpace(oldJob.CountryNameDestination) ? "NA" : oldJob.CountryNameDestination),
                                ChangeTo = (String.IsNullOrWhiteSpace(newJob.CountryNameDestination) ? "NA" : newJob.CountryNameDestination),
                                ChangeBy = newJob.EditBy
                            });
                    }

                    // Job Loc
                    if (newJob.JobLocation != oldJob.JobLocation)
                    {
                        // Job location text, logged under "Job Loc".
                        auditTrailList.Add(new TBL_AuditTrail
                            {
                                ScreenName = "Job",
                                JobNo = oldJob.JobNumber,
                                PrimaryKey = oldJob.JobNumber,
                                SubKey1 = "-",
                                SubKey2 = "-",
                                Action = "Edit",
                                ActionDate = DateTime.Now,
                                FieldName = "Job Loc",
                                ChangeFrom = (String.IsNullOrWhiteSpace(oldJob.JobLocation) ? "NA" : oldJob.JobLocation),
                                ChangeTo = (String.IsNullOrWhiteSpace(newJob.JobLocation) ? "NA" : newJob.JobLocation),
                                ChangeBy = newJob.EditBy
                            });
                    }

                    // Ship Detail
                    if (newJob.JobShipDetail != oldJob.JobShipDetail)
                    {
                        // Shipment detail text. Long values are copied whole into ChangeFrom and
                        // ChangeTo.
                        auditTrailList.Add(new TBL_AuditTrail
                            {
                                ScreenName = "Job",
                                JobNo = oldJob.JobNumber,
                                PrimaryKey = oldJob.JobNumber,
                                SubKey1 = "-",
                                SubKey2 = "-",
                                Action = "Edit",
                                ActionDate = DateTime.Now,
                                FieldName = "Ship Detail",
                                ChangeFrom = (String.IsNullOrWhiteSpace(oldJob.JobShipDetail) ? "NA" : oldJob.JobShipDetail),
                                ChangeTo = (String.IsNullOrWhiteSpace(newJob.JobShipDetail) ? "NA" : newJob.JobShipDetail),
                                ChangeBy = newJob.EditBy
                            });
                    }

                    // Imp doc No
                    if (newJob.ImpDocNo != oldJob.ImpDocNo)
                    {
                        // Import document number text.
                        auditTrailList.Add(new TBL_AuditTrail
                            {
                                ScreenName = "Job",
                                JobNo = oldJob.JobNumber,
                                PrimaryKey = oldJob.JobNumber,
                                SubKey1 = "-",
                                SubKey2 = "-",
                                Action = "Edit",
                                ActionDate = DateTime.Now,
                                FieldName = "Imp doc no",
                                ChangeFrom = (String.IsNullOrWhiteSpace(oldJob.ImpDocNo) ? "NA" : oldJob.ImpDocNo),
                                ChangeTo = (String.IsNullOrWhiteSpace(newJob.ImpDocNo) ? "NA" : newJob.ImpDocNo),
                                ChangeBy = newJob.EditBy
                            });
                    }

                    // Remarks
                    if (newJob.JobRemarks != oldJob.JobRemarks)
                    {
                        // Remarks text. Any edit, including whitespace-only changes, produces a
                        // row.
                        auditTrailList.Add(new TBL_AuditTrail
                            {
                                ScreenName = "Job",
                                JobNo = oldJob.JobNumber,
                                PrimaryKey = oldJob.JobNumber,
                                SubKey1 = "-",
                                SubKey2 = "-",
                                Action = "Edit",
                                ActionDate = DateTime.Now,
                                FieldName = "Remarks",
                                ChangeFrom = (String.IsNullOrWhiteSpace(oldJob.JobRemarks) ? "NA" : oldJob.JobRemarks),
                                ChangeTo = (String.IsNullOrWhiteSpace(newJob.JobRemarks) ? "NA" : newJob.JobRemarks),
                                ChangeBy = newJob.EditBy
                            });
                    }

                    // InActive
                    if (newJob.InActive != oldJob.InActive)
                    {
                        // InActive is a nullable bool, and both null and false are shown as "No".
                        // A change from null to false therefore adds a row that reads "No" to
                        // "No".
                        auditTrailList.Add(new TBL_AuditTrail
                            {
                                ScreenName = "Job",
                                JobNo = oldJob.JobNumber,
                                PrimaryKey = oldJob.JobNumber,
                                SubKey1 = "-",
                                SubKey2 = "-",
                                Action = "Edit",
                                ActionDate = DateTime.Now,
                                FieldName = "Inactive",
                                ChangeFrom = ((oldJob.InActive.GetValueOrDefault() && oldJob.InActive != null) ? "Yes" : "No"),
                                ChangeTo = ((newJob.InActive.GetValueOrDefault() && newJob.InActive != null) ? "Yes" : "No"),
                                ChangeBy = newJob.EditBy
                            });
                    }

                    #region Job Detail

                    // get Job Detail in DB
                    List<sp_GetJobDetailByJobIdResult> jobDetailOldList = db.sp_GetJobDetailByJobId(newJob.JobId).ToList();

                    // compare Job Detail in Listbox
                    for (int i = 0; i < newJobDetails.Count; i++)
                    {
                        // A 1-based position is appended to each detail field name. For example,
                        // index 0 gives "HAWB No. 1".
                        int uiCount = i + 1;
                        // Lines are paired only by index, so the order returned by
                        // sp_GetJobDetailByJobId and the order of newJobDetails must match.
                        // Reordering the same lines shows up as edits on each moved position.
                        JobDetail jodNew = newJobDetails[i];
                        // The stored list has a line at this position. For example, with 3 stored
                        // and 5 new lines, i = 0..2 are compared here and i = 3 and 4 go to the
                        // add-new branch.
                        if (jobDetailOldList.Count >= (i + 1))
                        {
                            // The stored line at the same position, used as the "from" side of
                            // each comparison below.
                            sp_GetJobDetailByJobIdResult jodOld = jobDetailOldList[i];

                            // Line values are compared raw: a null and an empty string count as
                            // different. A null is logged as "NA".
                            if (jodOld.HAWBNo != jodNew.HAWBNo)
                                auditTrailList.Add(new TBL_AuditTrail
                                    {
                                        ScreenName = "Job",
                                        JobNo = oldJob.JobNumber,
                                        PrimaryKey = oldJob.JobNumber,
                                        SubKey1 = "-",
                                        SubKey2 = "-",
                                        Action = "Edit",
                                        ActionDate = DateTime.Now,
                                        FieldName = "HAWB No. " + uiCount,
                                        ChangeFrom = jodOld.HAWBNo ?? "NA",
                                        ChangeTo = jodNew.HAWBNo ?? "NA",
                                        ChangeBy = newJob.EditBy
                                    });
                            // Airway bill number, compared raw like the HAWB number above.
                            if (jodOld.AirwayBillNo != jodNew.AirwayBillNo)
                                auditTrailList.Add(new TBL_AuditTrail
                                    {
                                        ScreenName = "Job",
                                        JobNo = oldJob.JobNumber,
                                        PrimaryKey = oldJob.JobNumber,
                                        SubKey1 = "-",
                                        SubKey2 = "-",
                                        Action = "Edit",
                                        ActionDate = DateTime.Now,
                                        FieldName = "Airway Bill No. " + uiCount,
                                        ChangeFrom = jodOld.AirwayBillNo ?? "NA",
                                        ChangeTo = jodNew.AirwayBillNo ?? "NA",
                                        ChangeBy = newJob.EditBy
                                    });
                            // Manifest number, compared raw. A null on either side is written as
                            // "NA".
                            if (jodOld.ManifestNo != jodNew.ManifestNo)
                                auditTrailList.Add(new TBL_AuditTrail
                                    {
                                        ScreenName = "Job",
                                        JobNo = oldJob.JobNumber,
                                        PrimaryKey = oldJob.JobNumber,
                                        SubKey1 = "-",
                                        SubKey2 = "-",
                                        Action = "Edit",
                                        ActionDate = DateTime.Now,
                                        FieldName = "Manifest No. " + uiCount,
                                        ChangeFrom = jodOld.ManifestNo ?? "NA",
                                        ChangeTo = jodNew.ManifestNo ?? "NA",
                                        ChangeBy = newJob.EditBy
                                    });
                            // Container number, the last of the four detail fields that are
                            // compared.
                            if (jodOld.ContainerNo != jodNew.ContainerNo)
                                auditTrailList.Add(new TBL_AuditTrail
                                    {
                                        ScreenName = "Job",
                                        JobNo = oldJob.JobNumber,
                                        PrimaryKey = oldJob.JobNumber,
                                        SubKey1 = "-",
                                        SubKey2 = "-",
                                        Action = "Edit",
                                        ActionDate = DateTime.Now,
                                        FieldName = "Container No. " + uiCount,
                                        ChangeFrom = jodOld.ContainerNo ?? "NA",
                                        ChangeTo = jodNew.ContainerNo ?? "NA",
                                        ChangeBy = newJob.EditBy
                                    });
                        }
                        else
                        {
                            // Add New
                            if (!String.IsNullOrWhiteSpace(jodNew.HAWBNo))
                                auditTrailList.Add(new TBL_AuditTrail
                                    {
                                        ScreenName = "Job",
                                        JobNo = oldJob.JobNumber,
                                        PrimaryKey = oldJob.JobNumber,
                                        SubKey1 = "-",
                                        SubKey2 = "-",
                                        Action = "Edit",
                                        ActionDate = DateTime.Now,
                                        FieldName = "HAWB No. " + uiCount,
                                        ChangeFrom = "NA",
                                        ChangeTo = jodNew.HAWBNo,
                                        ChangeBy = newJob.EditBy
                                    });
                            // A position with no stored line is treated as an addition, logged
                            // from "NA". Only non-blank values are logged, so an empty new line
                            // adds no rows.
                            if (!String.IsNullOrWhiteSpace(jodNew.AirwayBillNo))
                                auditTrailList.Add(new TBL_AuditTrail
                                    {
                                        ScreenName = "Job",
                                        JobNo = oldJob.JobNumber,
                                        PrimaryKey = oldJob.JobNumber,
                                        SubKey1 = "-",
                                        SubKey2 = "-",
                                        Action = "Edit",
                                        ActionDate = DateTime.Now,
                                        FieldName = "Airway Bill No. " + uiCount,
                                        ChangeFrom = "NA",
                                        ChangeTo = jodNew.AirwayBillNo,
                                        ChangeBy = newJob.EditBy
                                    });
                            // Manifest number of the added line, logged only when not blank.
                            if (!String.IsNullOrWhiteSpace(jodNew.ManifestNo))
                                auditTrailList.Add(new TBL_AuditTrail
                                    {
                                        ScreenName = "Job",
                                        JobNo = oldJob.JobNumber,
                                        PrimaryKey = oldJob.JobNumber,
                                        SubKey1 = "-",
                                        SubKey2 = "-",
                                        Action = "Edit",
                                        ActionDate = DateTime.Now,
                                        FieldName = "Manifest No. " + uiCount,
                                        ChangeFrom = "NA",
                                        ChangeTo = jodNew.ManifestNo,
                                        ChangeBy = newJob.EditBy
                                    });
                            // Container number of the added line, logged only when not blank.
                            if (!String.IsNullOrWhiteSpace(jodNew.ContainerNo))
                                auditTrailList.Add(new TBL_AuditTrail
                                    {
                                        ScreenName = "Job",
                                        JobNo = oldJob.JobNumber,
                                        PrimaryKey = oldJob.JobNumber,
                                        SubKey1 = "-",
                                        SubKey2 = "-",
                                        Action = "Edit",
                                        ActionDate = DateTime.Now,
                                        FieldName = "Container No. " + uiCount,
                                        ChangeFrom = "NA",
                                        ChangeTo = jodNew.ContainerNo,
                                        ChangeBy = newJob.EditBy
                                    });
                        }
                    }

                    // compare Job Detail in DB
                    if (jobDetailOldList.Count > newJobDetails.Count)
                    {
                        // Stored lines beyond the new count are treated as removals. For example,
                        // with 5 stored and 2 new lines, i runs 2, 3, 4 and the labels read 3, 4,
                        // 5.
                        for (int i = newJobDetails.Count; i <= (jobDetailOldList.Count - 1); i++)
                        {
                            // The same 1-based label as in the comparison loop, so a removed line
                            // keeps its position number.
                            int uiCount = i + 1;
                            // The stored line at a position the incoming list no longer has.
                            sp_GetJobDetailByJobIdResult jodOld = jobDetailOldList[i];
                            // Only non-blank stored values are logged as removed, each going to
                            // "NA".
                            if (!String.IsNullOrWhiteSpace(jodOld.HAWBNo))
                                auditTrailList.Add(new TBL_AuditTrail
                                    {
                                        ScreenName = "Job",
                                        JobNo = oldJob.JobNumber,
                                        PrimaryKey = oldJob.JobNumber,
                                        SubKey1 = "-",
                                        SubKey2 = "-",
                                        Action = "Edit",
                                        ActionDate = DateTime.Now,
                                        FieldName = "HAWB No. " + uiCount,
                                        ChangeFrom = jodOld.HAWBNo,
                                        ChangeTo = "NA",
                                        ChangeBy = newJob.EditBy
                                    });
                            // Removed airway bill number, logged when it was not blank.
                            if (!String.IsNullOrWhiteSpace(jodOld.AirwayBillNo))
                                auditTrailList.Add(new TBL_AuditTrail
                                    {
                                        ScreenName = "Job",
                                        JobNo = oldJob.JobNumber,
                                        PrimaryKey = oldJob.JobNumber,
                                        SubKey1 = "-",
                                        SubKey2 = "-",
                                        Action = "Edit",
                                        ActionDate = DateTime.Now,
                                        FieldName = "Airway Bill No. " + uiCount,
                                        ChangeFrom = jodOld.AirwayBillNo,
                                        ChangeTo = "NA",
                                        ChangeBy = newJob.EditBy
                                    });
                            // Removed manifest number, logged when it was not blank.
                            if (!String.IsNullOrWhiteSpace(jodOld.ManifestNo))
                                auditTrailList.Add(new TBL_AuditTrail
                                    {
                                        ScreenName = "Job",
                                        JobNo = oldJob.JobNumber,
                                        PrimaryKey = oldJob.JobNumber,
                                        SubKey1 = "-",
                                        SubKey2 = "-",
                                        Action = "Edit",
                                        ActionDate = DateTime.Now,
                                        FieldName = "Manifest No. " + uiCount,
                                        ChangeFrom = jodOld.ManifestNo,
                                        ChangeTo = "NA",
                                        ChangeBy = newJob.EditBy
                                    });
                            // Removed container number, logged when it was not blank.
                            if (!String.IsNullOrWhiteSpace(jodOld.ContainerNo))
                                auditTrailList.Add(new TBL_AuditTrail
                                    {
                                        ScreenName = "Job",
                                        JobNo = oldJob.JobNumber,
                                        PrimaryKey = oldJob.JobNumber,
                                        SubKey1 = "-",
                                        SubKey2 = "-",
                                        Action = "Edit",
                                        ActionDate = DateTime.Now,
                                        FieldName = "Container No. " + uiCount,
                                        ChangeFrom = jodOld.ContainerNo,
                                        ChangeTo = "NA",
                                        ChangeBy = newJob.EditBy
                                    });
                        }
                    }

                    #endregion
                }
                else
                {
                    // With no stored job there is nothing to compare, so the method succeeds
                    // without writing any audit rows.
                    return true;
                }

                // Queues all collected rows. An empty list, meaning nothing changed, queues
                // nothing.
                db.TBL_AuditTrails.InsertAllOnSubmit(auditTrailList);
                // Writes the queued rows together. Because db is shared, this also flushes any
                // other pending changes the context is tracking.
                db.SubmitChanges();

                // true is the only result the method returns. Failures arrive as faults instead.
                return true;
            }
            catch (System.Exception ex)
            {
                // Wraps the error's message and stack trace in MyFaultException inside a
                // FaultException, so the service caller receives a typed fault. Only those two
                // text values are passed on.
                throw new FaultException<MyFaultException>(new MyFaultException()
                    {
                        ErrorMessage = ex.Message,
                        StackTraceMessage = ex.StackTrace
                    });
            }
        }

        /// <summary>
        /// Inserts the job when no row with its JobId exists, otherwise copies the incoming values
        /// onto the stored row. In both cases the pairs in dicObj are saved as document details
        /// through sp_TBL_JobDocDetail_Save. Returns true, or throws a fault on any error.
        /// </summary>
        public bool SaveJob(TBL_Job j, bool IsInvoiceToChanged, List<KeyValuePair<string, string>> dicObj)
        {
            // As in the audit method, every exception here is turned into a FaultException.
            try
            {
                // Looks up the stored job by JobId. A null result selects the insert path below.
                TBL_Job _job = (from m in db.TBL_Jobs where m.JobId.Equals(j.JobId) select m).FirstOrDefault();
                if (_job == null)
                {
                    // The incoming object is inserted as given, and its row is submitted before
                    // any document detail is saved for it.
                    db.TBL_Jobs.InsertOnSubmit(j);
                    db.SubmitChanges();

                    // With no pairs, the new job is left without document detail rows.
                    if (dicObj.Count() > 0)
                    {
                        foreach (KeyValuePair<string, string> item in dicObj)
                        {
                            // Each pair's Key and Value are passed with the job's JobId, one
                            // procedure call per pair.
                            db.sp_TBL_JobDocDetail_Save(item.Key, item.Value, j.JobId);
                        }
                    }

                    // New jobs return here and skip the delete-and-rebuild step used for updates.
                    return true;
                }

                // Keeps the stored date when j.JobDate equals null, otherwise takes the incoming
                // date.
                _job.JobDate = j.JobDate.Equals(null) ? _job.JobDate : j.JobDate;
                // The edit stamp fields come straight from the incoming job.
                _job.EditDt = j.EditDt;
                _job.JEditByID = j.JEditByID;
                _job.EditBy = j.EditBy;
                // ID and description fields are copied as pairs. The audit method compares only
                // the descriptions, so the two halves of each pair should stay consistent.
                _job.CargoTypeID = j.CargoTypeID;
                _job.CargoTypeDesc = j.CargoTypeDesc;
                _job.StorageLocID = j.StorageLocID;
                _job.StorageLocDesc = j.StorageLocDesc;
                _job.BOL = j.BOL;
                _job.JobPKG = j.JobPKG;
                _job.JobWT = j.JobWT;
                _job.JobVol = j.JobVol;
                _job.ImExID = j.ImExID;
                _job.ImExDesc = j.ImExDesc;
                _job.ImExTypeID = j.ImExTypeID;
                _job.ImExTypeDesc = j.ImExTypeDesc;
                _job.ImExTypeModeID = j.ImExTypeModeID;
                _job.ImExTypeModeDesc = j.ImExTypeModeDesc;
                _job.CountryID = j.CountryID;
                _job.CountryName = j.CountryName;
                _job.CountryDestID = j.CountryDestID;
                _job.CountryNameDestination = j.CountryNameDestination;
                _job.JobShipDetail = j.JobShipDetail;
                _job.JobRemarks = j.JobRemarks;
                _job.ImpDocNo = j.ImpDocNo;
                _job.InActive = j.InActive;
                // Replacing GenInfoId moves the job to another account. The audit logs this as a
                // change of customer name.
                _job.GenInfoId = j.GenInfoId;
                _job.JobLocation = j.JobLocation;
                // InvoiceTo is overwritten only when the flag is set. Otherwise the stored value
                // is kept, even when j holds a different one.
                if (IsInvoiceToChanged)
                    _job.InvoiceTo = j.InvoiceTo;
                // The header update is committed before the document details are rebuilt. If a
                // later step fails, the header change remains saved.
                db.SubmitChanges();


                // Document details are replaced wholesale: every row for this job is deleted and
                // the current pairs are then saved again.
                string deleteQuery = "DELETE FROM TBL_JobDocDetail WHERE JobId={0}";
                // The JobId is supplied as the {0} argument of ExecuteQuery instead of being
                // concatenated into the SQL text.
                db.ExecuteQuery<TBL_JobDocDetail>(deleteQuery, j.JobId);
                db.SubmitChanges();

                // An empty dicObj leaves the updated job with no document detail rows after the
                // delete.
                if (dicObj.Count() > 0)
                {
                    foreach (KeyValuePair<string, string> item in dicObj)
                    {
                        // Saves each pair again with the job's id, one procedure call per pair, as
                        // on the insert path.
                        db.sp_TBL_JobDocDetail_Save(item.Key, item.Value, j.JobId);
                    }
                }

                // The update path also signals success only by returning true.
                return true;
            }
            catch (System.Exception ex)
            {
                // Uses the same fault wrapping as SaveJobAuditTrail, so callers handle both
                // methods' failures the same way.
                throw new FaultException<MyFaultException>(new MyFaultException()
                {
                    ErrorMessage = ex.Message,
                    StackTraceMessage = ex.StackTrace
                });
            }
        }
    }
}
