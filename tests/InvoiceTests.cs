/*
 * Tests invoices: adding and editing them with their audit trail, moving one to another job,
 * printing, the on-hold, temporary and permanent status changes, and the income accounts per
 * service type. Books builds what invoices rest on: customer accounts and jobs inserted with SQL
 * under ids the service hands out, invoice lines with their VAT worked out, and saved invoices.
 * Each save calls the audit trail first and SaveInvoice second. An invoice is keyed by its job id,
 * so the tests read invoices back by job.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using Xunit;

namespace NorroRel.Tests
{
    /// <summary>Rows of other groups that invoices, proformas and receipts rest on.</summary>
    static class Books
    {
        /// <summary>
        /// The head plus eight upper-case hex digits from a new GUID.
        /// </summary>
        public static string Unique(string head) { return head + Guid.NewGuid().ToString("N").Substring(0, 8).ToUpper(); }

        /// <summary>
        /// Unlike ExpenseTests.Account, this takes the id from GetAccountId and stores the name as
        /// given. The default type 2 is a customer.
        /// </summary>
        public static int Account(Service svc, string session, string name, int type = 2)
        {
            int id = svc.Call(session, c => c.GetAccountId());
            svc.Sql("INSERT INTO tbl_account (geninfoid, firstname, typeid, inactive) VALUES ({0}, {1}, {2}, false)", id, name, type);
            return id;
        }

        /// <summary>An Air job (ServiceID 1) of the customer, located Domestic.</summary>
        public static int Job(Service svc, string session, int customer, string number)
        {
            // The id comes from GetJobId, and the customer is both the job's owner and its Invoice
            // To.
            int id = svc.Call(session, c => c.GetJobId());
            svc.Sql("INSERT INTO tbl_job (jobid, jobnumber, jobdate, jobtypeid, geninfoid, invoiceto, joblocation, inactive) VALUES ({0}, {1}, {2}, 1, {3}, {3}, 'Domestic', false)",
                id, number, DateTime.Today, customer);
            return id;
        }

        /// <summary>
        /// VAT is worked out from the amount alone. An amount of 50 at 10 gives VATAmount 5 and
        /// InvAmtIncVAT 55; the markup plays no part.
        /// </summary>
        public static TBL_InvoiceDetail Line(short type, decimal markup, decimal amount, double vat)
        {
            return new TBL_InvoiceDetail { JobIncTypeID = type, InvMarkup = markup, InvAmount = amount, VAT_ = vat,
                VATAmount = (double)amount * vat / 100, InvAmtIncVAT = (double)amount * (1 + vat / 100) };
        }

        /// <summary>A new invoice for the job, saved as the client does: the audit trail call first.</summary>
        public static TBL_Invoice Invoice(Service svc, string session, int job, int customer, string prefix, params TBL_InvoiceDetail[] lines)
        {
            // The next reference under the prefix, padded to five digits: 1 becomes "00001", and
            // the invoice number becomes the prefix followed by "00001".
            string invRef = svc.Call(session, c => c.GetInvReference(prefix)).ToString("00000");
            // InvId is the job id, which is why invoices are selected by job.
            var inv = new TBL_Invoice { InvId = job, InvPrefix = prefix, InvRef = invRef, InvNumber = prefix + invRef, InvDate = DateTime.Today,
                InvTypeDesc = "Normal", IsActive = true, IsTemporary = false, AddBy = "admin", AddDT = DateTime.Now };
            // The job record marks the job as invoiced to the customer.
            var j = new TBL_Job { JobId = job, InvoiceTo = customer, Invoiced = true, HasInactiveInvoice = false };
            Assert.True(svc.Call(session, c => c.SaveInvoiceAuditTrial(inv, j, lines.ToList())));
            Assert.True(svc.Call(session, c => c.SaveInvoice(inv, j, lines.ToList())));
            return inv;
        }


        /// <summary>An invoice or proforma search filter: no dates, job ref, the rest "any".</summary>
        public static List<string> Search(int count, string jobRef, int jobLocation)
        {
            // Starts with count entries of "0", then blanks the first eight, indices 8, 10 and 11
            // and the job-location index, and puts the job ref at index 9. Search(28, number, 27)
            // gives a 28-entry filter with index 27 null.
            var obj = Enumerable.Repeat("0", count).ToList();
            for (int i = 0; i < 8; i++) obj[i] = null;
            obj[8] = obj[10] = obj[11] = obj[jobLocation] = null;
            obj[9] = jobRef;
            return obj;
        }
    }

    [Collection("service")]
    public class InvoiceTests
    {
        readonly Service svc;
        public InvoiceTests(Service svc) { this.svc = svc; }

        [Fact]
        public void InvoiceAJobEditItAndReadItBack()
        {
            string s = svc.SignIn();
            string name = Books.Unique("Inv cust "), number = Books.Unique("JOB-"), prefix = Books.Unique("I");
            int cust = Books.Account(svc, s, name);
            int job = Books.Job(svc, s, cust, number);
            // One cheque expense on the job, for the cheque print at the end.
            svc.Sql("INSERT INTO tbl_jobexpense (jobid, jobinctypeid, expamount, chequeno, chequedate, inactive) VALUES ({0}, 1, 90, '123456', {1}, false)", job, DateTime.Today);

            // Before any invoice exists, the add view already carries the job number.
            Assert.Equal(number, svc.Call(s, c => c.GetInvoiceDataWhileAdd(job)).JobNumber);
            // A fresh prefix starts at 1, and saving an invoice moves it to 2.
            Assert.Equal(1, svc.Call(s, c => c.GetInvReference(prefix)));
            Books.Invoice(svc, s, job, cust, prefix, Books.Line(1, 10, 100, 0), Books.Line(2, 5, 50, 10));

            Assert.True(svc.Call(s, c => c.IsJobInvoiced(job)));
            Assert.Equal(2, svc.Call(s, c => c.GetInvReference(prefix)));
            DataTable found = Service.Table(svc.Call(s, c => c.GetInvoiceSearchDetails(Books.Search(28, number, 27))));
            Assert.Equal(1, found.Rows.Count);
            Assert.Equal(prefix + "00001", found.Rows[0]["Inv_ref"]);
            // Final Amount 155 is the sum of the lines' amounts with VAT: 100 at 0% plus 50 at 10%
            // (55).
            Assert.Equal(155.0, (double)found.Rows[0]["Final Amount"], 3);

            // The edit: a shipment where there was none, an Invoice To where the job had none, a new
            // type number, a new markup on one line.
            svc.Sql("UPDATE tbl_job SET invoiceto = NULL WHERE jobid = {0}", job);
            TBL_Invoice inv = svc.Call(s, c => c.SelectInvoice(job));
            Assert.Equal(prefix + "00001", inv.InvNumber);
            inv.ShipmentID = 1; inv.TypeNo = "T-9"; inv.EditBy = "admin"; inv.EditDT = DateTime.Now;
            // The details list also holds income types that are not on the invoice, which have no
            // InvDetailId. Those are dropped, and the saved lines are rebuilt with the type 1
            // line's markup raised to 20.
            var lines = svc.Call(s, c => c.GetInvoiceDetails(job, 1, "Domestic")).Where(d => d.InvDetailId != null)
                .Select(d => new TBL_InvoiceDetail { InvDetailId = d.InvDetailId.Value, JobIncTypeID = d.JobIncTypeID, InvMarkup = d.JobIncTypeID == 1 ? 20m : d.Markup,
                    InvAmount = d.InvAmount, VAT_ = d.VATPercent, VATAmount = d.VATAmount, InvAmtIncVAT = d.InvAmtIncVAT }).ToList();
            Assert.Equal(2, lines.Count);
            var j = new TBL_Job { JobId = job, InvoiceTo = cust, Invoiced = true, HasInactiveInvoice = false };
            // The audit and then the save run again, on the same job.
            Assert.True(svc.Call(s, c => c.SaveInvoiceAuditTrial(inv, j, lines)));
            Assert.True(svc.Call(s, c => c.SaveInvoice(inv, j, lines)));

            var edited = svc.Call(s, c => c.GetInvoiceDataWhileEdit(job));
            Assert.Equal((short)1, edited.ShipmentID);
            Assert.Equal("T-9", edited.TypeNo);
            Assert.Equal(20m, svc.Call(s, c => c.GetInvoiceDetails(job, 1, "Domestic")).Single(d => d.JobIncTypeID == 1).Markup);
            var audit = svc.Call(s, c => c.GetInvoiceAuditTrail(prefix + "00001"));
            // Both actions share one trail. The Add entries come from the first save, such as the
            // type 2 markup of 5 recorded as "Customs Clearance Markup" "5.000"; the Edit entries
            // follow.
            Assert.Contains(audit, a => a.Action == "Add" && a.FieldName == "Customs Clearance Markup" && a.ChangeTo == "5.000");
            // ShipmentID 1 is recorded by its name.
            Assert.Contains(audit, a => a.Action == "Edit" && a.FieldName == "Shipment" && a.ChangeFrom == "NA" && a.ChangeTo == "Import");
            Assert.Contains(audit, a => a.Action == "Edit" && a.FieldName == "Freight Charges Markup" && a.ChangeTo == "20.000");
            Assert.Contains(audit, a => a.Action == "Edit" && a.FieldName == "Invoice To" && a.ChangeFrom == "NA" && a.ChangeTo == name);

            // The invoice put on another job: the audit names the job it was on and the new one.
            string other = Books.Unique("JOB-");
            // A second job of the same customer, with its number set on the TBL_Job that is
            // passed.
            var moved = new TBL_Job { JobId = Books.Job(svc, s, cust, other), JobNumber = other, InvoiceTo = cust, Invoiced = true, HasInactiveInvoice = false };
            // Only the audit runs here and nothing is saved, so the invoice stays on the first
            // job.
            Assert.True(svc.Call(s, c => c.SaveInvoiceAuditTrial(inv, moved, lines)));
            // The trail records the job number moving from the old job to the new one.
            Assert.Contains(svc.Call(s, c => c.GetInvoiceAuditTrail(prefix + "00001")), a => a.FieldName == "Job Number" && a.ChangeFrom == number && a.ChangeTo == other);
            // The first job has two history rows, one for each save.
            Assert.Equal(2, svc.Call(s, c => c.GetInvoiceHistoryAuditTrail(job)).Count);
            // Print lines come back one per invoice line in type order. Each names the Invoice To
            // customer that the edit restored.
            var print = svc.Call(s, c => c.GenerateInvoicePrint(new List<int> { job }, 1));
            Assert.Equal(new short?[] { 1, 2 }, print.Select(p => p.JobIncTypeID).ToArray());
            Assert.All(print, p => Assert.Equal(name, p.InvoiceToName));
            // The SQL-inserted cheque expense is the job's single cheque line.
            Assert.Equal("123456", Assert.Single(svc.Call(s, c => c.GetInvoiceChqPrint(new List<int> { job }))).ChequeNo);
        }

        [Fact]
        public void OnHoldTemporaryAndPermanentMoveInvoicesAndTheJobFollows()
        {
            string s = svc.SignIn();
            int cust = Books.Account(svc, s, Books.Unique("Hold cust "));
            string prefix = Books.Unique("H");
            // Two jobs with one invoice each under the same prefix, so refs 1 and 2 are used and 3
            // is next.
            int a = Books.Job(svc, s, cust, Books.Unique("JOB-")), b = Books.Job(svc, s, cust, Books.Unique("JOB-"));
            Books.Invoice(svc, s, a, cust, prefix, Books.Line(1, 1, 10, 0));
            Books.Invoice(svc, s, b, cust, prefix, Books.Line(1, 1, 10, 0));
            Assert.Equal(3, svc.Call(s, c => c.GetInvReference(prefix)));

            // The lists are on hold, temporary and permanent. Putting a on hold deactivates it and
            // flags its job, and b becomes temporary.
            Assert.True(svc.Call(s, c => c.SaveInvoicesOnHoldStatus(new List<int> { a }, new List<int> { b }, new List<int>())));
            Assert.False(svc.Call(s, c => c.SelectInvoice(a)).IsActive);
            Assert.True(svc.Call(s, c => c.GetInvoiceDataWhileAdd(a)).HasInactiveInvoice);
            Assert.True(svc.Call(s, c => c.SelectInvoice(b)).IsTemporary);

            // On hold toggles back; permanent runs last, so an id in both lists ends not temporary.
            Assert.True(svc.Call(s, c => c.SaveInvoicesOnHoldStatus(new List<int> { a }, new List<int> { b }, new List<int> { b })));
            Assert.True(svc.Call(s, c => c.SelectInvoice(a)).IsActive);
            Assert.False(svc.Call(s, c => c.GetInvoiceDataWhileAdd(a)).HasInactiveInvoice);
            Assert.False(svc.Call(s, c => c.SelectInvoice(b)).IsTemporary);
        }

        [Fact]
        public void JobIncomeAccountsFollowTheServiceTypeAndNoneForAnUnknownType()
        {
            string s = svc.SignIn();
            // ServiceID 1 is Air, and the list of income accounts differs by service type.
            var air = svc.Call(s, c => c.GetJobIncomeAccounts(1));
            var expo = svc.Call(s, c => c.GetJobIncomeAccounts(3));
            Assert.Contains(air, a => a.JobIncTypeDesc == "Delivery Charges");
            Assert.DoesNotContain(expo, a => a.JobIncTypeDesc == "Delivery Charges");
            Assert.Contains(expo, a => a.JobIncTypeDesc == "Documentation");
            // Neither list holds the entry with id 0.
            Assert.DoesNotContain(air.Concat(expo), a => a.JobIncTypeId == 0);
            // An unknown service type gives null, not an empty list.
            Assert.Null(svc.Call(s, c => c.GetJobIncomeAccounts(99)));
        }
    }
}
