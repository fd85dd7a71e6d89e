/*
 * Exercises the proforma invoice calls end to end through the shared Service fixture. Each test
 * signs in, makes a customer and jobs with the Books helpers, and saves proformas with Save, which
 * sends the audit-trail call and then the save call. It then reads the results back through the
 * add, edit, search, detail, audit, history and print calls. References come from
 * GetPRINVReference per prefix, and each test uses a unique prefix, so its expected numbers start
 * at 00001.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Xunit;

namespace NorroRel.Tests
{
    /// <summary>
    /// Every test class in the "service" collection shares one Service instance, so one host serves
    /// them all, and xUnit runs that collection's tests one at a time.
    /// </summary>
    [Collection("service")]
    public class ProformaTests
    {
        readonly Service svc;
        public ProformaTests(Service svc) { this.svc = svc; }

        static TBL_ProformaInvoiceDetail Line(short type, decimal markup, decimal amount)
        {
            // VAT is zero on every line, so InvAmtIncVAT equals InvAmount; markup and amount are
            // the only figures the tests vary.
            return new TBL_ProformaInvoiceDetail { JobIncTypeID = type, InvMarkup = markup, InvAmount = amount, VAT_ = 0, VATAmount = 0, InvAmtIncVAT = (double)amount };
        }

        /// <summary>A proforma for the job, saved as the client does: the audit trail call first.</summary>
        TBL_ProformaInvoice Save(string s, TBL_ProformaInvoice inv, int? invoiceTo, params TBL_ProformaInvoiceDetail[] lines)
        {
            // New sets InvId to the job id, so the job sent alongside carries that same id; its
            // InvoiceTo is what the audit reports as Invoice To.
            var j = new TBL_Job { JobId = inv.InvId, InvoiceTo = invoiceTo, ProformaInvoiced = true, HasInactiveInvoice = false };
            // The audit call runs first: the From values asserted later, such as a markup of
            // 4.000, are the ones stored before this save.
            Assert.True(svc.Call(s, c => c.SaveProformaInvoiceAuditTrial(inv, j, lines.ToList())));
            Assert.True(svc.Call(s, c => c.SaveProformaInvoice(inv, j, lines.ToList())));
            return inv;
        }

        TBL_ProformaInvoice New(string s, int job, string prefix)
        {
            // This is the next reference for the prefix, padded to five digits; for a prefix not
            // used before it is 00001, as the search asserts.
            string invRef = svc.Call(s, c => c.GetPRINVReference(prefix)).ToString("00000");
            return new TBL_ProformaInvoice { InvId = job, InvPrefix = prefix, InvRef = invRef, InvNumber = prefix + invRef, InvDate = DateTime.Today,
                InvTypeDesc = "Normal", IsActive = true, IsTemporary = false, AddBy = "admin", AddDT = DateTime.Now };
        }

        [Fact]
        public void MakeAProformaInvoiceEditItAndReadItBack()
        {
            string s = svc.SignIn();
            string name = Books.Unique("Pro cust "), number = Books.Unique("JOB-"), prefix = Books.Unique("P");
            int cust = Books.Account(svc, s, name);
            int job = Books.Job(svc, s, cust, number);
            // With no invoice-to on the job, the later edit that sets one is audited as a change
            // from NA.
            svc.Sql("UPDATE tbl_job SET invoiceto = NULL WHERE jobid = {0}", job);

            Assert.Equal(number, svc.Call(s, c => c.GetProformaInvoiceDataWhileAdd(job)).JobNumber);
            Save(s, New(s, job, prefix), null, Line(1, 10, 100), Line(3, 4, 40));

            Assert.True(svc.Call(s, c => c.GetProformaInvoiceDataWhileAdd(job)).ProformaInvoiced);
            DataTable found = Service.Table(svc.Call(s, c => c.GetProformaInvoiceSearchDetails(Books.Search(27, number, 25))));
            Assert.Equal(1, found.Rows.Count);
            Assert.Equal(prefix + "00001", found.Rows[0]["Inv_ref"]);
            // Final amount is the sum of the line amounts: 100 + 40 = 140.
            Assert.Equal(140.0, (double)found.Rows[0]["Final Amount"], 3);

            // The edit: an invoice-to and a shipment where there were none, a new markup on one line.
            TBL_ProformaInvoice inv = svc.Call(s, c => c.SelectProformaInvoice(job));
            Assert.Equal(prefix + "00001", inv.InvNumber);
            // Shipment 2 is reported as Export in the audit below.
            inv.ShipmentID = 2; inv.TypeNo = "P-7"; inv.EditBy = "admin"; inv.EditDT = DateTime.Now;
            // Only the type 3 line changes (markup 4 to 6, amount 40 to 42); the type 1 line is
            // resent unchanged, so it must leave no Edit entry.
            Save(s, inv, cust, Line(1, 10, 100), Line(3, 6, 42));

            var edited = svc.Call(s, c => c.GetProformaInvoiceDataWhileEdit(job));
            Assert.Equal((short)2, edited.ShipmentID);
            Assert.Equal(name, edited.InvoiceToName);
            var lines = svc.Call(s, c => c.GetProformaInvoiceDetails(job, 1, "Domestic"));
            Assert.Equal(6m, lines.Single(d => d.JobIncTypeID == 3).Markup);
            var audit = svc.Call(s, c => c.GetProformaInvoiceAuditTrail(prefix + "00001"));
            Assert.Contains(audit, a => a.Action == "Add" && a.FieldName == "Freight Charges Markup" && a.ChangeTo == "10.000");
            Assert.Contains(audit, a => a.FieldName == "Shipment" && a.ChangeFrom == "NA" && a.ChangeTo == "Export");
            Assert.Contains(audit, a => a.FieldName == "Invoice To" && a.ChangeFrom == "NA" && a.ChangeTo == name);
            Assert.Contains(audit, a => a.FieldName == "Handling Charges Markup" && a.ChangeFrom == "4.000" && a.ChangeTo == "6.000");
            Assert.DoesNotContain(audit, a => a.FieldName == "Freight Charges Markup" && a.Action == "Edit");
            // There are two history entries: the first save and the edit.
            Assert.Equal(2, svc.Call(s, c => c.GetProformaInvoiceHistoryAuditTrail(job)).Count);
            var print = svc.Call(s, c => c.GenerateProformaInvoicePrint(new List<int> { job }, 0));
            // Print lines come in line-type order, with the edited amount of 42 on the second
            // line.
            Assert.Equal(new short?[] { 1, 3 }, print.Select(p => p.JobIncTypeID).ToArray());
            Assert.Equal(42m, print[1].InvAmount);
        }

        [Fact]
        public void ReferencesCountPerPrefixAnEmptyLineListKeepsTheLinesAndNoChangeLeavesNoAudit()
        {
            string s = svc.SignIn();
            int cust = Books.Account(svc, s, Books.Unique("Pro cust "));
            string prefix = Books.Unique("Q");
            int a = Books.Job(svc, s, cust, Books.Unique("JOB-")), b = Books.Job(svc, s, cust, Books.Unique("JOB-"));
            Save(s, New(s, a, prefix), cust, Line(1, 1, 10));
            Save(s, New(s, b, prefix), cust, Line(1, 1, 10), Line(2, 2, 20));
            // Two proformas took 00001 and 00002 under this prefix, so the next is 3; the ordinary
            // invoice reference for the same prefix is still 1.
            Assert.Equal(3, svc.Call(s, c => c.GetPRINVReference(prefix)));
            Assert.Equal(1, svc.Call(s, c => c.GetInvReference(prefix)));

            TBL_ProformaInvoice inv = svc.Call(s, c => c.SelectProformaInvoice(b));
            inv.EditBy = "admin";
            // Saved with no lines and no field changed: the two stored lines must stay, and no
            // Edit audit entry may appear.
            Save(s, inv, cust);
            Assert.Equal(2, svc.Call(s, c => c.GetProformaInvoiceDetails(b, 1, "Domestic")).Count(d => d.Markup != null));
            Assert.DoesNotContain(svc.Call(s, c => c.GetProformaInvoiceAuditTrail(inv.InvNumber)), x => x.Action == "Edit");
        }

        [Fact]
        public void CheckInvoiceCreatedTellsAProformaTurnedIntoAnInvoice()
        {
            string s = svc.SignIn();
            int cust = Books.Account(svc, s, Books.Unique("Pro cust "));
            string prefix = Books.Unique("R");
            int a = Books.Job(svc, s, cust, Books.Unique("JOB-")), b = Books.Job(svc, s, cust, Books.Unique("JOB-"));
            Save(s, New(s, a, prefix), cust, Line(1, 1, 10));
            Save(s, New(s, b, prefix), cust, Line(1, 1, 10));
            TBL_ProformaInvoice inv = svc.Call(s, c => c.SelectProformaInvoice(b));
            // b is marked as turned into an invoice, while a stays a plain proforma.
            inv.IsInvoiceCreated = true; inv.EditBy = "admin";
            Save(s, inv, cust);

            Assert.False(svc.Call(s, c => c.CheckInvoiceCreated(a)));
            Assert.True(svc.Call(s, c => c.CheckInvoiceCreated(b)));
            // A job id with no proforma, such as -1, answers false.
            Assert.False(svc.Call(s, c => c.CheckInvoiceCreated(-1)));
            var created = Books.Search(27, null, 25);
            // Setting entry 26 of the filter built by Books.Search to "1" narrows the search so
            // that b is found and a is not.
            created[26] = "1";
            DataTable found = Service.Table(svc.Call(s, c => c.GetProformaInvoiceSearchDetails(created)));
            Assert.Contains(found.Rows.Cast<DataRow>(), r => (int)r["InvId"] == b);
            Assert.DoesNotContain(found.Rows.Cast<DataRow>(), r => (int)r["InvId"] == a);
        }
    }
}
