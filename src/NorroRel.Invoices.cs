/*
 * Serves invoice and proforma invoice operations on the NorroRel service. The two searches pass a
 * positional list of filter strings to a generated stored-procedure method on the shared db
 * context. They lay the typed rows out in a DataTable under a fixed column list and return it
 * serialised through CompressedBinaryConverterData. Two lookups derive the next reference number
 * for a prefix from the stored rows. The save packs an invoice, its detail lines and its job into
 * three table-valued parameters for usp_SaveInvoice on a connection it opens itself. Every method
 * turns any exception into a FaultException<MyFaultException> carrying the message and stack
 * trace.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Configuration;
using System.ServiceModel;

namespace NorroRel
{

    public partial class NorroRel : IPCFS
    {


        #region Get

        /// <summary>
        /// Get Invoice Details.
        /// </summary>
        /// <param name="obj">search filter values</param>
        /// <returns>byte[] the result is return as array of byte to optimize the amount of byte passing between WCF & Silverlight to be 
        /// much smaller when compare to array of objects</returns>
        public byte[] GetInvoiceSearchDetails(List<string> obj = null)
        {
            try
            {
                // The 30 names, including the space in "Final Amount", are the column list handed
                // to ToDataTable together with the result rows; the proforma search uses the same
                // list minus On_hold and IsTemporary.
                string[] columns = { "Print", "On_hold", "IsTemporary", "Shipment", "Inv_date", "Inv_ref",
                                   "Job_date","Job_ref","JobLocation", "Customer", "Invoice_to","Exp_amount","Markup","Inv_amount",
                                   "VATAmount","Final Amount","Balance","Paid","Returned","Net_balance",
                                   "Number", "Inv_type", "Type_no", "Arrival_on", "Delivery_on", "Add_by", "Add_date", "Edit_by", "Edit_date","InvId"
                                   };

                // A non-null list must hold at least 28 entries: 0 to 7 parse as dates, 8 to 11
                // and 27 pass as text, 12 to 26 parse as integers; a short list or unparseable
                // entry throws, turned into a fault. A null list runs the search with every filter
                // at its default (dates DateTime.MinValue, integers 0, text null).
                List<sp_GetInvoiceSearchDetailsResult> results = db.sp_GetInvoiceSearchDetails(Convert.ToDateTime(obj?[0])
                    , Convert.ToDateTime(obj?[1]), Convert.ToDateTime(obj?[2]), Convert.ToDateTime(obj?[3]),
                        Convert.ToDateTime(obj?[4]), Convert.ToDateTime(obj?[5]),
                        Convert.ToDateTime(obj?[6]), Convert.ToDateTime(obj?[7]), obj?[8], obj?[9],
                        obj?[10], obj?[11],
                        Convert.ToInt32(obj?[12]), Convert.ToInt32(obj?[13]), Convert.ToInt32(obj?[14]), Convert.ToInt32(obj?[15]), Convert.ToInt32(obj?[16]),
                    Convert.ToInt32(obj?[17]), Convert.ToInt32(obj?[18]), Convert.ToInt32(obj?[19]), Convert.ToInt32(obj?[20]), Convert.ToInt32(obj?[21]),
                    Convert.ToInt32(obj?[22]), Convert.ToInt32(obj?[23]), Convert.ToInt32(obj?[24]), Convert.ToInt32(obj?[25]), Convert.ToInt32(obj?[26]), obj?[27]).ToList();

                // The table is built from the typed procedure rows and the column names above
                // before being serialised.
                DataTable dt = CompressedBinaryConverterData.ToDataTable(columns, results);

                return CompressedBinaryConverterData.ToByteArray(dt);
            }
            catch (Exception ex)
            {
                // Parse errors from the filter list, short lists and database errors all reach the
                // caller through this one typed fault.
                throw new FaultException<MyFaultException>(new MyFaultException() { ErrorMessage = ex.Message, StackTraceMessage = ex.StackTrace });
            }
        }
        /// <summary>
        /// Get proforma Invoice Details.
        /// </summary>
        /// <param name="obj">search filter values</param>
        /// <returns>byte[] the result is return as array of byte to optimize the amount of byte passing between WCF & Silverlight to be 
        /// much smaller when compare to array of objects</returns>
        public byte[] GetProformaInvoiceSearchDetails(List<string> obj = null)
        {
            try
            {
                // Carries 28 names, two fewer than the regular invoice search, so a client reading
                // this result must not expect On_hold or IsTemporary.
                string[] columns = { "Print", "Shipment", "Inv_date", "Inv_ref",
                                   "Job_date","Job_ref","JobLocation", "Customer", "Invoice_to","Exp_amount","Markup","Inv_amount",
                                   "VATAmount","Final Amount","Balance","Paid","Returned","Net_balance",
                                   "Number", "Inv_type", "Type_no", "Arrival_on", "Delivery_on", "Add_by", "Add_date", "Edit_by", "Edit_date","InvId"
                                   };

                // The filter layout differs from the regular search: 0 to 7 are dates, 8 to 11 and
                // 25 text, 12 to 24 and 26 integers, and only 27 entries are read. A null list
                // gives DateTime.MinValue, 0 and null, as Convert does for a null string.
                List<sp_GetProformaInvoiceSearchDetailsResult> results = db.sp_GetProformaInvoiceSearchDetails(Convert.ToDateTime(obj?[0])
                    , Convert.ToDateTime(obj?[1]), Convert.ToDateTime(obj?[2]), Convert.ToDateTime(obj?[3]),
                        Convert.ToDateTime(obj?[4]), Convert.ToDateTime(obj?[5]),
                        Convert.ToDateTime(obj?[6]), Convert.ToDateTime(obj?[7]), obj?[8], obj?[9],
                        obj?[10], obj?[11],
                        Convert.ToInt32(obj?[12]), Convert.ToInt32(obj?[13]), Convert.ToInt32(obj?[14]), Convert.ToInt32(obj?[15]), Convert.ToInt32(obj?[16]),
                    Convert.ToInt32(obj?[17]), Convert.ToInt32(obj?[18]), Convert.ToInt32(obj?[19]), Convert.ToInt32(obj?[20]), Convert.ToInt32(obj?[21]),
                    Convert.ToInt32(obj?[22]), Convert.ToInt32(obj?[23]), Convert.ToInt32(obj?[24]), obj?[25], Convert.ToInt32(obj?[26])).ToList();

                // Same conversion path as the regular search, with the shorter column list.
                DataTable dt = CompressedBinaryConverterData.ToDataTable(columns, results);

                return CompressedBinaryConverterData.ToByteArray(dt);
            }
            catch (Exception ex)
            {
                throw new FaultException<MyFaultException>(new MyFaultException() { ErrorMessage = ex.Message, StackTraceMessage = ex.StackTrace });
            }
        }
        public int GetInvReference(string code)
        {
            try
            {
                // Takes the InvRef of the row with the highest InvNumber under the prefix code
                // itself, so "AB" does not count "ABC" invoices. The InvId 26867 row is always
                // left out of this lookup.
                string refNo = db.TBL_Invoices.Where(m => m.InvPrefix == code && m.InvId != 26867).OrderByDescending(m => m.InvNumber).Select(m => m.InvRef).FirstOrDefault();
                // Starts at 1 when no row matches the prefix or the stored InvRef is blank.
                // Otherwise InvRef is parsed as an integer and incremented, so "0041" yields 42. A
                // non-numeric InvRef throws a FormatException and becomes a fault.
                int nextRef = 1;
                // The candidate row is picked by highest InvNumber, not by InvRef. If another row
                // holds a larger InvRef, it does not raise the result.
                if (!string.IsNullOrWhiteSpace(refNo))
                    nextRef = Convert.ToInt32(refNo) + 1;

                return nextRef;
            }
            catch (Exception ex)
            {
                throw new FaultException<MyFaultException>(new MyFaultException() { ErrorMessage = ex.Message, StackTraceMessage = ex.StackTrace });
            }
        }
        public int GetPRINVReference(string code)
        {
            try
            {
                // Applies the same rule to TBL_ProformaInvoices, again leaving out InvId 26867.
                // Proforma references are counted apart from regular invoices, so one prefix can
                // produce the same number in both tables.
                string refNo = db.TBL_ProformaInvoices.Where(m => m.InvPrefix == code && m.InvId != 26867).OrderByDescending(m => m.InvNumber).Select(m => m.InvRef).FirstOrDefault();
                int nextRef = 1;
                // With no matching row this falls through to 1, as in GetInvReference.
                if (!string.IsNullOrWhiteSpace(refNo))
                    nextRef = Convert.ToInt32(refNo) + 1;

                return nextRef;
            }
            catch (Exception ex)
            {
                throw new FaultException<MyFaultException>(new MyFaultException() { ErrorMessage = ex.Message, StackTraceMessage = ex.StackTrace });
            }
        }

        #endregion

        #region Save

        /// <summary>
        /// Save Invoice
        /// </summary>
        /// <param name="inv">TBL_Invoice Entity</param>
        /// <param name="job">TBL_Job Entity</param>
        /// <param name="idetails">list of TBL_InvoiceDetail Entity</param>
        /// <returns>bool True If Save Transaction Complete</returns>
        public bool SaveInvoice(TBL_Invoice inv, TBL_Job job, List<TBL_InvoiceDetail> idetails)
        {
            try
            {
                // SQL Server matches table-valued parameter columns by position, not by name. The
                // order of these Columns.Add calls must therefore follow the table type that
                // usp_SaveInvoice declares for @Invoice, and likewise for the detail and job
                // tables.
                DataTable invoiceTable = new DataTable();
                invoiceTable.Columns.Add("InvDate", typeof(DateTime));
                invoiceTable.Columns.Add("InvTypeID", typeof(int));
                invoiceTable.Columns.Add("TypeNo", typeof(string));
                invoiceTable.Columns.Add("IsActive", typeof(bool));
                invoiceTable.Columns.Add("Remarks", typeof(string));
                invoiceTable.Columns.Add("AddDT", typeof(DateTime));
                invoiceTable.Columns.Add("InvAddByID", typeof(int));
                invoiceTable.Columns.Add("EditDT", typeof(DateTime));
                invoiceTable.Columns.Add("InvEditByID", typeof(int));
                invoiceTable.Columns.Add("InvId", typeof(int));
                invoiceTable.Columns.Add("InvMarkup", typeof(decimal));
                invoiceTable.Columns.Add("InvPrefix", typeof(string));
                invoiceTable.Columns.Add("InvRef", typeof(string));
                invoiceTable.Columns.Add("AddBy", typeof(string));
                invoiceTable.Columns.Add("EditBy", typeof(string));
                invoiceTable.Columns.Add("InvTypeDesc", typeof(string));
                invoiceTable.Columns.Add("IsTemporary", typeof(bool));
                invoiceTable.Columns.Add("ShipmentID", typeof(int));
                
                // With a null inv the invoice table is sent with no rows. The detail loop below
                // still reads inv.InvId for each line.
                if (inv != null)
                {
                    // Rows.Add assigns values positionally, so this argument order must track the
                    // column order above.
                    invoiceTable.Rows.Add(inv.InvDate, inv.InvTypeID, inv.TypeNo, inv.IsActive, inv.Remarks, inv.AddDT, inv.InvAddByID, inv.EditDT,
                        inv.InvEditByID, inv.InvId, inv.InvMarkup, inv.InvPrefix, inv.InvRef, inv.AddBy, inv.EditBy, inv.InvTypeDesc, inv.IsTemporary,inv.ShipmentID);
                }

                DataTable detailTable = new DataTable();
                detailTable.Columns.Add("JobIncTypeID", typeof(int));
                detailTable.Columns.Add("InvNarration", typeof(string));
                detailTable.Columns.Add("InvMarkup", typeof(decimal));
                detailTable.Columns.Add("InvAmount", typeof(decimal));
                detailTable.Columns.Add("InvID", typeof(int));
                // The VAT columns are typed double while the other amounts are decimal. A column
                // name such as "VAT%" has no effect on the procedure because mapping is
                // positional.
                detailTable.Columns.Add("VAT%", typeof(double));
                detailTable.Columns.Add("VATAmount", typeof(double));
                detailTable.Columns.Add("InvAmtIncVAT", typeof(double));
                // A null idetails throws at Count() and ends as a fault. An empty list sends the
                // table with zero rows.
                if (idetails.Count() > 0)
                {


                    foreach (TBL_InvoiceDetail idetail in idetails)
                    {
                        // InvID comes from the parent inv, not from the detail entity, so every
                        // line is tied to whatever InvId the invoice being saved carries.
                        detailTable.Rows.Add(idetail.JobIncTypeID, idetail.InvNarration, idetail.InvMarkup, idetail.InvAmount, inv.InvId,
                            idetail.VAT_, idetail.VATAmount, idetail.InvAmtIncVAT);

                    }
                }

                // Always holds exactly one row describing the job to update alongside the invoice.
                DataTable jobTable = new DataTable();
                jobTable.Columns.Add("InvoiceTo", typeof(int));
                jobTable.Columns.Add("CarrierID", typeof(int));
                jobTable.Columns.Add("CarrierDesc", typeof(string));
                jobTable.Columns.Add("ArrivalDate", typeof(DateTime));
                jobTable.Columns.Add("DeliveryDate", typeof(DateTime));
                jobTable.Columns.Add("TransporterName", typeof(string));
                jobTable.Columns.Add("HasInactiveInvoice", typeof(bool));
                jobTable.Columns.Add("Invoiced", typeof(bool));
                jobTable.Columns.Add("JobId", typeof(int));
                if (jobTable != null)
                {
                    // jobTable is never null at this point, so one job row is always added and job
                    // must not be null.
                    jobTable.Rows.Add(job.InvoiceTo, job.CarrierID, job.CarrierDesc, job.ArrivalDate, job.DeliveryDate, job.TransporterName, job.HasInactiveInvoice, job.Invoiced, job.JobId);
                }
                // The connection string is read from configuration on each call. A missing entry
                // fails here before any table is sent.
                string connection = ConfigurationManager.ConnectionStrings["TELSATORConnectionString"].ConnectionString;
                // The using blocks dispose the command and connection on both the return paths and
                // the exception path.
                using (SqlConnection conn = new SqlConnection(connection))
                using (SqlCommand command = new SqlCommand("usp_SaveInvoice", conn))
                {
                    command.CommandType = CommandType.StoredProcedure;
                    // Structured marks each parameter as table-valued so the DataTable is streamed
                    // to the procedure as a set of rows.
                    command.Parameters.Add("@Invoice", SqlDbType.Structured).Value = invoiceTable;
                    command.Parameters.Add("@InvoiceDetails", SqlDbType.Structured).Value = detailTable;

                    command.Parameters.Add("@JobData", SqlDbType.Structured).Value = jobTable;
                    conn.Open();
                    // ExecuteScalar returns the first column of the first row. No row or a non-int
                    // value makes the cast throw, which becomes a fault.
                    int p = (int)command.ExecuteScalar();

                    // Only a result of exactly 1 counts as success. For example, 0 or 2 both
                    // return false.
                    if (p == 1)
                        return true;
                    else
                        return false;
                }

            }
            catch (Exception ex)
            {
                // Connection, parameter and procedure errors surface to the client through this
                // typed fault.
                throw new FaultException<MyFaultException>(new MyFaultException() { ErrorMessage = ex.Message, StackTraceMessage = ex.StackTrace });
            }
        }
        #endregion



    }
}
