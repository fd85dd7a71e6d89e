/*
 * Tests the service's lookup lists. One shared routine runs each editable list through add, list,
 * edit and next-id checks, and duplicate-name checks are made against freshly added rows. Fixed
 * lists, dashboard counts and refresh keys are read back against rows already stored or inserted
 * directly. Names carry a random suffix, so checks can look for exact pairs without clashing with
 * earlier rows. Several checks rely on the next-id operations giving one more than the last id
 * used, so nothing else may add to the same list between those calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace NorroRel.Tests
{
    [Collection("service")]
    public class LookupTests
    {
        readonly Service svc;
        public LookupTests(Service svc) { this.svc = svc; }

        /// <summary>
        /// Unlike the job tests, a space separates the prefix from the suffix, as in "L 3f2a9c1b".
        /// </summary>
        static string Unique(string prefix) { return prefix + " " + Guid.NewGuid().ToString("N").Substring(0, 8); }

        /// <summary>
        /// One lookup list through its own operations: the next id, add, list, edit, list, and the
        /// next id after the add.
        /// </summary>
        void AddListEdit(string session, Func<IPCFS, int> max, Action<IPCFS, int, string> add,
            Action<IPCFS, int, string> edit, Func<IPCFS, IEnumerable<KeyValuePair<int, string>>> list)
        {
            string name = Unique("L"), edited = Unique("E");
            // The id from max is used for the add, so max must give a free id. The closing check
            // expects it to have moved up by exactly one, for example 41 before the add and 42
            // after it.
            int id = svc.Call(session, max);
            svc.Call(session, c => add(c, id, name));
            // Lists are compared as (id, name) pairs, so after each step both the id and the exact
            // name must match.
            Assert.Contains(new KeyValuePair<int, string>(id, name), svc.Call(session, c => list(c).ToList()));
            svc.Call(session, c => edit(c, id, edited));
            Assert.Contains(new KeyValuePair<int, string>(id, edited), svc.Call(session, c => list(c).ToList()));
            Assert.Equal(id + 1, svc.Call(session, max));
        }

        static KeyValuePair<int, string> P(int id, string name) { return new KeyValuePair<int, string>(id, name); }

        [Fact]
        public void LookupListsAddListEditAndGiveTheNextId()
        {
            string s = svc.SignIn();
            // Each call maps one list's own operations onto the shared routine; the extra false
            // and "admin" arguments are passed through as the add and edit calls take them.
            AddListEdit(s, c => c.MaxCountryColumn(), (c, id, n) => c.AddCountry(id, n, false), (c, id, n) => c.EditCountry(id, n, false),
                c => c.GetCountries().Select(x => P(x.CountryID, x.CountryName)));
            AddListEdit(s, c => c.MaxStorageColumn(), (c, id, n) => c.AddStorageLoc(id, n, false), (c, id, n) => c.EditStorage(id, n, false),
                c => c.GetStorageLoc().Select(x => P(x.StorageLocID, x.StorageLocDesc)));
            AddListEdit(s, c => c.MaxCarrierColumn(), (c, id, n) => c.AddCarrier(id, n, false), (c, id, n) => c.EditCarrier(id, n, false),
                c => c.GetCarriers().Select(x => P(x.CarrierID, x.CarrierDesc)));
            AddListEdit(s, c => c.MaxCustomColumn(), (c, id, n) => c.AddCustomDecl(id, n), (c, id, n) => c.EditCustomDecl(id, n),
                c => c.GetCustomDecl().Select(x => P(x.InvTypeID, x.InvTypeDesc)));
            AddListEdit(s, c => c.MaxAreaColumn(), (c, id, n) => c.AddArea(id, n, "admin", false), (c, id, n) => c.EditArea(id, n, "admin", false),
                c => c.GetArea().Select(x => P(x.AreaID, x.AreaName)));
            AddListEdit(s, c => c.MaxDepartmentColumn(), (c, id, n) => c.AddDepartment(id, n), (c, id, n) => c.EditDepartment(id, n),
                c => c.GetDepartment().Select(x => P(x.DeptId, x.DeptName)));
            AddListEdit(s, c => c.MaxPositionColumn(), (c, id, n) => c.AddPosition(id, n), (c, id, n) => c.EditPosition(id, n),
                c => c.GetPosition().Select(x => P(x.PosId, x.PosName)));
            AddListEdit(s, c => c.MaxSiteColumn(), (c, id, n) => c.AddSite(id, n), (c, id, n) => c.EditSite(id, n),
                c => c.GetSite().Select(x => P(x.SiteId, x.SiteName)));
            // Income account ids are short, so the id is narrowed. The edit switches Air off and
            // Sea on and changes VATForDomestic from 10 to 5, which the last check of this test
            // reads back.
            AddListEdit(s, c => c.MaxIncomeColumn(),
                (c, id, n) => c.AddIncomeAccounts(new TBL_JobIncomeAccount { JobIncTypeID = (short)id, JobIncTypeDesc = n, Air = true, VATForDomestic = 10 }),
                (c, id, n) => c.EditIncomeAccount(new TBL_JobIncomeAccount { JobIncTypeID = (short)id, JobIncTypeDesc = n, Air = false, Sea = true, VATForDomestic = 5 }),
                c => c.GetIncomeAccounts().Select(x => P(x.JobIncTypeID, x.JobIncTypeDesc)));
            // GetBankId returns a nullable value read through Value, which throws if it holds
            // none. SaveBank adds with 'A' and edits with 'E', and the abbreviation changes from
            // "A" plus the id to "E" plus the id.
            AddListEdit(s, c => c.GetBankId().Value,
                (c, id, n) => c.SaveBank(new TBL_Bank { BankId = id, BankName = n, BankAbbr = "A" + id }, 'A'),
                (c, id, n) => c.SaveBank(new TBL_Bank { BankId = id, BankName = n, BankAbbr = "E" + id }, 'E'),
                c => c.GetAllBanks().Select(x => P(x.BankId, x.BankName)));

            // The next bank id minus one is the bank added and edited above: a next id of 18 means
            // bank 17, whose abbreviation is now "E17".
            int bank = svc.Call(s, c => c.GetBankId().Value) - 1;
            Assert.Equal("E" + bank, svc.Call(s, c => c.GetBankAbbrieviation(bank)));
            Assert.Contains(svc.Call(s, c => c.GetBank()), b => b.BankId == bank && b.BankAbbr == "E" + bank);
            // The highest income id is taken to be the one just added, so the edit's Sea, Air and
            // VAT values must show on it.
            TBL_JobIncomeAccount income = svc.Call(s, c => c.GetIncomeAccounts()).OrderBy(x => x.JobIncTypeID).Last();
            Assert.True(income.Sea == true && income.Air == false && income.VATForDomestic == 5);
        }

        [Fact]
        public void DuplicateNamesAreThoseOfAnotherActiveRowIgnoringCaseAndSpaces()
        {
            string s = svc.SignIn();
            string name = Unique("Dup");
            // other differs from name only by case and surrounding spaces, as with "Dup ab12cd34"
            // against "  DUP AB12CD34 ".
            string other = "  " + name.ToUpper() + " ";
            short country = (short)svc.Call(s, c => c.MaxCountryColumn());
            svc.Call(s, c => c.AddCountry(country, name, false));
            // Id 0 asks on behalf of a new row and finds the duplicate; the row's own id excludes
            // that row, so the check gives false.
            Assert.True(svc.Call(s, c => c.ValidateDuplicateCountry(0, other)));
            Assert.False(svc.Call(s, c => c.ValidateDuplicateCountry(country, other)));
            // After an edit that passes true as the third argument, the same name is no longer
            // reported as a duplicate.
            svc.Call(s, c => c.EditCountry(country, name, true));
            Assert.False(svc.Call(s, c => c.ValidateDuplicateCountry(0, other)));

            short area = (short)svc.Call(s, c => c.MaxAreaColumn());
            svc.Call(s, c => c.AddArea(area, name, "admin", false));
            Assert.True(svc.Call(s, c => c.ValidateDuplicateArea(0, other)));
            Assert.False(svc.Call(s, c => c.ValidateDuplicateArea(area, other)));

            short storage = (short)svc.Call(s, c => c.MaxStorageColumn());
            svc.Call(s, c => c.AddStorageLoc(storage, name, false));
            Assert.True(svc.Call(s, c => c.ValidateDuplicateStorageLocation(0, other)));
            Assert.False(svc.Call(s, c => c.ValidateDuplicateStorageLocation(storage, other)));

            // The client asks before adding a carrier: the taken name is reported for the new id.
            short carrier = (short)svc.Call(s, c => c.MaxCarrierColumn());
            svc.Call(s, c => c.AddCarrier(carrier, name, false));
            // The carrier is checked under the next id rather than 0, and then under its own id,
            // which is not a clash.
            Assert.True(svc.Call(s, c => c.ValidateDuplicateCarrierName((short)(carrier + 1), other)));
            Assert.False(svc.Call(s, c => c.ValidateDuplicateCarrierName(carrier, other)));

            int bank = svc.Call(s, c => c.GetBankId().Value);
            // CheckBankExists gives 0 before the bank exists and 1 after it is saved, and 0 again
            // when the bank's own id is excluded.
            Assert.Equal(0, svc.Call(s, c => c.CheckBankExists(other, 0)));
            svc.Call(s, c => c.SaveBank(new TBL_Bank { BankId = bank, BankName = name, BankAbbr = "D" }, 'A'));
            Assert.Equal(1, svc.Call(s, c => c.CheckBankExists(other, 0)));
            Assert.Equal(0, svc.Call(s, c => c.CheckBankExists(other, bank)));
        }

        [Fact]
        public void FixedListsComeFromTheirTablesAndOnlyActiveShipmentsAreOffered()
        {
            string s = svc.SignIn();
            // Random ids fall between 30000 and 32699, inside the short range, so Next returning
            // 1234 gives 31234. The row is inserted as inactive and must not be offered.
            short id = (short)(30000 + new Random().Next(2700));
            svc.Sql("INSERT INTO tbl_shipment (id, shipment, active) VALUES ({0}, {1}, false)", id, "Inactive " + id);
            List<TBL_Shipment> shipments = svc.Call(s, c => c.GetShipment());
            // Import, FCL, Cheque and Administrator must already be in the database, since this
            // test adds none of them.
            Assert.Contains(shipments, x => x.Shipment == "Import");
            Assert.DoesNotContain(shipments, x => x.Id == id);

            Assert.Contains(svc.Call(s, c => c.GetCargoType()), x => x.CargoTypeDesc == "FCL" && x.JobTypeID == 2);
            Assert.Contains(svc.Call(s, c => c.GetReceiptBy()), x => x.RByDesc == "Cheque");
            // The Used_In list is compared whole and in order, with the empty entry first.
            Assert.Equal(new[] { "", "Expense", "Payments" }, svc.Call(s, c => c.GetUsed_In()).Select(x => x.Type));
            Assert.Contains(svc.Call(s, c => c.GetSec_Group()), x => x.GID == 1 && x.GName == "Administrator");
        }

        [Fact]
        public void DashboardCountsPendingJobsAndOnHoldInvoices()
        {
            string s = svc.SignIn();
            JobsOnDashBoard before = svc.Call(s, c => c.GetJobsOnDashboard());
            // The two dashboard jobs take the next job id and the one after it. They are inserted
            // directly with geninfoid 0.
            int pending = svc.Call(s, c => c.GetJobId());
            svc.Sql("INSERT INTO tbl_job (jobid, jobnumber, jobdate, geninfoid, invoiced, hasinactiveinvoice, inactive) VALUES ({0}, {1}, {2}, 0, false, false, false)",
                pending, "DASH" + pending, DateTime.Today);
            // The second job is invoiced and has an inactive invoice, so it adds to the on-hold
            // count and stays off the dashboard job list.
            svc.Sql("INSERT INTO tbl_job (jobid, jobnumber, jobdate, geninfoid, invoiced, hasinactiveinvoice, inactive) VALUES ({0}, {1}, {2}, 0, true, true, false)",
                pending + 1, "DASH" + (pending + 1), DateTime.Today);

            JobsOnDashBoard after = svc.Call(s, c => c.GetJobsOnDashboard());
            // Counts are compared as differences from the earlier reading, so rows already present
            // do not matter as long as nothing else changes between the two readings.
            Assert.Equal(before.PendingJobs + 1, after.PendingJobs);
            Assert.Equal(before.OnHoldInvoices + 1, after.OnHoldInvoices);
            // A job with geninfoid 0 shows "None" as its customer.
            Assert.Contains(after.DashJobs, j => j.JobId == pending && j.JobNumber == "DASH" + pending && j.Customer == "None");
            Assert.DoesNotContain(after.DashJobs, j => j.JobId == pending + 1);
        }

        [Fact]
        public void DBRefreshRunsForEachOfItsKeys()
        {
            string s = svc.SignIn();
            // No assertion follows: the test passes if the call for each of the eight keys returns
            // without throwing.
            foreach (string key in new[] { "Invoice", "Receipt", "PaymentCreditor", "PaymentDebtor", "OutStandingSummarized", "OutStandingDetailed", "StatementAccount", "Other" })
                svc.Call(s, c => c.DBRefresh(key));
        }
    }
}
