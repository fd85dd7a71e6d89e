/*
 * Tests payment vouchers end to end. Accounts, jobs and expenses are set up through the expense
 * test helpers, and each voucher is built by Voucher with the next payment id. Voucher, Line and
 * Cheque build the header, the expense lines and the cheque rows that SavePayment takes together
 * with a final numeric argument. After each save the tests check what is owed, paid, printed,
 * searched and audited. The first test pays a creditor by cheque, then edits and prints the
 * payment. The second covers paying a debtor back, an office expense moved from cheque to cash, a
 * cancellation, and two creditors on one job and income type.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Xunit;

namespace NorroRel.Tests
{
    [Collection("service")]
    public class PaymentTests
    {
        readonly Service svc;
        public PaymentTests(Service svc) { this.svc = svc; }

        /// <summary>A new voucher (id from GetPaymentMaxId) to the account, paid from the pay-mode account.</summary>
        internal static TBL_Payment Voucher(Service svc, string session, int payMode, int payTo, short payToType, decimal amount)
        {
            // The id from GetPaymentMaxId is also the suffix of the reference, so voucher 57 gets
            // PVRef "PV57" and PvRefSuffix "57".
            int pv = svc.Call(session, c => c.GetPaymentMaxId());
            return new TBL_Payment
            {
                PvId = pv, PVRef = "PV" + pv, PvRefPrefix = "PV", PvRefSuffix = pv.ToString(), PVDate = new DateTime(2024, 6, 1),
                PaymentToTypeID = payToType, GenInfoId_PayModeAccount = payMode, GenInfoId_PayToAccount = payTo, Amount = amount,
                IsCancelled = false, Addby = "admin", AddDt = DateTime.Now
            };
        }

        static TBL_PaymentDetail Line(int job, short incType, decimal amount)
        {
            // ExpAmount mirrors Amount on every line built here.
            return new TBL_PaymentDetail { JobId = job, JobIncTypeID = incType, Amount = amount, ExpAmount = amount, IsCancelled = false };
        }

        internal static TBL_PaymentChqDetail Cheque(string number, decimal amount)
        {
            // Cheques are built neither active nor cancelled, with a fixed cheque date.
            return new TBL_PaymentChqDetail { ChequeNo = number, ChequeDate = new DateTime(2024, 6, 2), Amount = amount, IsChqCancelled = false, IsActive = false };
        }

        static List<T> L<T>(params T[] items) { return items.ToList(); }

        [Fact]
        public void PayACreditorsExpensesOnTwoJobsByChequeThenFindEditAndPrintThePayment()
        {
            string s = svc.SignIn();
            int cust = ExpenseTests.Account(svc, 2, "Pay customer"), creditor = ExpenseTests.Account(svc, 1, "Pay creditor");
            int bank = ExpenseTests.Account(svc, 4, "Pay bank"), job1 = ExpenseTests.Job(svc, cust), job2 = ExpenseTests.Job(svc, cust);
            // Two expenses on two jobs are booked for the creditor, 40 and 60, and
            // GetCreditorDetail must list both as owed before the payment.
            ExpenseTests.Add(svc, s, ExpenseTests.Expense(job1, creditor, 1, "Freight Charges", 40m, null),
                ExpenseTests.Expense(job2, creditor, 2, "Customs Clearance", 60m, null));
            Assert.Contains(svc.Call(s, c => c.CreditorList()), a => a.GenInfoId == creditor);
            var owed = svc.Call(s, c => c.GetCreditorDetail(creditor));
            Assert.Equal(new[] { job1 + ":40", job2 + ":60" }, owed.Select(o => o.JobId + ":" + o.Amount.Value.ToString("0")));

            var p = Voucher(svc, s, bank, creditor, 1, 100m);
            var lines = L(Line(job1, 1, 40m), Line(job2, 2, 60m));
            // The cheque number stays within 700000 to 799999 and follows the voucher id, so PvId
            // 123456 gives 723456.
            string chq = (700000 + p.PvId % 100000).ToString();
            // One cheque of 100 covers both lines, 40 plus 60.
            Assert.True(svc.Call(s, c => c.SavePayment(p, lines, L(Cheque(chq, 100m)), 4)));

            // After the save, both expenses read as paid and the creditor owes nothing, and both
            // the next voucher id and the next "PV" reference move on to PvId + 1.
            Assert.True(svc.Call(s, c => c.GetExpensePaid(job1, 1)).IsExpensePaid);
            Assert.True(svc.Call(s, c => c.GetExpensePaid(job2, 2)).IsExpensePaid);
            Assert.Empty(svc.Call(s, c => c.GetCreditorDetail(creditor)));
            Assert.Equal(p.PvId + 1, svc.Call(s, c => c.GetPaymentMaxId()));
            Assert.Equal(p.PvId + 1, svc.Call(s, c => c.GetPaymentRef("PV")));

            // There are twenty null criteria, with the voucher reference in slot 4. The result has
            // 21 columns and one row for each expense line, and every row shows the cheque number.
            var search = Enumerable.Repeat<string>(null, 20).ToList();
            search[4] = p.PVRef;
            DataTable found = Service.Table(svc.Call(s, c => c.GetPaymentSearch(search)));
            Assert.Equal(21, found.Columns.Count);
            Assert.Equal(new[] { "Customs Clearance", "Freight Charges" }, found.Rows.Cast<DataRow>().Select(r => (string)r["Job_expense"]).OrderBy(x => x));
            Assert.All(found.Rows.Cast<DataRow>(), r => Assert.Equal(chq, r["Cheque_no"]));
            Assert.Equal(new[] { 40m, 60m }, svc.Call(s, c => c.GetCreditorbyId(p.PvId)).Select(l => l.Amount.Value));

            // The cheques read back are passed into the edit unchanged, so the saved cheque keeps
            // its Row_Id instead of being replaced.
            var cheques = svc.Call(s, c => c.GetChequeDetail(p.PvId));
            Assert.Equal(chq, Assert.Single(cheques).ChequeNo);
            p.Remarks = "paid in full";
            p.PVDate = new DateTime(2024, 6, 3);
            p.EditBy = "admin";
            p.EditDt = DateTime.Now;
            // The audit is written before the save. The trail is read by the voucher id as a
            // string, yet its rows are keyed by PVRef, and the remark's old value shows as "NA".
            Assert.True(svc.Call(s, c => c.SavePaymentAuditTrail(p, lines, cheques, 4)));
            Assert.True(svc.Call(s, c => c.SavePayment(p, lines, cheques, 4)));

            var saved = svc.Call(s, c => c.SelectPayment(p.PvId));
            Assert.Equal("paid in full", saved.Remarks);
            Assert.Equal(new DateTime(2024, 6, 3), saved.PVDate);
            Assert.Equal(cheques[0].Row_Id, Assert.Single(svc.Call(s, c => c.GetChequeDetail(p.PvId))).Row_Id);
            Assert.Equal(2, svc.Call(s, c => c.GetCreditorbyId(p.PvId)).Count);
            var audit = svc.Call(s, c => c.GetPaymentAuditTrail(p.PvId.ToString()));
            Assert.Contains(audit, a => a.FieldName == "Remark" && a.ChangeFrom == "NA" && a.ChangeTo == "paid in full");
            Assert.Contains(audit, a => a.PrimaryKey == p.PVRef);
            // After the first save and the edit, the history holds two rows.
            Assert.Equal(2, svc.Call(s, c => c.GetPaymentHistoryAuditTrail(p.PvId)).Count);

            // Each creditor print row carries the voucher total of 100, not the line's own amount.
            var print = svc.Call(s, c => c.GeneratePaymentByCreditorPrint(p.PvId, 1));
            Assert.Equal(new[] { job1, job2 }, print.Select(r => r.JobId.Value));
            Assert.All(print, r => Assert.Equal(100m, r.TotalAmount));
            Assert.Equal(chq, Assert.Single(svc.Call(s, c => c.GetPaymentVoucherDetails(p.PvId))).ChequeNo);
            // The job ids are passed in reverse order and come back as job1, then job2.
            Assert.Equal(new[] { job1, job2 }, svc.Call(s, c => c.GetPaymentChqPrint(L(job2, job1))).Select(r => r.JobID));
            // The duplicate cheque check ignores the trailing space and is tied to the paying
            // account: the cheque is found at the bank under "Payments", but not for the creditor.
            Assert.Equal("Payments", Assert.Single(svc.Call(s, c => c.ValidateDuplicatePayChequeNumber(chq + " ", bank))).Used_in);
            Assert.Empty(svc.Call(s, c => c.ValidateDuplicatePayChequeNumber(chq, creditor)));
        }

        [Fact]
        public void DebtorAndOfficeExpenseVouchersPrintByTheirOwnFormCashCancelsChequesAndCancellingUnpays()
        {
            string s = svc.SignIn();
            int cust = ExpenseTests.Account(svc, 2, "Pay debtor"), cash = ExpenseTests.Account(svc, 5, "Pay cash");
            int bank = ExpenseTests.Account(svc, 4, "Pay bank"), office = ExpenseTests.Account(svc, 7, "Pay office");
            // The receipt id comes from Service.NextId, and the receipt and its detail are
            // inserted directly, so the job never gets an invoice.
            int job = ExpenseTests.Job(svc, cust), rv = Service.NextId("tbl_receipt", "rvid");
            // The customer paid 50 in on a job that has no invoice: 50 is owed back to it.
            svc.Sql("INSERT INTO dbo.tbl_receipt (rvid, rvref, rvdate, geninfoid_rvinvoiceto, amount, iscancelled) VALUES ({0}, {1}, {2}, {3}, 50, false)", rv, "RV" + rv, new DateTime(2024, 6, 1), cust);
            svc.Sql("INSERT INTO dbo.tbl_receiptdetail (rvid, jobid, amount, iscancelled) VALUES ({0}, {1}, 50, false)", rv, job);
            Assert.Contains(svc.Call(s, c => c.DebtorList()), a => a.GenInfoId == cust);
            // The 50 received shows as a single amount owed to the customer.
            Assert.Equal(50m, Assert.Single(svc.Call(s, c => c.GetDebtorDetail(cust))).Amount);

            // Paid from the cash account with no cheques, the debtor voucher clears what is owed:
            // its print and detail show the job and 50, and the debtor detail is empty afterwards.
            var debtor = Voucher(svc, s, cash, cust, 6, 50m);
            var lines = L(Line(job, 0, 50m));
            Assert.True(svc.Call(s, c => c.SavePayment(debtor, lines, new List<TBL_PaymentChqDetail>(), 5)));
            Assert.Equal(job, Assert.Single(svc.Call(s, c => c.GeneratePaymentByDebtorPrint(debtor.PvId, 0))).JobId);
            Assert.Equal(50m, Assert.Single(svc.Call(s, c => c.GetDebtorbyId(debtor.PvId))).Amount);
            Assert.Empty(svc.Call(s, c => c.GetDebtorDetail(cust)));

            // An office expense from the bank by cheque; changed to cash, its cheque is cancelled.
            var rent = Voucher(svc, s, bank, office, 7, 300m);
            // Cheque numbers for office vouchers stay within 710000 to 719999, so PvId 123456
            // gives 713456.
            string chq = (710000 + rent.PvId % 10000).ToString();
            Assert.True(svc.Call(s, c => c.SavePayment(rent, new List<TBL_PaymentDetail>(), L(Cheque(chq, 300m)), 4)));
            var header = Assert.Single(svc.Call(s, c => c.GeneratePaymentByOfficeExpPrint(rent.PvId, 0)));
            // PayTo is expected to read "Pay office " followed by the account id, with a total of
            // 300.
            Assert.Equal("Pay office " + office, header.PayTo);
            Assert.Equal(300m, header.TotalAmount);
            // Switching the pay mode to cash and saving with the cheques read back, under 5
            // instead of 4, removes the cheque: none remain, and its number is free again at the
            // bank.
            rent.GenInfoId_PayModeAccount = cash;
            Assert.True(svc.Call(s, c => c.SavePayment(rent, new List<TBL_PaymentDetail>(), svc.Call(s, c2 => c2.GetChequeDetail(rent.PvId)), 5)));
            Assert.Empty(svc.Call(s, c => c.GetChequeDetail(rent.PvId)));
            Assert.Empty(svc.Call(s, c => c.ValidateDuplicatePayChequeNumber(chq, bank)));

            // Cancelling a creditor payment leaves its expense unpaid again.
            int creditor = ExpenseTests.Account(svc, 1, "Pay creditor");
            ExpenseTests.Add(svc, s, ExpenseTests.Expense(job, creditor, 4, "Delivery Charges", 20m, null));
            var pay = Voucher(svc, s, cash, creditor, 1, 20m);
            var owed = L(Line(job, 4, 20m));
            Assert.True(svc.Call(s, c => c.SavePayment(pay, owed, new List<TBL_PaymentChqDetail>(), 5)));
            Assert.True(svc.Call(s, c => c.GetExpensePaid(job, 4)).IsExpensePaid);
            // Saving the same voucher again with IsCancelled set reverses the payment, so the
            // expense reads as unpaid and the 20 is owed again.
            pay.IsCancelled = true;
            Assert.True(svc.Call(s, c => c.SavePayment(pay, owed, new List<TBL_PaymentChqDetail>(), 5)));
            Assert.False(svc.Call(s, c => c.GetExpensePaid(job, 4)).IsExpensePaid);
            Assert.Equal(20m, Assert.Single(svc.Call(s, c => c.GetCreditorDetail(creditor))).Amount);

            // Paying one creditor leaves another creditor's expense on the same job and income account to pay.
            int line = ExpenseTests.Account(svc, 1, "Pay shipping line"), haulier = ExpenseTests.Account(svc, 1, "Pay haulier");
            // Both creditors book Freight Charges under type 1 on the same job, 200 and 450.
            ExpenseTests.Add(svc, s, ExpenseTests.Expense(job, line, 1, "Freight Charges", 200m, null), ExpenseTests.Expense(job, haulier, 1, "Freight Charges", 450m, null));
            var freight = Voucher(svc, s, cash, haulier, 1, 450m);
            // The voucher line names only the job and the type, yet the haulier's 450 ends up paid
            // while the shipping line's 200 stays owed.
            Assert.True(svc.Call(s, c => c.SavePayment(freight, L(Line(job, 1, 450m)), new List<TBL_PaymentChqDetail>(), 5)));
            Assert.Empty(svc.Call(s, c => c.GetCreditorDetail(haulier)));
            Assert.Equal(200m, Assert.Single(svc.Call(s, c => c.GetCreditorDetail(line))).Amount);
            Assert.Contains(svc.Call(s, c => c.CreditorList()), a => a.GenInfoId == line);
            // The job's two type 1 rows read back as unpaid, then paid.
            Assert.Equal(new[] { false, true }, svc.Call(s, c => c.GetExpenseGridById(job)).Where(g => g.JobIncTypeID == 1).Select(g => g.IsExpensePaid.Value));
        }
    }
}
