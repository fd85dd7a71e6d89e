/*
 * Checks the report calls against a small, fixed set of 2001 documents that Books inserts straight
 * into the database, so every expected figure can be worked out by hand. Books takes new ids from
 * Service.NextId and a random tag from Tag for names and references, so each test can pick its own
 * rows out from others'. Report parameters go as lists of strings built by L. Each byte[] result
 * is read back with Service.Table into a DataTable whose rows and columns are then compared.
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
    [Collection("service")]
    public class ReportTests
    {
        readonly Service svc;
        public ReportTests(Service svc) { this.svc = svc; }



        /// <summary>
        /// Each parameter is turned into its string form with Convert.ToString, since the report
        /// calls take lists of strings.
        /// </summary>
        static List<string> L(params object[] items) { return items.Select(i => Convert.ToString(i)).ToList(); }

        /// <summary>
        /// A customer with two invoiced jobs in 2001 (Jan 10: 1000, markup 100; Feb 10: 500, markup 50),
        /// a receipt of 400 on the first job (Mar 10) into a bank account (opening balance 1000 on
        /// 2000-12-31), an expense of 300 on the first job paid by cheque from that bank (Feb 10) and a
        /// payment cheque of 150 from it (Mar 20). Returns the customer's and the bank account's ids.
        /// </summary>
        int[] Books(string tag)
        {
            // acc is taken as cust + 1, which is free because NextId gave one past the highest id
            // and cust is inserted first.
            int cust = Service.NextId("tbl_account", "geninfoid"), acc = cust + 1, bank = Service.NextId("tbl_bank", "bankid");
            int job = Service.NextId("tbl_job", "jobid"), rv = Service.NextId("tbl_receipt", "rvid"), pv = Service.NextId("tbl_payment", "pvid");
            var d = new Func<int, int, DateTime>((m, day) => new DateTime(2001, m, day));
            svc.Sql("INSERT INTO dbo.tbl_account (geninfoid, firstname, address, typeid, followupby) VALUES ({0}, {1}, 'Manama', 2, 'Sam')", cust, "Cust " + tag);
            svc.Sql("INSERT INTO dbo.tbl_accountcontactnmbr (geninfoid, contactnmbr, conatcttype) VALUES ({0}, '1711', 'P'), ({0}, '3900', 'M')", cust);
            svc.Sql("INSERT INTO dbo.tbl_bank (bankid, bankname) VALUES ({0}, {1})", bank, "Bank " + tag);
            // The bank account's opening balance of 1000 is dated the last day of 2000, before
            // every document below.
            svc.Sql("INSERT INTO dbo.tbl_account (geninfoid, firstname, typeid, bankid, openingbalamount, openingbaldt) VALUES ({0}, {1}, 4, {2}, 1000, {3})",
                acc, "Acct " + tag, bank, new DateTime(2000, 12, 31));
            // Two jobs are each invoiced on the 10th of month i + 1. i = 0 gives Jan 10, amount
            // 1000 and markup 100; i = 1 gives Feb 10, amount 500 and markup 50. Each invoice id
            // equals its job id.
            for (int i = 0; i < 2; i++)
            {
                svc.Sql("INSERT INTO dbo.tbl_job (jobid, jobnumber, jobdate, geninfoid, invoiced) VALUES ({0}, {1}, {2}, {3}, true)", job + i, "J" + tag + i, d(i + 1, 10), cust);
                svc.Sql("INSERT INTO dbo.tbl_invoice (invid, invdate, invprefix, invref, isactive, istemporary) VALUES ({0}, {1}, 'INV', {2}, true, false)", job + i, d(i + 1, 10), tag + i);
                svc.Sql("INSERT INTO dbo.tbl_invoicedetail (invid, jobinctypeid, invamount, invmarkup) VALUES ({0}, 1, {1}, {2})", job + i, 1000m / (i + 1), 100m / (i + 1));
            }
            svc.Sql("INSERT INTO dbo.tbl_receipt (rvid, rvref, rvdate, geninfoid_rvinvoiceto, geninfoid_rvaccount, amount, iscancelled) VALUES ({0}, {1}, {2}, {3}, {4}, 400, false)",
                rv, "RV" + tag, d(3, 10), cust, acc);
            svc.Sql("INSERT INTO dbo.tbl_receiptdetail (rvid, jobid, amount, iscancelled) VALUES ({0}, {1}, 400, false)", rv, job);
            // The expense is on the first job and paid by cheque from account acc, which is where
            // the bank statement's debit of 300 comes from.
            svc.Sql("INSERT INTO dbo.tbl_jobexpense (jobid, jexpdate, geninfoid_accountname, expamount, chequeno, chequedate, jobinctypeid, inactive) VALUES ({0}, {1}, {2}, 300, {3}, {1}, 1, false)",
                job, d(2, 10), acc, "E" + tag);
            svc.Sql("INSERT INTO dbo.tbl_payment (pvid, pvref, pvdate, geninfoid_paymodeaccount, amount, iscancelled) VALUES ({0}, {1}, {2}, {3}, 150, false)", pv, "PV" + tag, d(3, 20), acc);
            svc.Sql("INSERT INTO dbo.tbl_paymentchqdetail (pvid, chequeno, chequedate, amount, ischqcancelled, isactive) VALUES ({0}, {1}, {2}, 150, false, true)", pv, tag, d(3, 20));
            return new[] { cust, acc };
        }

        /// <summary>
        /// Six hex characters of a new GUID go into names and references, so each test's rows can
        /// be told apart.
        /// </summary>
        static string Tag() { return Guid.NewGuid().ToString("N").Substring(0, 6); }

        [Fact]
        public void ReportsGiveTheBalancesAndTotalsOfTheCustomersDocuments()
        {
            string tag = Tag(), s = svc.SignIn();
            int[] ids = Books(tag);
            int cust = ids[0], acc = ids[1];

            // IsDateChecked is 1 and the range is February, which holds the expense of Feb 10; the
            // customer's id goes last.
            DataRow e = Service.Table(svc.Call(s, c => c.GenerateExpenseReport(L("", 1, "2001-02-01", "2001-02-28", 0, 0, 0, 0, 0, cust)))).Rows.Cast<DataRow>().Single();
            Assert.Equal(300m, e["Amount"]);
            Assert.Equal("E" + tag, e["Cheque_no"]);

            // Only the January invoice falls in January: job 0, markup 100, amount 1000.
            DataRow m = Service.Table(svc.Call(s, c => c.GenerateMarkupReport(L("2001-01-01", "2001-01-31", cust)))).Rows.Cast<DataRow>().Single();
            Assert.Equal(new object[] { "J" + tag + "0", 100m, 1000m }, new[] { m["Job_ref"], m["Markup"], m["Inv_amount"] });

            // Bank: earlier credit 1000 (opening), earlier debit 300 (expense); then +400, -150.
            var bank = Service.Table(svc.Call(s, c => c.GenerateBankStmtReport(L("2001-03-01", "2001-12-31", 0, acc)))).Rows.Cast<DataRow>().ToList();
            // From March, the balance starts at 1000 - 300 = 700. The receipt takes it to 1100 and
            // the payment cheque to 950. PreDebit and PreCredit are the same on every row.
            Assert.Equal(new object[] { 400m, 0m, 1100m, 0m, 150m, 950m },
                bank.SelectMany(r => new[] { r["Credit"], r["Debit"], r["Balance"] }).ToArray());
            // The second row is the payment, whose cheque number is the tag.
            Assert.Equal(tag, bank[1]["ChequeNo"]);
            Assert.All(bank, r => Assert.Equal(new object[] { 300m, 1000m }, new[] { r["PreDebit"], r["PreCredit"] }));

            // As of Dec 31 both invoices are due: 1000 + 500 = 1500, less the 400 received, leaves
            // 1100.
            DataRow full = Service.Table(svc.Call(s, c => c.GenerateOutStandingSReport(L(cust, 2, "2001-12-31"), false))).Rows.Cast<DataRow>().Single();
            Assert.Equal(new object[] { "Cust " + tag, 1500m, 400m, 1100m }, new[] { full["Customer"], full["Inv_amount"], full["Received"], full["Balance"] });
            // The summarized form leaves out just the six columns that GenerateOutStandingSReport names.
            DataTable sum = Service.Table(svc.Call(s, c => c.GenerateOutStandingSReport(L(cust, 2, "2001-12-31"), true)));
            Assert.Equal(new[] { "GenInfoId", "Customer", "Inv_amount", "Received" }, sum.Columns.Cast<DataColumn>().Select(col => col.ColumnName));
            Assert.Equal(new object[] { cust, "Cust " + tag, 1500m, 400m }, sum.Rows.Cast<DataRow>().Single().ItemArray);

            var det = Service.Table(svc.Call(s, c => c.GenerateOutStandingDReport(L(cust, 2, "2001-01-01", "2001-12-31", 0, 0, 0)))).Rows.Cast<DataRow>().ToList();
            // There is one row per invoice. The Jan invoice has 1000 - 400 = 600, with nothing
            // brought forward. The Feb invoice has 500, with 600 brought forward, giving a running
            // total of 1100.
            Assert.Equal(new object[] { 600m, 0m, 600m, 500m, 600m, 1100m },
                det.SelectMany(r => new[] { r["Balance"], r["BBF"], r["RunningTotal"] }).ToArray());

            // Statement from Feb: brought forward the Jan invoice (1000); then +500, -400.
            var soa = Service.Table(svc.Call(s, c => c.GenerateSOAReport(L(cust, 2, "2001-02-01", "2001-12-31", 0)))).Rows.Cast<DataRow>().ToList();
            // The balance is 1000 + 500 = 1500 after the Feb invoice, then 1500 - 400 = 1100 after
            // the receipt.
            Assert.Equal(new object[] { "Invoice", 500m, 0m, 1500m, "Receipt", 0m, 400m, 1100m },
                soa.SelectMany(r => new[] { r["Doc_type"], r["Debit"], r["Credit"], r["Balance"] }).ToArray());
            Assert.All(soa, r => Assert.Equal(1000m, r["PreDebit"]));

            // The customer lists agree with the reports: 1100 summarized, and 600 and 500 per
            // invoice.
            Assert.Equal(1100m, svc.Call(s, c => c.GetOutStandingSummarizedCustomer("2001-12-31")).Single(r => r.GenInfoId == cust).Balance);
            Assert.Equal(new decimal?[] { 600m, 500m },
                svc.Call(s, c => c.GetOutStandingDetailedCustomer("2001-01-01", "2001-12-31")).Where(r => r.GenInfoId == cust).Select(r => r.Balance));
        }

        [Fact]
        public void DatesAndFlagsLeaveDocumentsOutAndAnEmptyRangeGivesAnEmptyTable()
        {
            string tag = Tag(), s = svc.SignIn();
            int[] ids = Books(tag);
            int cust = ids[0], acc = ids[1];
            Func<List<string>, int> expenses = p => Service.Table(svc.Call(s, c => c.GenerateExpenseReport(p))).Rows.Count;
            // The expense dates apply only when IsDateChecked is 1.
            Assert.Equal(0, expenses(L("", 1, "2001-03-01", "2001-03-31", 0, 0, 0, 0, 0, cust)));
            Assert.Equal(1, expenses(L("", 0, "2001-03-01", "2001-03-31", 0, 0, 0, 0, 0, cust)));

            // February holds only the second job's invoice.
            Assert.Equal("J" + tag + "1", Service.Table(svc.Call(s, c => c.GenerateMarkupReport(L("2001-02-01", "2001-02-28", cust)))).Rows.Cast<DataRow>().Single()["Job_ref"]);
            // As on Jan 31 only the first invoice is due; before it nothing is.
            Assert.Equal(1000m, Service.Table(svc.Call(s, c => c.GenerateOutStandingSReport(L(cust, 2, "2001-01-31"), false))).Rows[0]["Balance"]);
            Assert.Equal(0, Service.Table(svc.Call(s, c => c.GenerateOutStandingSReport(L(cust, 2, "2000-12-31"), false))).Rows.Count);
            // IsARange 1 takes invoices from PeriodFrom; 0 takes every invoice up to PeriodTo.
            Func<int, int> detailed = range => Service.Table(svc.Call(s, c => c.GenerateOutStandingDReport(L(cust, 2, "2001-02-01", "2001-12-31", 0, 0, range)))).Rows.Count;
            // Here that is 1 row (Feb 10 only) against 2.
            Assert.Equal(1, detailed(1));
            Assert.Equal(2, detailed(0));

            DataTable soa = Service.Table(svc.Call(s, c => c.GenerateSOAReport(L(cust, 2, "1999-01-01", "1999-12-31", 0))));
            Assert.Equal(0, soa.Rows.Count);
            // An empty result still comes back as a table with its columns, Balance among them.
            Assert.Contains("Balance", soa.Columns.Cast<DataColumn>().Select(col => col.ColumnName));
            Assert.Equal(0, Service.Table(svc.Call(s, c => c.GenerateBankStmtReport(L("1999-01-01", "1999-12-31", 0, acc)))).Rows.Count);

            // An opening balance counts once, brought forward or as a row of its own: a statement
            // that starts on its date ends as one that starts after it (bank 1000, customer 250).
            svc.Sql("UPDATE dbo.tbl_account SET openingbalamount = 250, openingbaldt = {0} WHERE geninfoid = {1}", new DateTime(2000, 12, 31), cust);
            string[] starts = { "2000-12-31", "2001-01-01" };
            Assert.Equal(new object[] { 950m, 950m }, starts.Select(from =>
                Service.Table(svc.Call(s, c => c.GenerateBankStmtReport(L(from, "2001-12-31", 0, acc)))).Rows.Cast<DataRow>().Last()["Balance"]));
            Assert.Equal(new object[] { 1350m, 1350m }, starts.Select(from =>
                Service.Table(svc.Call(s, c => c.GenerateSOAReport(L(cust, 2, from, "2001-12-31", 0)))).Rows.Cast<DataRow>().Last()["Balance"]));
        }
    }
}
