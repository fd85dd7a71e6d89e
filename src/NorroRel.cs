/*
 * Read-only WCF service operations over a LINQ to SQL data context `db`: login checks, dashboard
 * counts, lookup lists, duplicate checks for accounts, and history and audit-trail queries. Each
 * operation runs its query against the shared context and returns entities or small projected
 * types. Any exception is rethrown as a typed `FaultException<MyFaultException>` so the client
 * gets the message and stack trace. With `PerCall` instancing, every request gets a fresh service
 * object.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.SqlClient;
using System.Data.SqlClient;
using System.Linq;
using System.Security.Cryptography;
using System.ServiceModel;

namespace NorroRel
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerCall)]
    public partial class NorroRel : IPCFS
    {
        #region Security

        /// <summary>
        /// Returns null when no employee matches; otherwise copies the matched row into a
        /// `UserLogin`.
        /// </summary>
        public UserLogin ValidateUserLogin(string username, string password)
        {
            try
            {
                // The user name is compared case-insensitively by upper-casing both sides, while
                // the password must match exactly, and only employees whose GID is 1, 2, 3 or 4
                // can log in.
                TBL_Employee emp = db.TBL_Employees.Where(m => m.UserName.ToUpper().Equals(username.ToUpper()) && m.Password.Equals(password) && (m.GID.Equals(1) || m.GID.Equals(2) || m.GID.Equals(3) || m.GID.Equals(4))).FirstOrDefault();
                if (emp != null)
                {
                    UserLogin user = new UserLogin();
                    user.EmployeeId = emp.EmployeeId;
                    // A null GID maps to 0, although the query above only admits rows with GID 1
                    // to 4.
                    user.GId = (emp.GID != null) ? (int)emp.GID : 0;
                    user.UserName = emp.UserName;
                    user.FirstName = emp.FirstName;
                    user.LastName = emp.LastName;
                    // `IsActive` is the inverse of `Inactive`, and a null counts as active:
                    // `Inactive` true gives false, while `Inactive` null or false gives true.
                    user.IsActive = (emp.Inactive != null) ? !(bool)emp.Inactive : true;
                    return user;
                }
                else
                {
                    return null;
                }
            }
            catch (Exception ex)
            {
                // Every operation in this class uses this same wrapping, so callers see failures
                // as `FaultException<MyFaultException>` rather than as the original exception
                // type.
                throw new FaultException<MyFaultException>(new MyFaultException() { ErrorMessage = ex.Message, StackTraceMessage = ex.StackTrace });
            }
        }

        #endregion Security

        #region Job

        public sp_IsExpensePaidResult GetExpensePaid(int JobId, int JobIncTyeId)
        {
            try
            {
                // Takes only the first row from the procedure, giving null when it returns none.
                return db.sp_IsExpensePaid(JobId, JobIncTyeId).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw new FaultException<MyFaultException>(new MyFaultException() { ErrorMessage = ex.Message, StackTraceMessage = ex.StackTrace });
            }
        }

        /// <summary>
        /// Makes three separate queries and returns their results together in one
        /// `JobsOnDashBoard`.
        /// </summary>
        public JobsOnDashBoard GetJobsOnDashboard()
        {
            try
            {
                // Takes the procedure result as is, with no extra filtering.
                var dashJobs = db.sp_JobsOnDashBoard().ToList();
                // A job counts as pending when `Invoiced` equals 0. The ids are loaded and then
                // counted in memory, so `PendingJobs` is the number of such rows.
                var pendingJobIds = (from m in db.TBL_Jobs
                               where m.Invoiced.Equals(0)
                               select m.JobId).ToList();
                //-- getting pending jobs counting
                int PendingJobs = pendingJobIds.Count();
                //-- Getting on hold job ids
                var InactiveJobIds = db.TBL_Jobs.Where(m => m.HasInactiveInvoice.Equals(1)).Select(m => m.JobId).ToList();
                //-- Getting On Hold invoices counting
                int OnHoldInvoices = InactiveJobIds.Count();

                // `OnHoldInvoices` counts jobs whose `HasInactiveInvoice` equals 1, from the query
                // just above.
                return new JobsOnDashBoard
                    {
                        DashJobs = dashJobs,
                        PendingJobs = PendingJobs,
                        OnHoldInvoices = OnHoldInvoices
                    };
            }
            catch (Exception ex)
            {
                throw new FaultException<MyFaultException>(new MyFaultException() { ErrorMessage = ex.Message, StackTraceMessage = ex.StackTrace });
            }

        }

        #endregion

        #region Account

        public List<AccountType> GetAccountTypes()
        {
            try
            {
                // Projects to `AccountType` inside the query, sorted by `TypeName`, so only the id
                // and name come back.
                var items = db.TBL_AccountTypes.OrderBy(at => at.TypeName)
                .Select(at => new AccountType
                {
                    TypeId = at.TypeId,
                    TypeName = at.TypeName
                });
                return items.ToList();
            }
            catch (Exception ex)
            {
                throw new FaultException<MyFaultException>(new MyFaultException() { ErrorMessage = ex.Message, StackTraceMessage = ex.StackTrace });
            }
        }
        #endregion

        #region Print Reports

        #region Reporting lists and tabular forms

        #region Lists of Names - Employees & Banks

        public List<TBL_Bank> GetAllBanks()
        {
            try
            {
                // Returns the full bank entities ordered by `BankName`.
                return db.TBL_Banks.OrderBy(m => m.BankName).ToList();
            }
            catch (Exception ex)
            {
                throw new FaultException<MyFaultException>(new MyFaultException() { ErrorMessage = ex.Message, StackTraceMessage = ex.StackTrace });
            }
        }

        public List<Employee> GetAllEmployees()
        {
            try
            {
                // Only ids above 0 are listed. The display name is "First Last" with one space,
                // and the list is sorted on that combined string, which in effect sorts by first
                // name and then last name.
                var items = db.TBL_Employees.Where(emp => emp.EmployeeId > 0)
                              .Select(emp => new Employee
                              {
                                  EmployeeId = emp.EmployeeId,
                                  EmployeeName = emp.FirstName + " " + emp.LastName
                              }).OrderBy(m => m.EmployeeName);
                return items.ToList();
            }
            catch (Exception ex)
            {
                throw new FaultException<MyFaultException>(new MyFaultException() { ErrorMessage = ex.Message, StackTraceMessage = ex.StackTrace });
            }
        }

        /// <summary>
        /// Gives the next account id as the highest `GenInfoId` plus one.
        /// </summary>
        public int GetAccountId()
        {
            try
            {
                // The cast to `int?` makes `Max` return null on an empty table instead of
                // throwing, so an empty table gives 1. A highest id of 41 gives 42.
                return (db.TBL_Accounts.Max(m => (int?)m.GenInfoId) ?? 0) + 1;
            }
            catch (Exception ex)
            {
                throw new FaultException<MyFaultException>(new MyFaultException() { ErrorMessage = ex.Message, StackTraceMessage = ex.StackTrace });
            }

        }

        #region Modified Verison

        /// <summary>
        /// To get duplicate CPR No
        /// </summary>
        /// <param name="CPRNumber"></param>
        /// <returns>Flag</returns>
        public bool ValidateDuplicateCPRNumber(string CPRNumber, string AccountName, Int32? AccId, int AccTypeId)
        {
            try
            {
                // The duplicate test runs in a stored procedure, which gets the account id, type
                // and trimmed name along with the number.
                var AccountCount = db.sp_Accounts_ValidateDuplicateCRPNO(AccId, AccTypeId, AccountName.Trim(), CPRNumber).FirstOrDefault();
                // Any non-zero `Count` means a duplicate exists: 2 gives true and 0 gives false.
                if (Convert.ToBoolean(AccountCount.Count))
                    return true;
                else
                    return false;
            }
            catch (Exception ex)
            {
                throw new FaultException<MyFaultException>(new MyFaultException() { ErrorMessage = ex.Message, StackTraceMessage = ex.StackTrace });
            }
        }

        /// <summary>
        /// Returns true when another account of the same type already has this name.
        /// </summary>
        public bool ValidateDuplicateAccountName(string accName, int accTypeId, int? id)
        {
            try
            {
                // A null id becomes 0. Because rows with `GenInfoId` 0 are excluded anyway, a new
                // record is checked against all existing accounts.
                id = (id == null) ? 0 : id;
                // Names are trimmed and upper-cased on both sides. When editing, passing the
                // record's own id leaves it out, so account 7 named "Acme" is not reported as a
                // duplicate of itself.
                var acc = db.TBL_Accounts.Where(m => m.FirstName.Trim().ToUpper().Equals(accName.Trim().ToUpper()) && m.TypeId.Equals(accTypeId) && m.GenInfoId != 0 && m.GenInfoId != id).FirstOrDefault();
                return (acc == null) ? false : true;
            }
            catch (Exception ex)
            {
                throw new FaultException<MyFaultException>(new MyFaultException() { ErrorMessage = ex.Message, StackTraceMessage = ex.StackTrace });
            }
        }

        public bool ValidateDuplicateCRNumber(string AccountName, string CRNumber, int? id)
        {
            try
            {
                // A null id becomes 0, as in the account-name check.
                id = (id == null) ? 0 : id;
                // A duplicate here needs both the same CR number and the same name, compared
                // trimmed and case-insensitively, in any account type.
                var acc = db.TBL_Accounts.Where(m => m.CRNo.Trim().ToUpper().Equals(CRNumber.Trim().ToUpper()) && m.GenInfoId != 0 && m.GenInfoId != id && m.FirstName.Trim().ToUpper().Equals(AccountName.Trim().ToUpper())).FirstOrDefault();
                return (acc == null) ? false : true;
            }
            catch (Exception ex)
            {
                throw new FaultException<MyFaultException>(new MyFaultException() { ErrorMessage = ex.Message, StackTraceMessage = ex.StackTrace });
            }
        }

        #endregion Modified Verison

        #endregion Lists of Names - Employees & Banks

        #region Audit Taril / Log Data Layouts

        /// <summary>
        /// Gets the Account History
        /// </summary>
        /// <param name="Id"></param>
        /// <returns></returns>
        public List<TBL_Account_History> GetAccountHistoryAuditTaril(int Id)
        {
            try
            {
                // Returns every history row for the account, in whatever order the database
                // returns them.
                return db.TBL_Account_Histories.Where(x => x.GenInfoId == Id).ToList();
            }
            catch (Exception ex)
            {
                throw new FaultException<MyFaultException>(new MyFaultException() { ErrorMessage = ex.Message, StackTraceMessage = ex.StackTrace });
            }
        }

        /// <summary>
        /// Gets the Job History
        /// </summary>
        /// <param name="Id"></param>
        /// <returns></returns>
        public List<TBL_Job_History> GetJobHistoryAuditTrail(int Id)
        {
            try
            {
                // Returns every history row for the job, with no ordering applied.
                return db.TBL_Job_Histories.Where(x => x.JobId == Id).ToList();
            }
            catch (Exception ex)
            {
                throw new FaultException<MyFaultException>(new MyFaultException() { ErrorMessage = ex.Message, StackTraceMessage = ex.StackTrace });
            }
        }

        /// <summary>
        /// Gets the audit rows whose string primary key matches and whose screen name is exactly
        /// "Job", newest first.
        /// </summary>
        public List<TBL_AuditTrail> GetJobAuditTrail(string PrimaryKey)
        {
            try
            {
                return db.TBL_AuditTrails.Where(x => x.PrimaryKey == PrimaryKey && x.ScreenName == "Job").OrderByDescending(x => x.ActionDate).ToList();
            }
            catch (Exception ex)
            {
                throw new FaultException<MyFaultException>(new MyFaultException() { ErrorMessage = ex.Message, StackTraceMessage = ex.StackTrace });
            }
        }

        /// <summary>
        /// Same as the job audit query, but for rows whose screen name is "Expense".
        /// </summary>
        public List<TBL_AuditTrail> GetExpenseAuditTrail(string PrimaryKey)
        {
            try
            {
                return db.TBL_AuditTrails.Where(x => x.PrimaryKey == PrimaryKey && x.ScreenName == "Expense").OrderByDescending(x => x.ActionDate).ToList();
            }
            catch (Exception ex)
            {
                throw new FaultException<MyFaultException>(new MyFaultException() { ErrorMessage = ex.Message, StackTraceMessage = ex.StackTrace });
            }
        }

        /// <summary>
        /// Same as the job audit query, but for rows whose screen name is "Invoice".
        /// </summary>
        public List<TBL_AuditTrail> GetInvoiceAuditTrail(string PrimaryKey)
        {
            try
            {
                return db.TBL_AuditTrails.Where(x => x.PrimaryKey == PrimaryKey && x.ScreenName == "Invoice").OrderByDescending(x => x.ActionDate).ToList();
            }
            catch (Exception ex)
            {
                throw new FaultException<MyFaultException>(new MyFaultException() { ErrorMessage = ex.Message, StackTraceMessage = ex.StackTrace });
            }
        }

        #endregion Audit Taril / Log Data Layouts

        #endregion

        #endregion
    }
}
