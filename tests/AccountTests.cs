/*
 * Runs the account operations of the service end to end against stored data. Each test signs in
 * and creates accounts through the GetAccountId-then-SaveAccount path that the client uses. It
 * then reads the accounts back through search, lookup, list, audit and history calls. The Service
 * fixture is shared by the classes in the "service" xUnit collection and arrives through the
 * constructor, so those classes do not run in parallel with each other. Names and CR and CPR
 * numbers get random suffixes, so runs don't meet rows left by earlier runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using Xunit;

namespace NorroRel.Tests
{
    [Collection("service")]
    public class AccountTests
    {
        /// <summary>
        /// The shared fixture. Each operation below goes through its Call method with the session
        /// string that SignIn returned.
        /// </summary>
        readonly Service svc;
        public AccountTests(Service svc) { this.svc = svc; }

        /// <summary>
        /// Appends the first eight hex digits of a new GUID. Unique("Cust ") gives "Cust " plus
        /// eight characters from 0-9a-f, so two calls practically never agree.
        /// </summary>
        static string Unique(string prefix) { return prefix + Guid.NewGuid().ToString("N").Substring(0, 8); }

        /// <summary>
        /// Builds one contact row. The audit below reports a changed 'M' contact under "Mobile
        /// Number 1".
        /// </summary>
        static AccountContact Contact(char type, string desc, string number)
        {
            return new AccountContact { ContactType = type, ContactDesc = desc, ContactNmbr = number };
        }

        /// <summary>A new account of the type through GetAccountId and SaveAccount; its id.</summary>
        int NewAccount(string session, string name, int typeId, string cr = null, string cpr = null, List<AccountContact> contacts = null, int? bankId = null)
        {
            // The id comes from the service first and is set on the row as GenInfoId, since
            // SaveAccount is handed the id rather than returning one.
            int id = svc.Call(session, c => c.GetAccountId());
            // AreaId 0 is what later makes GetAccountArea report "None"; the account starts
            // active.
            var acc = new TBL_Account { GenInfoId = id, FirstName = name, TypeId = typeId, CRNo = cr, CPRNo = cpr, AreaId = 0, BankId = bankId, Inactive = false, AddBy = "admin", AddDt = DateTime.Now };
            // A null contact list becomes an empty one, so SaveAccount always receives a list.
            Assert.True(svc.Call(session, c => c.SaveAccount(acc, contacts ?? new List<AccountContact>())));
            return id;
        }

        [Fact]
        public void SaveFindEditAndAuditACustomerAccount()
        {
            string s = svc.SignIn(), name = Unique("Cust ");
            // A customer (type 2) with one 'P' and one 'M' contact; their numbers are expected
            // back in this order.
            int id = NewAccount(s, name, 2, "CR1", "CPR1", new List<AccountContact> { Contact('P', "Office", "17000001"), Contact('M', "Owner", "39000001") });

            // The unique name plus type "2" narrows the search to exactly this account, and
            // Account_type carries the type's name.
            var found = svc.Call(s, c => c.GetAccountSearchDetails(new List<string> { name, "2", "10" }));
            Assert.Equal(id, Assert.Single(found).GenInfoId);
            Assert.Equal("Customer", found[0].Account_type);
            var byId = svc.Call(s, c => c.GetAccountById(id));
            Assert.Equal(name, byId.FirstName);
            // GetAccountById returns the type name in Expr3.
            Assert.Equal("Customer", byId.Expr3);
            Assert.Equal("None", svc.Call(s, c => c.GetAccountArea(id)));
            // Ordering by Row_Id gives the contacts in the order they were saved.
            Assert.Equal(new[] { "17000001", "39000001" }, svc.Call(s, c => c.GetAccNumbr(id)).OrderBy(n => n.Row_Id).Select(n => n.ContactNmbr));
            // The new customer must turn up in each list that takes in customers, whether or not
            // the list is filtered by type 2.
            Assert.Contains(svc.Call(s, c => c.GetAccounts()), a => a.GenInfoId == id);
            Assert.Contains(svc.Call(s, c => c.GetCustomerName()), a => a.CustomerId == id);
            Assert.Contains(svc.Call(s, c => c.GetCustomerAccounts()), a => a.GenInfoId == id);
            Assert.Contains(svc.Call(s, c => c.SelectAccounts(2)), a => a.GenInfoId == id);
            Assert.Contains(svc.Call(s, c => c.GetAccName(2)), a => a.GenInfoId == id);

            // The edit: the client reads the account, audits the change, then saves it.
            TBL_Account acc = svc.Call(s, c => c.SelectAccount(id));
            acc.Email = "a@b.bh";
            acc.CRExpiryDt = new DateTime(2030, 1, 31);
            acc.ExpiryDt = new DateTime(2031, 6, 30);
            acc.EditBy = "admin";
            acc.EditDt = DateTime.Now;
            // The office number stays the same and the mobile number is new, so of the contacts
            // only "Mobile Number 1" should show in the audit.
            var contacts = new List<AccountContact> { Contact('P', "Office", "17000001"), Contact('M', "Owner", "39000002") };
            // The audit is written before the save, as the client does. The trail checked below
            // holds just the four fields that differ from the stored account.
            Assert.True(svc.Call(s, c => c.SaveAccountAuditTrial(acc, contacts)));
            Assert.True(svc.Call(s, c => c.SaveAccount(acc, contacts)));

            TBL_Account saved = svc.Call(s, c => c.SelectAccount(id));
            // Comparing object arrays checks the three edited fields in one assertion.
            Assert.Equal(new object[] { "a@b.bh", new DateTime(2030, 1, 31), new DateTime(2031, 6, 30) }, new object[] { saved.Email, saved.CRExpiryDt, saved.ExpiryDt });
            Assert.Equal(new[] { "17000001", "39000002" }, svc.Call(s, c => c.GetAccNumbr(id)).OrderBy(n => n.Row_Id).Select(n => n.ContactNmbr));
            var audit = svc.Call(s, c => c.GetAccountAuditTrail(id.ToString()));
            // The field names are sorted before comparing. EditBy changed too but is not among the
            // audited fields.
            Assert.Equal(new[] { "CR Expiry Date", "Email", "Expiry Date", "Mobile Number 1" }, audit.Select(a => a.FieldName).OrderBy(f => f));
            Assert.All(audit, a => Assert.Equal("admin", a.ChangeBy));
            Assert.Equal("39000002", audit.Single(a => a.FieldName == "Mobile Number 1").ChangeTo);
            // History keeps one row per saved version. Ordered by RecordId, the first is the
            // original with no email and the second is the edit.
            Assert.Equal(new[] { null, "a@b.bh" }, svc.Call(s, c => c.GetAccountHistoryAuditTaril(id)).OrderBy(h => h.RecordId).Select(h => h.Email));

            // An edit whose new contact can't be stored saves nothing: the account and its contacts stay.
            acc.Email = "c@d.bh";
            // The fault reaches the caller as a FaultException. The checks after it show the new
            // email was not kept either, so the account and contact changes stand or fall
            // together.
            Assert.ThrowsAny<FaultException>(() => svc.Call(s, c => c.SaveAccount(acc, new List<AccountContact> { Contact('P', "Accounts department, second floor, ask for the manager", "17000003") })));
            Assert.Equal("a@b.bh", svc.Call(s, c => c.SelectAccount(id)).Email);
            Assert.Equal(new[] { "17000001", "39000002" }, svc.Call(s, c => c.GetAccNumbr(id)).OrderBy(n => n.Row_Id).Select(n => n.ContactNmbr));
        }

        [Fact]
        public void DuplicateNameCprAndCrAreThoseOfAnotherAccount()
        {
            // A fresh name, CR number and CPR number, so only this account can clash.
            string s = svc.SignIn(), name = Unique("Dup "), cr = Unique("C"), cpr = Unique("P");
            int id = NewAccount(s, name, 2, cr, cpr);

            // A second account under a taken name is reported; the account's own name is not.
            Assert.True(svc.Call(s, c => c.ValidateDuplicateAccountName(" " + name.ToLower(), 2, null)));
            // Passing the account's own id leaves it out, as an edit of that same account needs.
            Assert.False(svc.Call(s, c => c.ValidateDuplicateAccountName(name, 2, id)));
            // Type 1 finds nothing, so the name check stays within one account type.
            Assert.False(svc.Call(s, c => c.ValidateDuplicateAccountName(name, 1, null)));

            // CPR follows the name check: a clash within type 2, none against the account itself,
            // none under type 1.
            Assert.True(svc.Call(s, c => c.ValidateDuplicateCPRNumber(cpr, name, null, 2)));
            Assert.False(svc.Call(s, c => c.ValidateDuplicateCPRNumber(cpr, name, id, 2)));
            Assert.False(svc.Call(s, c => c.ValidateDuplicateCPRNumber(cpr, name, null, 1)));

            // A CR number is a duplicate only under the same account name.
            Assert.True(svc.Call(s, c => c.ValidateDuplicateCRNumber(name, cr, null)));
            // As with the other checks, passing the account's own id excludes it.
            Assert.False(svc.Call(s, c => c.ValidateDuplicateCRNumber(name, cr, id)));
            // The same CR number under a different name is no duplicate.
            Assert.False(svc.Call(s, c => c.ValidateDuplicateCRNumber(Unique("Other "), cr, null)));
        }

        [Fact]
        public void AccountTypeListsHoldTheTypesTheirCodeNames()
        {
            string s = svc.SignIn();
            // The ids are ordered before comparing, so only the set 0 to 7 is checked.
            Assert.Equal(new[] { 0, 1, 2, 3, 4, 5, 6, 7 }, svc.Call(s, c => c.GetAccountTypes()).Select(t => t.TypeId).OrderBy(i => i));
            // There is no ordering here, so GetAccTypes must return 0, 4, 5 in exactly this order.
            Assert.Equal(new[] { 0, 4, 5 }, svc.Call(s, c => c.GetAccTypes()).Select(t => t.TypeId));
            Assert.Equal(new[] { 0, 1, 4, 5 }, svc.Call(s, c => c.GetAccType()).Select(t => t.TypeId).OrderBy(i => i));
            Assert.Equal(new[] { 0, 1, 2, 6, 7 }, svc.Call(s, c => c.GetPayTo()).Select(t => t.TypeId).OrderBy(i => i));

            // Customers (2) but not banks (4) are customer accounts; a bank account gives its bank's abbreviation.
            int bankId = svc.Call(s, c => c.GetBankId()).Value;
            string abbr = Unique("B");
            Assert.True(svc.Call(s, c => c.SaveBank(new TBL_Bank { BankId = bankId, BankName = Unique("Bank of "), BankAbbr = abbr }, 'N')));
            int bank = NewAccount(s, Unique("Bank "), 4, bankId: bankId);
            // Neither customer list picks up the bank account.
            Assert.DoesNotContain(svc.Call(s, c => c.GetCustomerAccounts()), a => a.GenInfoId == bank);
            Assert.DoesNotContain(svc.Call(s, c => c.GetAccounts()), a => a.GenInfoId == bank);
            // The abbreviation is reached through the account's BankId, so it equals the fresh
            // abbreviation just saved.
            Assert.Equal(abbr, svc.Call(s, c => c.GetAbbrevation(bank)));
        }
    }
}
