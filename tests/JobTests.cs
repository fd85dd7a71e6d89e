/*
 * Exercises the job operations of the service through a signed-in session. Each test creates its
 * own customer and job under a random prefix, then reads them back through the search, lookup,
 * print, audit and invoice operations and checks what comes back. NewCustomer and NewJob save
 * through the same calls a client makes and assert that each save succeeds, so a test stops at the
 * first save the service rejects. Random prefixes and document numbers keep rows from earlier runs
 * out of each search, which lets several checks expect exactly one match.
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
    /// <summary>
    /// xUnit runs the classes of the "service" collection one after another and hands each
    /// constructor the collection's shared Service, so the id and reference counters these tests
    /// read are not raced by another class of that collection.
    /// </summary>
    [Collection("service")]
    public class JobTests
    {
        readonly Service svc;
        public JobTests(Service svc) { this.svc = svc; }

        /// <summary>
        /// Appends the first 8 of the 32 hex digits of a new GUID, so "J" becomes something like
        /// "J3f2a9c1b", and each run gets prefixes and document numbers unlikely to clash with rows
        /// already stored.
        /// </summary>
        static string Unique(string prefix) { return prefix + Guid.NewGuid().ToString("N").Substring(0, 8); }

        /// <summary>
        /// Pairs the arguments in order as (document number, HAWB). Docs("A-1", "H1", "A-2", "H2")
        /// gives two pairs and no arguments give an empty list, while an odd count reads past the
        /// end of the array on its last pair and throws.
        /// </summary>
        static List<KeyValuePair<string, string>> Docs(params string[] numberHawb)
        {
            var docs = new List<KeyValuePair<string, string>>();
            for (int i = 0; i < numberHawb.Length; i += 2)
                docs.Add(new KeyValuePair<string, string>(numberHawb[i], numberHawb[i + 1]));
            return docs;
        }

        int NewCustomer(string s)
        {
            // The account id is fetched first and then stored as the account's GenInfoId, and that
            // id is what the tests pass around as the customer.
            int id = svc.Call(s, c => c.GetAccountId());
            var acc = new TBL_Account { GenInfoId = id, FirstName = Unique("Cust "), TypeId = 2, AreaId = 0, Inactive = false, AddBy = "admin", AddDt = DateTime.Now };
            Assert.True(svc.Call(s, c => c.SaveAccount(acc, new List<AccountContact>())));
            return id;
        }

        /// <summary>A new Air job of the customer under the prefix, numbered as the client numbers it.</summary>
        TBL_Job NewJob(string s, int customer, string prefix, List<KeyValuePair<string, string>> docs)
        {
            // The reference is fetched before the save. For a prefix with no jobs yet it is 1, as
            // the second test checks, so "Jab12cd34" gives job number "Jab12cd341".
            int jobRef = svc.Call(s, c => c.GetJobReference(prefix));
            // AddDt is set to nine o'clock today rather than to the current time, and the first
            // test compares it for equality with the Add_date and AddDt read back after the
            // search, the lookup and the edit.
            var job = new TBL_Job
            {
                JobId = svc.Call(s, c => c.GetJobId()), JobNumber = prefix + jobRef, JobRef = jobRef.ToString(),
                JobDate = DateTime.Today, JobTypeID = 1, GenInfoId = customer, InvoiceTo = customer, JobPKG = "3 PKG",
                Invoiced = false, HasInactiveInvoice = false, InActive = false, EditBy = "admin",
                AddBy = "admin", AddDt = DateTime.Today.AddHours(9)
            };
            // The second test shows that a first save with false still stores InvoiceTo; false
            // only keeps the stored value on later saves.
            Assert.True(svc.Call(s, c => c.SaveJob(job, false, docs)));
            return job;
        }


        static List<string> Search(string docNumber)
        {
            // The search takes 22 criteria. All of them are null except slot 4, which holds the
            // document number to look for.
            var obj = new List<string>(new string[22]);
            obj[4] = docNumber;
            return obj;
        }

        [Fact]
        public void CreateFindEditAndAuditAJobWithItsDocuments()
        {
            // Both document numbers share the random stem awb, so a search by the stem matches
            // both documents of this one job and must yield a single row.
            string s = svc.SignIn(), prefix = Unique("J"), awb = Unique("AWB");
            int customer = NewCustomer(s);
            TBL_Job job = NewJob(s, customer, prefix, Docs(awb + "-1", "H1", awb + "-2", "H2"));

            DataRow row = Assert.Single(Service.Table(svc.Call(s, c => c.GetJobSearchDetails(Search(awb)))).Rows.Cast<DataRow>());
            Assert.Equal(job.JobId, row["JobId"]);
            Assert.Equal(prefix + "1", row["Job_ref"]);
            // Number joins the job's document numbers with ", " in the order they were saved.
            Assert.Equal(awb + "-1, " + awb + "-2", row["Number"]);
            Assert.Equal(new object[] { "admin", job.AddDt }, new[] { row["Add_by"], row["Add_date"] });
            var byId = svc.Call(s, c => c.GetJobById(job.JobId));
            Assert.Equal(new object[] { "admin", job.AddDt }, new object[] { byId.AddBy, byId.AddDt });
            Assert.Equal(svc.Call(s, c => c.SelectAccount(customer)).FirstName, byId.Customer);
            Assert.Equal("Air", byId.JobTypeDesc);
            // The HAWBs are sorted before the comparison, so their order from the service does not
            // matter; the airway bill numbers on the next line are compared in the order they are
            // returned.
            Assert.Equal(new[] { "H1", "H2" }, svc.Call(s, c => c.GetJobDocDetail(job.JobId)).Select(d => d.HAWB).OrderBy(h => h));
            Assert.Equal(new[] { awb + "-1", awb + "-2" }, svc.Call(s, c => c.GetJobDocDetailList(job.JobId)).Select(d => d.AirwayBillNo));
            // Two print rows are expected for the customer, as many as the job has documents.
            Assert.Equal(2, svc.Call(s, c => c.GenerateDailyNoteJobByIdPrint(job.JobId, 1)).Count(p => p.Customer == byId.Customer));
            Assert.Contains(svc.Call(s, c => c.GetAllCustomerJobs()), j => j.JobId == job.JobId);
            Assert.Contains(svc.Call(s, c => c.SelectAllCustomerJobs(customer)), j => j.JobId == job.JobId);
            // SelectJobTypes is expected to list this job by its JobId as well.
            Assert.Contains(svc.Call(s, c => c.SelectJobTypes()), j => j.JobId == job.JobId);

            // The edit: the client reads the job, audits the change, then saves it with its documents.
            TBL_Job edit = svc.Call(s, c => c.SelectJob(job.JobId));
            edit.JobPKG = "5 PKG";
            edit.EditBy = "admin";
            edit.EditDt = DateTime.Now;
            // Only the first document survives the edit, with its HAWB changed to H1b, and the
            // same single pair goes to SaveJob, so the audit and the save describe one change.
            var details = new List<JobDetail> { new JobDetail { AirwayBillNo = awb + "-1", HAWBNo = "H1b", ContainerNo = "", ManifestNo = "" } };
            Assert.True(svc.Call(s, c => c.SaveJobAuditTrail(edit, false, details)));
            Assert.True(svc.Call(s, c => c.SaveJob(edit, false, Docs(awb + "-1", "H1b"))));

            TBL_Job saved = svc.Call(s, c => c.SelectJob(job.JobId));
            // The edit keeps the original AddBy and AddDt even though it sets EditBy and EditDt.
            Assert.Equal(new object[] { "5 PKG", "admin", job.AddDt }, new object[] { saved.JobPKG, saved.AddBy, saved.AddDt });
            // Saving with a shorter document list removes the second document.
            Assert.Equal(new[] { awb + "-1" }, svc.Call(s, c => c.GetJobDocs(job.JobId)));
            var audit = svc.Call(s, c => c.GetJobAuditTrail(job.JobNumber));
            // The audit is read by job number, not by id. Besides the package change, it records
            // the dropped second document as two fields and the first document's new HAWB.
            Assert.Equal(new[] { "Airway Bill No. 2", "HAWB No. 1", "HAWB No. 2", "No of Pkg" }, audit.Select(a => a.FieldName).OrderBy(f => f));
            Assert.Equal("H1b", audit.Single(a => a.FieldName == "HAWB No. 1").ChangeTo);
            // Ordered by RecordId, the history holds the old package count and then the new one.
            Assert.Equal(new[] { "3 PKG", "5 PKG" }, svc.Call(s, c => c.GetJobHistoryAuditTrail(job.JobId)).OrderBy(h => h.RecordId).Select(h => h.JobPKG));
        }

        [Fact]
        public void JobReferenceCountsOnPerPrefixAndInvoiceToChangesOnlyWhenSaid()
        {
            string s = svc.SignIn(), prefix = Unique("R");
            int customer = NewCustomer(s), other = NewCustomer(s);
            // A prefix with no jobs starts at reference 1 and moves on to 2 once one job under it
            // is saved.
            Assert.Equal(1, svc.Call(s, c => c.GetJobReference(prefix)));
            TBL_Job job = NewJob(s, customer, prefix, Docs());
            Assert.Equal(2, svc.Call(s, c => c.GetJobReference(prefix)));

            // The second argument of SaveJob decides whether InvoiceTo is written: with false the
            // stored customer stays, and with true the other account replaces it.
            job.InvoiceTo = other;
            Assert.True(svc.Call(s, c => c.SaveJob(job, false, Docs())));
            Assert.Equal(customer, svc.Call(s, c => c.SelectJob(job.JobId)).InvoiceTo);
            Assert.True(svc.Call(s, c => c.SaveJob(job, true, Docs())));
            Assert.Equal(other, svc.Call(s, c => c.SelectJob(job.JobId)).InvoiceTo);
        }

        [Fact]
        public void ADocumentNumberAlreadyOnAnotherJobIsFound()
        {
            string s = svc.SignIn(), number = Unique("MAWB");
            int customer = NewCustomer(s);
            Assert.Empty(svc.Call(s, c => c.GetDuplicateJobDocDetails(number)));
            TBL_Job job = NewJob(s, customer, Unique("D"), Docs(number, "H"));
            // The lookup ignores a leading space and letter case: " mawb…" still finds "MAWB…".
            // Job_ref carries the full job number rather than JobRef.
            var dup = Assert.Single(svc.Call(s, c => c.GetDuplicateJobDocDetails(" " + number.ToLower())));
            Assert.Equal(job.JobId, dup.JobId);
            Assert.Equal(job.JobNumber, dup.Job_ref);
        }

        [Fact]
        public void AJobIsInvoicedOrHasAReceiptOrPaymentOnlyWhenOneExists()
        {
            string s = svc.SignIn();
            int customer = NewCustomer(s);
            TBL_Job job = NewJob(s, customer, Unique("I"), Docs());
            // Before any invoice, receipt or payment exists, all three checks are false, the
            // invoice lookup gives null, and the receipt and payment lookups give empty lists.
            Assert.False(svc.Call(s, c => c.IsJobInvoiced(job.JobId)));
            Assert.False(svc.Call(s, c => c.CheckActiveInvoice(job.JobId)));
            Assert.False(svc.Call(s, c => c.IsReceiptCreatedForJob(job.JobId)));
            Assert.Null(svc.Call(s, c => c.GetInvoiceForJob(job.JobId)));
            Assert.Empty(svc.Call(s, c => c.GetReceiptForJob(job.JobId)));
            Assert.Empty(svc.Call(s, c => c.GetPaymentForJob(job.JobId)));

            // Through the invoice, receipt and payment operations: the invoice shares the job's id.
            string inv = Unique("I");
            var line = new TBL_InvoiceDetail { JobIncTypeID = 1, InvMarkup = 0, InvAmount = 100, VAT_ = 0, VATAmount = 0, InvAmtIncVAT = 100 };
            // The job passed with the invoice has Invoiced set to true and the customer as
            // InvoiceTo.
            Assert.True(svc.Call(s, c => c.SaveInvoice(new TBL_Invoice { InvId = job.JobId, InvPrefix = inv, InvRef = "1", InvNumber = inv + "1", InvDate = DateTime.Today, IsActive = true, IsTemporary = false, AddBy = "admin", AddDT = DateTime.Now },
                new TBL_Job { JobId = job.JobId, InvoiceTo = customer, Invoiced = true, HasInactiveInvoice = false }, new List<TBL_InvoiceDetail> { line })));
            // Receipt and payment ids are fetched just before their saves and set on the vouchers.
            // Each voucher carries one detail line on this job.
            int rv = svc.Call(s, c => c.GetReceiptId());
            Assert.True(svc.Call(s, c => c.SaveReceipt(new TBL_Receipt { RvId = rv, RVRef = "RV" + rv, RVDate = DateTime.Today, RByID = 1, GenInfoId_RvInvoiceTo = customer, Amount = 12.5m, IsCancelled = false, IsTransfer = false, AddBy = "admin", AddDT = DateTime.Now },
                new List<TBL_ReceiptDetail> { new TBL_ReceiptDetail { JobId = job.JobId, Amount = 12.5m, IsCancelled = false, IsInvoiced = true, AddBy = "admin", AddDt = DateTime.Now } })));
            int pv = svc.Call(s, c => c.GetPaymentMaxId());
            Assert.True(svc.Call(s, c => c.SavePayment(new TBL_Payment { PvId = pv, PVRef = "PV" + pv, PvRefPrefix = "PV", PvRefSuffix = pv.ToString(), PVDate = DateTime.Today, PaymentToTypeID = 6, GenInfoId_PayToAccount = customer, Amount = 7.25m, IsCancelled = false, Addby = "admin", AddDt = DateTime.Now },
                new List<TBL_PaymentDetail> { new TBL_PaymentDetail { JobId = job.JobId, JobIncTypeID = 0, Amount = 7.25m, ExpAmount = 7.25m, IsCancelled = false } }, new List<TBL_PaymentChqDetail>(), 5)));

            Assert.True(svc.Call(s, c => c.IsJobInvoiced(job.JobId)));
            Assert.True(svc.Call(s, c => c.CheckActiveInvoice(job.JobId)));
            Assert.True(svc.Call(s, c => c.IsReceiptCreatedForJob(job.JobId)));
            Assert.Equal(inv + "1", svc.Call(s, c => c.GetInvoiceForJob(job.JobId)).InvoiceRef);
            Assert.Equal(12.5m, Assert.Single(svc.Call(s, c => c.GetReceiptForJob(job.JobId))).Amount);
            Assert.Equal(7.25m, Assert.Single(svc.Call(s, c => c.GetPaymentForJob(job.JobId))).Amount);
            // Once invoiced, the job drops out of the customer's job list.
            Assert.DoesNotContain(svc.Call(s, c => c.SelectAllCustomerJobs(customer)), j => j.JobId == job.JobId);

            // An invoice put on hold leaves the job invoiced but not actively.
            Assert.True(svc.Call(s, c => c.SaveInvoicesOnHoldStatus(new List<int> { job.JobId }, new List<int>(), new List<int>())));
            Assert.False(svc.Call(s, c => c.CheckActiveInvoice(job.JobId)));
            // Once on hold, the job comes back into the customer's job list.
            Assert.Contains(svc.Call(s, c => c.SelectAllCustomerJobs(customer)), j => j.JobId == job.JobId);
        }
    }
}
