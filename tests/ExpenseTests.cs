/*
 * Tests job expenses and holds static helpers that the cheque tests also use. Accounts and jobs
 * are inserted with SQL, using ids from Service.NextId. Expenses then go through the service as
 * the client sends them: List turns TBL_JobExpense rows into an <Expenses> element string, and
 * AddExpenses returns the new ids as a comma list. Edits are audited first with
 * SaveExpensesAuditTrail and then applied with EditExpenses. The tests check the grid, the detail
 * search, the audit trail and history, and the cheque-number clash check.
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
    public class ExpenseTests
    {
        readonly Service svc;
        public ExpenseTests(Service svc) { this.svc = svc; }



        /// <summary>A new account of the type (1 creditor, 2 customer, 4 bank), inserted with SQL.</summary>
        internal static int Account(Service svc, int type, string name)
        {
            // Takes the next free geninfoid and appends it to the name, so names are distinct and
            // predictable, such as "Chq bank " followed by the id.
            int id = Service.NextId("tbl_account", "geninfoid");
            svc.Sql("INSERT INTO dbo.tbl_account (geninfoid, firstname, typeid, inactive) VALUES ({0}, {1}, {2}, false)", id, name + " " + id, type);
            return id;
        }

        /// <summary>A new job of the customer, inserted with SQL; its number is "EJ" + its id.</summary>
        internal static int Job(Service svc, int customer)
        {
            int id = Service.NextId("tbl_job", "jobid");
            // The job number is "EJ" plus the id, and the job ref is the id itself. The job is
            // type 1, not invoiced and active.
            svc.Sql("INSERT INTO dbo.tbl_job (jobid, jobnumber, jobref, jobdate, jobtypeid, geninfoid, invoiced, hasinactiveinvoice, inactive) VALUES ({0}, {1}, {2}, {3}, 1, {4}, false, false, false)",
                id, "EJ" + id, id.ToString(), new DateTime(2024, 5, 1), customer);
            return id;
        }

        /// <summary>The expense list as the client sends it to AddExpenses / EditExpenses.</summary>
        internal static string List(params TBL_JobExpense[] expenses)
        {
            // Dates are written in the sortable "s" pattern (year-month-day, then T and the time).
            // A null date becomes an empty element.
            Func<DateTime?, string> d = v => v == null ? "" : v.Value.ToString("s");
            // Writes one <Expense> per row inside <Expenses>, with the fields in a fixed order.
            // InActive is written as 1 or 0, and AddBy is always admin whatever the row holds.
            return "<Expenses>" + string.Concat(expenses.Select(e =>
                "<Expense><JobExpenseId>" + e.JobExpenseId + "</JobExpenseId><JobID>" + e.JobID + "</JobID><JExpDate>" + d(e.JExpDate) +
                "</JExpDate><GenInfoID_AccountName>" + e.GenInfoID_AccountName + "</GenInfoID_AccountName><ExpenseAccountName>" + e.ExpenseAccountName +
                "</ExpenseAccountName><TypeName>" + e.TypeName + "</TypeName><ExpAmount>" + e.ExpAmount + "</ExpAmount><ChequeNo>" + e.ChequeNo +
                "</ChequeNo><ChequeDate>" + d(e.ChequeDate) + "</ChequeDate><JobIncTypeID>" + e.JobIncTypeID + "</JobIncTypeID><JobIncTypeDesc>" + e.JobIncTypeDesc +
                "</JobIncTypeDesc><Remarks>" + e.Remarks + "</Remarks><InActive>" + (e.InActive == true ? 1 : 0) + "</InActive><AddBy>admin</AddBy><EditBy>" + e.EditBy +
                "</EditBy></Expense>")) + "</Expenses>";
        }

        /// <summary>
        /// An expense on the job against the account. A null cheque number also leaves the cheque
        /// date null.
        /// </summary>
        internal static TBL_JobExpense Expense(int job, int account, short incType, string incDesc, decimal amount, string cheque)
        {
            return new TBL_JobExpense
            {
                JobID = job, JExpDate = new DateTime(2024, 5, 2), GenInfoID_AccountName = account, ExpenseAccountName = "Acc " + account,
                TypeName = "Bank", ExpAmount = amount, ChequeNo = cheque, ChequeDate = cheque == null ? (DateTime?)null : new DateTime(2024, 5, 3),
                JobIncTypeID = incType, JobIncTypeDesc = incDesc, InActive = false
            };
        }

        /// <summary>Adds the expenses through AddExpenses; returns their new ids.</summary>
        internal static int[] Add(Service svc, string session, params TBL_JobExpense[] expenses)
        {
            // The out parameter comes back as a comma list such as "41,42", which is parsed to
            // {41, 42}.
            string ids = null;
            Assert.True(svc.Call(session, c => c.AddExpenses(out ids, List(expenses), expenses.Length)));
            return ids.Split(',').Select(int.Parse).ToArray();
        }

        [Fact]
        public void AddFindEditAndAuditTheExpensesOfAJob()
        {
            string s = svc.SignIn();
            int bank = Account(svc, 4, "Exp bank"), job = Job(svc, Account(svc, 2, "Exp customer"));
            // Two expenses are added, and only the first is paid by cheque.
            int[] ids = Add(svc, s, Expense(job, bank, 1, "Freight Charges", 25.5m, "741001"), Expense(job, bank, 3, "Handling Charges", 10m, null));
            Assert.Equal(2, ids.Length);

            var grid = svc.Call(s, c => c.GetExpenseGridById(job));
            // The grid returns the rows in the order of their new ids.
            Assert.Equal(ids, grid.Select(g => g.JobExpenseId));
            Assert.Equal(new[] { 25.5m, 10m }, grid.Select(g => g.ExpAmount.Value));
            Assert.Equal("741001", grid[0].ChequeNo);

            // A 29-entry filter in which only index 4, the job number, is set.
            var search = Enumerable.Repeat<string>(null, 29).ToList();
            search[4] = "EJ" + job;
            DataTable found = Service.Table(svc.Call(s, c => c.GetExpenseDetail(search)));
            // The detail search returns a table whose columns come back exactly in this order.
            Assert.Equal("Inactive,Exp_date,Expense,Exp_type,Customer,Job_ref,Inv_ref,Exp_amount,Exp_account,Cheque_no,Cheque_date,Remarks,Add_by,Add_date,Edit_by,Edit_date",
                string.Join(",", found.Columns.Cast<DataColumn>().Select(col => col.ColumnName)));
            Assert.Equal(new[] { "Freight Charges", "Handling Charges" }, found.Rows.Cast<DataRow>().Select(r => (string)r["Expense"]).OrderBy(x => x));
            // GetExpenseDetail1 takes the same filter and returns a list instead of a table.
            Assert.Equal(2, svc.Call(s, c => c.GetExpenseDetail1(search)).Count);

            // The edit is a new object carrying the saved id. It changes the amount and adds
            // remarks.
            var edit = Expense(job, bank, 1, "Freight Charges", 30m, "741001");
            edit.JobExpenseId = ids[0];
            edit.Remarks = "corrected";
            edit.EditBy = "admin";
            // The audit runs first, with count 1 and mode 'E', while the stored row still holds
            // the old values.
            Assert.True(svc.Call(s, c => c.SaveExpensesAuditTrail(new List<TBL_JobExpense> { edit }, 1, 'E')));
            Assert.True(svc.Call(s, c => c.EditExpenses(List(edit), 1)));

            grid = svc.Call(s, c => c.GetExpenseGridById(job));
            Assert.Equal(30m, grid[0].ExpAmount);
            Assert.Equal("corrected", grid[0].Remarks);
            var audit = svc.Call(s, c => c.GetExpenseAuditTrail("EJ" + job));
            // Amounts are audited with three decimals, and the empty old remark shows as "NA".
            // Only the two changed fields appear.
            Assert.Equal(new[] { "Amount 25.500 30.000", "Remarks NA corrected" },
                audit.Select(a => a.FieldName + " " + a.ChangeFrom + " " + a.ChangeTo).OrderBy(x => x));
            var history = svc.Call(s, c => c.GetJobExpenceHistoryAuditTrail(job));
            // There are three history rows: the two added versions plus the edited one. The edited
            // one is current, with EffectiveTo null.
            Assert.Equal(3, history.Count);
            Assert.Contains(history, h => h.JobExpenseId == ids[0] && h.ExpAmount == 30m && h.EffectiveTo == null);

            // The bank account is offered as an expense account with type 4.
            Assert.Contains(svc.Call(s, c => c.SelectExpTypes()), a => a.GenInfoId == bank && a.TypeId == 4);
            var heads = svc.Call(s, c => c.SelectExpenses());
            Assert.Contains(heads, h => h.JobIncTypeId == 1 && h.JobIncTypeDesc == "Freight Charges");
            // The expense heads leave out id 0.
            Assert.DoesNotContain(heads, h => h.JobIncTypeId == 0);
        }

        [Fact]
        public void NoListSavesNothingOnlyEditModeAuditsAndAChequeClashesOnItsOwnBankOnly()
        {
            string s = svc.SignIn();
            int bank = Account(svc, 4, "Exp bank"), other = Account(svc, 4, "Exp bank"), job = Job(svc, Account(svc, 2, "Exp customer"));
            // ids starts non-empty to show that AddExpenses resets it.
            string ids = "x";
            // With no list nothing is saved: the call returns false and an empty id string.
            Assert.False(svc.Call(s, c => c.AddExpenses(out ids, null, 0)));
            Assert.Equal("", ids);
            Assert.False(svc.Call(s, c => c.EditExpenses(null, 0)));

            int id = Add(svc, s, Expense(job, bank, 2, "Customs Clearance", 12m, "742001"))[0];
            var edit = Expense(job, bank, 2, "Customs Clearance", 99m, "742001");
            edit.JobExpenseId = id;
            // The audit is written only in mode 'E' with a positive count. Mode 'A' or a count of
            // 0 gives false, and the trail stays empty.
            Assert.False(svc.Call(s, c => c.SaveExpensesAuditTrail(new List<TBL_JobExpense> { edit }, 1, 'A')));
            Assert.False(svc.Call(s, c => c.SaveExpensesAuditTrail(new List<TBL_JobExpense> { edit }, 0, 'E')));
            Assert.Empty(svc.Call(s, c => c.GetExpenseAuditTrail("EJ" + job)));

            // The number is matched trimmed and only on its own bank, and the clash names the
            // expense it is used in.
            var clash = svc.Call(s, c => c.ValidateDuplicateExpChequeNumber(" 742001 ", bank));
            Assert.Equal("Expense", Assert.Single(clash).Used_in);
            Assert.Equal(id, clash[0].JobExpenseId);
            Assert.Empty(svc.Call(s, c => c.ValidateDuplicateExpChequeNumber("742001", other)));

            // IsExpensePaid stays false for a job on which no payment was made.
            Assert.False(svc.Call(s, c => c.GetExpensePaid(job, 2)).IsExpensePaid);
        }
    }
}
