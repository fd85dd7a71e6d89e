/*
 * Tests employees: saving them with their bank, passport and visa rows, finding and editing them,
 * the code and user-name rules, and signing in as them. NewEmployee takes the id and code from the
 * service, then saves. ValidateUserLogin and CreateToken are called with a null session, as a user
 * signing in would call them. Each test uses a fresh user name and code prefix, so its codes start
 * clean.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace NorroRel.Tests
{
    [Collection("service")]
    public class EmployeeTests
    {
        readonly Service svc;
        public EmployeeTests(Service svc) { this.svc = svc; }

        /// <summary>
        /// Eight upper-case hex digits from a new GUID.
        /// </summary>
        static string Unique() { return Guid.NewGuid().ToString("N").Substring(0, 8).ToUpper(); }

        /// <summary>A new employee with a code, a user name and the given status, saved through SaveEmployee.</summary>
        TBL_Employee NewEmployee(string s, string prefix, string user, string stus,
            List<TBL_Employee_Bank> banks, List<TBL_Employee_Passport> passports, List<TBL_Employee_Visa> visas)
        {
            // GID 2 is the group the search reports as "Manager". The password "pw" plus the user
            // name is what the sign-in checks below use.
            var emp = new TBL_Employee
            {
                EmployeeId = svc.Call(s, c => c.GetEmployeeId()),
                EmployeeCode = svc.Call(s, c => c.GetEmployeeCode(prefix)),
                Employee = user, FirstName = "First" + user, LastName = "Last", UserName = user, Password = "pw" + user,
                GID = 2, Stus = stus, Inactive = false, AddBy = "admin", AddDt = DateTime.Now
            };
            Assert.True(svc.Call(s, c => c.SaveEmployee(emp, banks, passports, visas)));
            return emp;
        }

        /// <summary>
        /// Turns its arguments into a List; L(a, b) gives a two-item list.
        /// </summary>
        static List<T> L<T>(params T[] items) { return items.ToList(); }

        [Fact]
        public void SaveFindEditAnEmployeeAndSignInAsThem()
        {
            string s = svc.SignIn();
            // A fresh prefix means no code has yet been issued under it.
            string user = "u" + Unique(), prefix = "T" + Unique();
            TBL_Employee emp = NewEmployee(s, prefix, user, "Active",
                L(new TBL_Employee_Bank { AccountNum = "111", AccountName = user, Bank = "Bank A" }),
                L(new TBL_Employee_Passport { PassportNum = "P1", Nationality = "BH", ExpiryDt = new DateTime(2030, 1, 1) }),
                L(new TBL_Employee_Visa { Visa = "V1", Country = "BH", IssueDt = new DateTime(2024, 1, 1) }));
            // Codes are the prefix plus a five-digit counter, and the first code under a prefix
            // ends in 00001.
            Assert.Equal(prefix + "00001", emp.EmployeeCode);
            Assert.Equal(emp.EmployeeId + 1, svc.Call(s, c => c.GetEmployeeId()));

            // The search matches the lower-cased user name, so it is not case-sensitive.
            sp_GetEmployeeSearchDetailsResult found = Assert.Single(svc.Call(s, c => c.GetEmployeeSearchDetails(L(user.ToLower(), "0", "10"))));
            Assert.Equal(emp.EmployeeId, found.EmployeeId);
            Assert.Equal("Manager", found.GName);
            Assert.Equal("Last", svc.Call(s, c => c.SelectEmployee(emp.EmployeeId)).LastName);
            TBL_Employee_Bank bank = Assert.Single(svc.Call(s, c => c.SelectEmployeeBank(emp.EmployeeId)));
            Assert.Equal("111", bank.AccountNum);
            Assert.Equal("P1", Assert.Single(svc.Call(s, c => c.SelectEmployeePassport(emp.EmployeeId))).PassportNum);
            Assert.Equal("V1", Assert.Single(svc.Call(s, c => c.SelectEmployeeVisa(emp.EmployeeId))).Visa);

            // The edit changes the last name, renumbers the existing bank row and adds a second
            // bank, with empty passport and visa lists.
            emp.LastName = "Edited";
            bank.AccountNum = "222";
            Assert.True(svc.Call(s, c => c.SaveEmployee(emp, L(bank, new TBL_Employee_Bank { AccountNum = "333", Bank = "Bank B" }),
                new List<TBL_Employee_Passport>(), new List<TBL_Employee_Visa>())));
            Assert.Equal("Edited", svc.Call(s, c => c.SelectEmployee(emp.EmployeeId)).LastName);
            // Both banks are now stored: the edited row and the new one.
            Assert.Equal(new[] { "222", "333" }, svc.Call(s, c => c.SelectEmployeeBank(emp.EmployeeId)).Select(b => b.AccountNum).OrderBy(a => a));
            // GetAllEmployees joins the first and last names with a space.
            Assert.Contains(svc.Call(s, c => c.GetAllEmployees()), e => e.EmployeeId == emp.EmployeeId && e.EmployeeName == "First" + user + " Edited");

            // Sign-in needs no session. The saved password finds this employee, who is active.
            UserLogin login = svc.Call(null, c => c.ValidateUserLogin(user, "pw" + user));
            Assert.Equal(emp.EmployeeId, login.EmployeeId);
            Assert.True(login.IsActive);
            Assert.False(string.IsNullOrEmpty(svc.Call(null, c => c.CreateToken(user, "pw" + user))));
        }

        [Fact]
        public void CodesUserNamesAndTheInactiveStatus()
        {
            string s = svc.SignIn();
            string user = "u" + Unique(), prefix = "T" + Unique();
            var none = new { b = new List<TBL_Employee_Bank>(), p = new List<TBL_Employee_Passport>(), v = new List<TBL_Employee_Visa>() };
            TBL_Employee first = NewEmployee(s, prefix, user, "Active", none.b, none.p, none.v);
            // Spaces around the prefix are trimmed, and one code already issued makes the next one
            // end in 00002.
            Assert.Equal(prefix + "00002", svc.Call(s, c => c.GetEmployeeCode(" " + prefix + " ")));

            // A user name another employee holds, whatever its case and outer spaces, but not one's own.
            Assert.Equal(1, svc.Call(s, c => c.CheckDuplicateUserName(" " + user.ToLower() + " ", 0)));
            Assert.Equal(0, svc.Call(s, c => c.CheckDuplicateUserName(user, first.EmployeeId)));

            // Saved with the status "Inactive": marked inactive, out of the active search, and
            // reported inactive at sign-in.
            first.Stus = "Inactive";
            // Setting the status string to "Inactive" is enough to mark the employee inactive.
            svc.Call(s, c => c.SaveEmployee(first, none.b, none.p, none.v));
            Assert.True(svc.Call(s, c => c.SelectEmployee(first.EmployeeId)).Inactive);
            // Filter "1" leaves out inactive employees, while "2" takes them in.
            Assert.Empty(svc.Call(s, c => c.GetEmployeeSearchDetails(L(user, "1", "10"))));
            Assert.Single(svc.Call(s, c => c.GetEmployeeSearchDetails(L(user, "2", "10"))));
            // Sign-in still finds the user but reports IsActive as false.
            Assert.False(svc.Call(null, c => c.ValidateUserLogin(user, "pw" + user)).IsActive);
        }
    }
}
