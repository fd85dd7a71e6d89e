/*
 * Tests the receipt calls: taking one payment against several invoiced or uninvoiced jobs, editing
 * and cancelling it, and reading back pending balances, searches, audit trail, history and print.
 * Each test builds a customer and a bank account with the Books helpers. It makes receipts with
 * New, which asks the service for the receipt id and for the next reference under a new prefix. It
 * saves them with Save, which sends the audit-trail call before the save call. Each asserted
 * pending balance is the invoice or expense amount less what the receipt lines settle.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Xunit;

namespace NorroRel.Tests
{
    [Collection("service")]
    public class ReceiptTests
    {
        readonly Service svc;
        public ReceiptTests(Service svc) { this.svc = svc; }

        static TBL_ReceiptDetail Line(int job, decimal amount, decimal discount = 0, decimal loss = 0, bool invoiced = true)
        {
            // Each line pays one job; discount and loss count toward settling it along with the
            // amount. The invoiced flag marks a line paying an invoiced job, as opposed to one
            // pending only by its expenses.
            return new TBL_ReceiptDetail { JobId = job, Amount = amount, Discount = discount, Loss = loss, IsCancelled = false, IsInvoiced = invoiced,
                AddBy = "admin", AddDt = DateTime.Now, EditBy = "admin", EditDt = DateTime.Now };
        }

        /// <summary>A new receipt from the customer into a bank account, numbered as the client numbers it.</summary>
        TBL_Receipt New(string s, int customer, int bank, decimal amount)
        {
            // The prefix is cut to five characters, and the suffix is the service's next reference
            // for it, padded to five digits. So the first receipt under a prefix is 00001, and the
            // reference after it is 2, as the first test asserts.
            string prefix = Books.Unique("V").Substring(0, 5);
            string suffix = svc.Call(s, c => c.GetRcptReference(prefix)).ToString("00000");
            return new TBL_Receipt { RvId = svc.Call(s, c => c.GetReceiptId()), RvRefPrefix = prefix, RvRefSuffix = suffix, RVRef = prefix + suffix,
                RVDate = DateTime.Today, RByID = 2, GenInfoId_RvInvoiceTo = customer, GenInfoId_RvAccount = bank, Amount = amount,
                ChequeNo = "654321", ChequeDate = DateTime.Today, Bank = Books.Unique("Bank "), IsCancelled = false, IsTransfer = false,
                AddBy = "admin", AddDT = DateTime.Now };
        }

        /// <summary>Saved as the client does: the audit trail call first.</summary>
        void Save(string s, TBL_Receipt r, params TBL_ReceiptDetail[] lines)
        {
            // The audit call precedes the save, so the From values it records are those stored
            // before this save.
            Assert.True(svc.Call(s, c => c.SaveReceiptAuditTrial(r, lines.ToList())));
            Assert.True(svc.Call(s, c => c.SaveReceipt(r, lines.ToList())));
        }

        [Fact]
        public void ReceiveOnePaymentForTwoInvoicesEditItAndReadItBack()
        {
            string s = svc.SignIn();
            string name = Books.Unique("Rcpt cust ");
            int cust = Books.Account(svc, s, name), bank = Books.Account(svc, s, Books.Unique("Bank acc "), 4);
            int a = Books.Job(svc, s, cust, Books.Unique("JOB-")), b = Books.Job(svc, s, cust, Books.Unique("JOB-"));
            Books.Invoice(svc, s, a, cust, Books.Unique("I"), Books.Line(1, 10, 100, 10));
            Books.Invoice(svc, s, b, cust, Books.Unique("I"), Books.Line(1, 5, 50, 0));
            Assert.Contains(svc.Call(s, c => c.GetAccountFromInvoice()), x => x.GenInfoId == cust && x.CustomerName == name);
            // Before any receipt, the two invoices are pending at 110 and 50.
            Assert.Equal(new decimal?[] { 110, 50 }, svc.Call(s, c => c.GetPendingInvoices(cust)).OrderBy(p => p.JobId).Select(p => p.Balance).ToArray());

            // 110 for a; 45 plus a discount of 3 and a loss of 2 settle b.
            TBL_Receipt r = New(s, cust, bank, 155);
            // 155 = 110 for a plus 45 for b. b's 50 is met by 45 + 3 discount + 2 loss, so nothing
            // stays pending and the customer drops out of GetAccountFromInvoice.
            Save(s, r, Line(a, 110), Line(b, 45, 3, 2));
            Assert.Empty(svc.Call(s, c => c.GetPendingInvoices(cust)));
            Assert.DoesNotContain(svc.Call(s, c => c.GetAccountFromInvoice()), x => x.GenInfoId == cust);
            Assert.True(svc.Call(s, c => c.IsReceiptCreatedForJob(b)));
            Assert.Equal(2, svc.Call(s, c => c.GetRcptReference(r.RvRefPrefix)));
            Assert.Contains(r.Bank, svc.Call(s, c => c.GetBOC()));
            var filter = Enumerable.Repeat("0", 23).ToList();
            for (int i = 0; i < 15; i++) filter[i] = null;
            filter[0] = r.RVRef;
            DataTable found = Service.Table(svc.Call(s, c => c.GetReceiptSearchDetails(filter)));
            // The search gives one row per receipt line, each carrying the receipt's total of 155.
            Assert.Equal(2, found.Rows.Count);
            Assert.All(found.Rows.Cast<DataRow>(), x => Assert.Equal(r.RVRef, x["RV_ref"]));
            Assert.Equal(155m, (decimal)found.Rows[0]["Total_amount"]);

            TBL_Receipt edit = svc.Call(s, c => c.SelectReceipt(r.RvId));
            Assert.Equal("654321", edit.ChequeNo);
            // RByID moves from 2 to 3, which the audit and the print report as a change from
            // Cheque to Bank Transfer.
            edit.ChequeNo = "111111"; edit.RByID = 3; edit.Amount = 150; edit.Remarks = "less for b"; edit.EditBy = "admin"; edit.EditDT = DateTime.Now;
            // b now gets 40 with no discount or loss, so 50 - 40 = 10 stays pending on it.
            Save(s, edit, Line(a, 110), Line(b, 40));

            Assert.Equal(new decimal?[] { 110, 40 }, svc.Call(s, c => c.GetReceiptDetail(r.RvId)).OrderBy(d => d.JobId).Select(d => d.Amount).ToArray());
            Assert.Equal(10m, Assert.Single(svc.Call(s, c => c.GetPendingInvoices(cust))).Balance);
            var audit = svc.Call(s, c => c.GetReceiptAuditTrail(r.RVRef));
            Assert.Contains(audit, x => x.FieldName == "Cheque No" && x.ChangeFrom == "654321" && x.ChangeTo == "111111");
            Assert.Contains(audit, x => x.FieldName == "Rec By" && x.ChangeFrom == "Cheque" && x.ChangeTo == "Bank Transfer");
            // There are two history entries: the first save and the edit.
            Assert.Equal(2, svc.Call(s, c => c.GetReceiptHistoryAuditTrail(r.RvId)).Count);
            // Print has one row per receipt line, each showing the edited receipt's header values.
            var print = svc.Call(s, c => c.GenerateReceiptPrint(r.RvId, 1));
            Assert.Equal(2, print.Count);
            Assert.All(print, p => { Assert.Equal(name, p.ReceivedFrom); Assert.Equal("111111", p.ChequeNo); Assert.Equal("Bank Transfer", p.RByDesc); });
        }

        [Fact]
        public void JobsNotInvoicedArePendingByTheirExpensesAndACancelledOrEmptyReceiptSettlesNothing()
        {
            string s = svc.SignIn();
            int cust = Books.Account(svc, s, Books.Unique("Rcpt cust ")), bank = Books.Account(svc, s, Books.Unique("Bank acc "), 4);
            int open = Books.Job(svc, s, cust, Books.Unique("JOB-")), billed = Books.Job(svc, s, cust, Books.Unique("JOB-"));
            // An expense of 70 on a job with no invoice makes that job pending by 70.
            svc.Sql("INSERT INTO tbl_jobexpense (jobid, jobinctypeid, expamount, inactive) VALUES ({0}, 1, 70, false)", open);
            Books.Invoice(svc, s, billed, cust, Books.Unique("I"), Books.Line(1, 0, 30, 0));
            Assert.Contains(svc.Call(s, c => c.GetAccountFromJob()), x => x.GenInfoId == cust);
            Assert.Contains(svc.Call(s, c => c.GetAccountFromJobNInvoice()), x => x.GenInfoId == cust);
            Assert.Equal(70m, Assert.Single(svc.Call(s, c => c.GetPendingJobs(cust))).Balance);
            // GetPendingJobsNInvoices lists both the uninvoiced job and the invoiced one.
            Assert.Equal(new[] { open, billed }, svc.Call(s, c => c.GetPendingJobsNInvoices(cust)).Select(p => p.JobId).OrderBy(x => x).ToArray());

            // A receipt saved with no lines and no one to receive from; the edit that names the
            // customer is audited from "NA".
            TBL_Receipt empty = New(s, cust, bank, 0);
            empty.GenInfoId_RvInvoiceTo = null;
            Save(s, empty);
            // A receipt saved without lines stores no detail rows.
            Assert.Empty(svc.Call(s, c => c.GetReceiptDetail(empty.RvId)));
            TBL_Receipt named = svc.Call(s, c => c.SelectReceipt(empty.RvId));
            named.GenInfoId_RvInvoiceTo = cust; named.EditBy = "admin";
            Save(s, named);
            Assert.Contains(svc.Call(s, c => c.GetReceiptAuditTrail(empty.RVRef)), x => x.FieldName == "Rec From" && x.ChangeFrom == "NA");
            // Neither the empty receipt nor its edit settled anything: both jobs are still
            // pending.
            Assert.Equal(2, svc.Call(s, c => c.GetPendingJobsNInvoices(cust)).Count);

            TBL_Receipt r = New(s, cust, bank, 70);
            Save(s, r, Line(open, 70, invoiced: false));
            // The 70 paid on the uninvoiced job clears it from GetPendingJobs.
            Assert.Empty(svc.Call(s, c => c.GetPendingJobs(cust)));
            TBL_Receipt cancel = svc.Call(s, c => c.SelectReceipt(r.RvId));
            cancel.IsCancelled = true; cancel.EditBy = "admin";
            // The cancellation is saved with the same line, yet the 70 is pending again and the
            // audit records a Cancelled field.
            Save(s, cancel, Line(open, 70, invoiced: false));
            Assert.Equal(70m, Assert.Single(svc.Call(s, c => c.GetPendingJobs(cust))).Balance);
            Assert.Contains(svc.Call(s, c => c.GetReceiptAuditTrail(r.RVRef)), x => x.FieldName == "Cancelled");
        }
    }
}
