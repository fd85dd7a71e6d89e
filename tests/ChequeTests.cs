/*
 * Tests cancelled cheques and the checks on cheque numbers that are already used or cancelled.
 * Accounts and jobs come from the SQL helpers in ExpenseTests. Expenses and payment vouchers come
 * from the ExpenseTests and PaymentTests helpers, and cancellations from Cancel here. Each cheque
 * number is a two-digit head that differs per step plus a four-digit tag from the bank id, so each
 * step and each bank gets its own number.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Xunit;

namespace NorroRel.Tests
{
    [Collection("service")]
    public class ChequeTests
    {
        readonly Service svc;
        public ChequeTests(Service svc) { this.svc = svc; }

        /// <summary>
        /// Takes the next cancellation id from the service and saves a cancellation of the cheque
        /// on the bank account. The row is returned so the caller can edit it or compare its id.
        /// </summary>
        TBL_CancelledCheque Cancel(string session, int bank, string number)
        {
            var chq = new TBL_CancelledCheque
            {
                CancelChequeId = svc.Call(session, c => c.GetCancelChequeId()), GenInfoId = bank, ChequeNo = number,
                CancelDt = new DateTime(2024, 7, 1), Remarks = "torn", AddBy = "admin", AddDt = DateTime.Now
            };
            Assert.True(svc.Call(session, c => c.SaveCancelledCheque(chq)));
            return chq;
        }

        [Fact]
        public void CancelFindAndRenumberAChequeAndReportTheChequesInUse()
        {
            string s = svc.SignIn();
            int bank = ExpenseTests.Account(svc, 4, "Chq bank"), job = ExpenseTests.Job(svc, ExpenseTests.Account(svc, 2, "Chq customer"));
            // The tag is the last four digits of the bank id, zero-padded. Bank 70012 gives "0012"
            // and cheque "300012", which is small enough for int.Parse later.
            string tag = (bank % 10000).ToString("0000");
            // Both ids must advance by exactly one after a single cancellation.
            int row = svc.Call(s, c => c.GetCancelChequeRowId());
            var chq = Cancel(s, bank, "30" + tag);
            Assert.Equal(chq.CancelChequeId + 1, svc.Call(s, c => c.GetCancelChequeId()));
            Assert.Equal(row + 1, svc.Call(s, c => c.GetCancelChequeRowId()));

            // The filter is the cheque number, the bank id and "0"; the fresh number makes exactly
            // one match.
            var found = Assert.Single(svc.Call(s, c => c.GetChequeSearchDetails(new List<string> { "30" + tag, bank.ToString(), "0" })));
            Assert.Equal(chq.CancelChequeId, found.CancelChequeId);
            // ExpenseTests.Account appends the id to the name, which gives the expected name here.
            Assert.Equal("Chq bank " + bank, found.Account_name);
            // Saving again under the same CancelChequeId with EditBy set changes the row rather
            // than adding one, so the old number is no longer found.
            chq.ChequeNo = "31" + tag;
            chq.Remarks = "misprinted";
            chq.EditBy = "admin";
            chq.EditDt = DateTime.Now;
            Assert.True(svc.Call(s, c => c.SaveCancelledCheque(chq)));
            var saved = svc.Call(s, c => c.SelectCancelledCheque(chq.CancelChequeId));
            Assert.Equal(new[] { "31" + tag, "misprinted", "admin" }, new[] { saved.ChequeNo, saved.Remarks, saved.EditBy });
            Assert.Empty(svc.Call(s, c => c.GetChequeSearchDetails(new List<string> { "30" + tag, bank.ToString(), "0" })));

            // The "32" cheque goes on an expense and the "33" cheque on a payment, both on this
            // bank, for the in-use report.
            ExpenseTests.Add(svc, s, ExpenseTests.Expense(job, bank, 1, "Freight Charges", 15m, "32" + tag));
            var p = PaymentTests.Voucher(svc, s, bank, ExpenseTests.Account(svc, 7, "Chq office"), 7, 80m);
            Assert.True(svc.Call(s, c => c.SavePayment(p, new List<TBL_PaymentDetail>(), new List<TBL_PaymentChqDetail> { PaymentTests.Cheque("33" + tag, 80m) }, 4)));
            // These are the used-in choices in this order, with the empty one first.
            Assert.Equal(new[] { "", "Expense", "Payments" }, svc.Call(s, c => c.GetUsed_In()).Select(u => u.Type));
            // A ten-entry filter: "0", the bank id, the used-in choice, and the rest null. An
            // empty used-in returns cheques from both sources.
            Func<string, DataTable> inUse = usedIn => Service.Table(svc.Call(s, c => c.GetChequeInUseReports(
                new List<string> { "0", bank.ToString(), usedIn, null, null, null, null, null, null, null })));
            // Each cheque number is joined to its source and the results are sorted, so row order
            // doesn't matter.
            Assert.Equal(new[] { "32" + tag + " Expense", "33" + tag + " Payments" },
                inUse("").Rows.Cast<DataRow>().Select(r => r["Cheque_no"] + " " + r["Used_in"]).OrderBy(x => x));
            Assert.Equal("32" + tag, Assert.Single(inUse("Expense").Rows.Cast<DataRow>())["Cheque_no"]);
            // The bank's expense total is the single expense of 15 added above.
            Assert.Equal(15m, svc.Call(s, c => c.GetExpenseList(bank)).ExpAmount);
        }

        [Fact]
        public void UsedAndAlreadyCancelledChequeNumbersAreToldApartByAccount()
        {
            string s = svc.SignIn();
            int bank = ExpenseTests.Account(svc, 4, "Chq bank"), other = ExpenseTests.Account(svc, 4, "Chq bank");
            int job = ExpenseTests.Job(svc, ExpenseTests.Account(svc, 2, "Chq customer"));
            string tag = (bank % 10000).ToString("0000");
            ExpenseTests.Add(svc, s, ExpenseTests.Expense(job, bank, 1, "Freight Charges", 15m, "34" + tag));
            // Gives non-zero for the number on this bank's expense. It gives zero for an unused
            // number, or for the same number on the other bank.
            Assert.NotEqual(0, svc.Call(s, c => c.CheckUsedCheque(int.Parse("34" + tag), bank)));
            Assert.Equal(0, svc.Call(s, c => c.CheckUsedCheque(int.Parse("35" + tag), bank)));
            Assert.Equal(0, svc.Call(s, c => c.CheckUsedCheque(int.Parse("34" + tag), other)));

            var chq = Cancel(s, bank, "36" + tag);
            // The leading space still matches, and the match is the cancellation just saved.
            Assert.Equal(chq.CancelChequeId, Assert.Single(svc.Call(s, c => c.ValidateDuplicateCancelledChequeNumber(" 36" + tag, bank))).CancelChequeId);
            Assert.Empty(svc.Call(s, c => c.ValidateDuplicateCancelledChequeNumber("36" + tag, other)));
            // Gives true on the same bank unless the cancellation's own id is passed, and false on
            // the other bank.
            Assert.True(svc.Call(s, c => c.ValidateDuplicateChequeNumber("36" + tag, bank, null)));
            Assert.False(svc.Call(s, c => c.ValidateDuplicateChequeNumber("36" + tag, bank, chq.CancelChequeId)));
            Assert.False(svc.Call(s, c => c.ValidateDuplicateChequeNumber("36" + tag, other, null)));
        }
    }
}
