/*
 * Serves report, lookup, session and duplicate-check operations for the service contract, all
 * through the one shared data context held in the db field. The report methods parse positional
 * string arguments, run a stored procedure and sometimes recompute running balances per group in
 * memory. They then hand the rows to CompressedBinaryConverterData, first as a DataTable and then
 * as a byte array. The session methods create, look up, refresh and delete session rows keyed by a
 * GUID string, and IsValidateUser decides whether an incoming call may proceed. Most methods
 * rethrow any exception as a typed MyFaultException fault so the client gets the message and stack
 * trace.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization.Json;
using System.ServiceModel;
using System.ServiceModel.Activation;
using System.ServiceModel.Channels;
using System.Configuration;

using System.Data;


namespace NorroRel
{
    public partial class NorroRel : IPCFS
    {
        /// <summary>
        /// One data context shared by every method of this partial class; CommandTimeout is in
        /// seconds, so each command may run up to ten minutes, which the long report procedures may
        /// need.
        /// </summary>
        DBDataContext db = new DBDataContext() { CommandTimeout = 600 };

        #region Reports
        /// <summary>
        /// Expects seven positional arguments: ints at 0, 1, 4, 5 and 6, and dates at 2 and 3. If
        /// obj is null, each obj?[n] is a null string, so Convert gives 0 for the ints and
        /// DateTime.MinValue for the dates. A non-null list with fewer than seven items throws, and
        /// the exception is returned as a fault.
        /// </summary>
        public Byte[] GenerateOutStandingDReport(List<string> obj = null)
        {
            try
            {
                var result = db.sp_GetAllOutStandingStmtDetailed(Convert.ToInt32(obj?[0]), Convert.ToInt32(obj?[1]), Convert.ToDateTime(obj?[2]),
                Convert.ToDateTime(obj?[3]), Convert.ToInt32(obj?[4]), Convert.ToInt32(obj?[5]), Convert.ToInt32(obj?[6])).ToList();

                // Groups the rows by GenInfoId, keeping procedure order inside each group, so the
                // running total below restarts for each GenInfoId. Every group has at least one
                // row, so temp[0] always exists.
                var ResultGroupByKey = result.GroupBy(x => x.GenInfoId, x => x, (k, v) => new { key = k, value = v.ToList() }).ToDictionary(x => x.key, x => x.value);
                List<sp_GetAllOutStandingStmtDetailedResult> lstOutStandStmt = new List<sp_GetAllOutStandingStmtDetailedResult>();
                foreach (var genInfoId in ResultGroupByKey.Keys)
                {
                    List<sp_GetAllOutStandingStmtDetailedResult> temp = ResultGroupByKey[genInfoId];

                    // The first row of a group seeds the chain: its own BBF is kept and its
                    // RunningTotal equals its Balance.
                    double BBF = Convert.ToDouble(temp[0].BBF);
                    double runningBalance = Convert.ToDouble(temp[0].Balance);

                    temp[0].BBF = Convert.ToDecimal(BBF);
                    temp[0].RunningTotal = Convert.ToDecimal(runningBalance);

                    // Each later row carries the previous RunningTotal as its BBF and adds its own
                    // Balance to it. For example, balances 100, -30 and 50 give running totals
                    // 100, 70 and 120, with BBF values of the group's own BBF, then 100, then 70.
                    for (int i = 1; i < temp.Count(); i++)
                    {
                        double nextRunningBalance = Convert.ToDouble(temp[i].Balance) + Convert.ToDouble(temp[i - 1].RunningTotal);
                        temp[i].BBF = Convert.ToDecimal(temp[i - 1].RunningTotal);
                        temp[i].RunningTotal = Convert.ToDecimal(nextRunningBalance);
                    }
                    // Groups are appended whole, so each group's rows stay contiguous in the
                    // output. An empty procedure result yields an empty list and an empty table.
                    lstOutStandStmt.AddRange(temp);
                }

                // The row list is turned into a DataTable and then into the byte array that the
                // client receives.
                DataTable dt = CompressedBinaryConverterData.ToDataTable(lstOutStandStmt);
                return CompressedBinaryConverterData.ToByteArray(dt);

            }
            catch (Exception e)
            {
                // Wraps any failure, including bad argument conversion, as a typed fault carrying
                // the original message and stack trace.
                throw new FaultException<MyFaultException>(new MyFaultException()
                {
                    ErrorMessage = e.Message,
                    StackTraceMessage = e.StackTrace
                });
            }
        }

        /// <summary>
        /// Expects five positional arguments: ints at 0, 1 and 4, and dates at 2 and 3. Unlike the
        /// outstanding report, obj is dereferenced directly, so a null list raises an exception
        /// that ends up as a fault.
        /// </summary>
        public Byte[] GenerateSOAReport(List<string> obj)
        {
            try
            {
                var result = db.sp_GetAllStatementOfAccounts(Convert.ToInt32(obj[0]),
                    Convert.ToInt32(obj[1]), Convert.ToDateTime(obj[2]),
                    Convert.ToDateTime(obj[3]), Convert.ToInt32(obj[4])).ToList();

                // Fetches the pre-period movements using only the first two ids and the start
                // date. These give each customer's opening debit and credit.
                var PreviousStmt = db.sp_GetAllPreviousStatementOfAccounts(Convert.ToInt32(obj[0]), Convert.ToInt32(obj[1]), Convert.ToDateTime(obj[2])).ToList();



                // Groups the period rows per customer so that each customer gets its own running
                // balance.
                var ResultGroupByKey = result.GroupBy(x => x.CustomerId, x => x, (k, v) => new { key = k, value = v.ToList() }).ToDictionary(x => x.key, x => x.value);

                List<sp_GetAllStatementOfAccountsResult> lstStmt = new List<sp_GetAllStatementOfAccountsResult>();
                // The two branches compute the same running balance. This first one takes the
                // opening amounts from the previous-statement rows; the other uses zero when no
                // previous rows exist at all.
                if (PreviousStmt.Count() > 0)
                {
                    foreach (var custID in ResultGroupByKey.Keys)
                    {

                        // A customer with no previous rows keeps opening debit and credit of 0,
                        // even when other customers have previous rows.
                        var prevStmt = PreviousStmt.Where(m => m.CustomerId == custID).ToList();
                        decimal DebitAmt = 0;
                        decimal CreditAmt = 0;

                        if (prevStmt.Count() > 0)
                        {
                            DebitAmt = prevStmt.Sum(m => m.PreDebit);
                            CreditAmt = prevStmt.Sum(m => m.PreCredit);

                        }
                        var temp = ResultGroupByKey[custID];


                        // Opening balance is previous debit minus previous credit, plus the first
                        // row's debit minus its credit. For example, previous debit 500, previous
                        // credit 200, then a first row with debit 100 gives 400.
                        double runningBalance = Convert.ToDouble(DebitAmt) - Convert.ToDouble(CreditAmt) + Convert.ToDouble(temp[0].Debit) - Convert.ToDouble(temp[0].Credit);

                        temp[0].Balance = Convert.ToDecimal(runningBalance);
                        // Every row of the customer is stamped with the same opening debit and
                        // credit, so each row carries the brought-forward figures.
                        temp[0].PreDebit = DebitAmt;
                        temp[0].PreCredit = CreditAmt;

                        // Each later balance is the previous row's balance plus this row's debit
                        // minus its credit. Continuing the example, a row with credit 150 gives
                        // 400 - 150 = 250.
                        for (int i = 1; i < temp.Count(); i++)
                        {
                            double nextRunningBalance = Convert.ToDouble(temp[i - 1].Balance) + Convert.ToDouble(temp[i].Debit) - Convert.ToDouble(temp[i].Credit);
                            temp[i].Balance = Convert.ToDecimal(nextRunningBalance);
                            temp[i].PreDebit = DebitAmt;
                            temp[i].PreCredit = CreditAmt;
                        }
                        lstStmt.AddRange(temp);
                    }
                }
                else
                {
                    foreach (var custID in ResultGroupByKey.Keys)
                    {
                        // No previous statements exist for anyone, so the opening amounts are zero
                        // and the balance starts from the first row's debit minus its credit.
                        decimal DebitAmt = 0;
                        decimal CreditAmt = 0;

                        var temp = ResultGroupByKey[custID];

                        double runningBalance = Convert.ToDouble(DebitAmt) - Convert.ToDouble(CreditAmt) + Convert.ToDouble(temp[0].Debit) - Convert.ToDouble(temp[0].Credit);

                        temp[0].Balance = Convert.ToDecimal(runningBalance);
                        temp[0].PreDebit = DebitAmt;
                        temp[0].PreCredit = CreditAmt;

                        for (int i = 1; i < temp.Count(); i++)
                        {
                            double nextRunningBalance = Convert.ToDouble(temp[i - 1].Balance) + Convert.ToDouble(temp[i].Debit) - Convert.ToDouble(temp[i].Credit);
                            temp[i].Balance = Convert.ToDecimal(nextRunningBalance);
                            temp[i].PreDebit = DebitAmt;
                            temp[i].PreCredit = CreditAmt;
                        }
                        lstStmt.AddRange(temp);
                    }
                }
                // Rows go out grouped by customer, in the same DataTable-then-bytes form as the
                // other reports.
                DataTable dt = CompressedBinaryConverterData.ToDataTable(lstStmt);
                return CompressedBinaryConverterData.ToByteArray(dt);

            }
            catch (Exception e)
            {
                throw new FaultException<MyFaultException>(new MyFaultException()
                {
                    ErrorMessage = e.Message,
                    StackTraceMessage = e.StackTrace
                });
            }
        }

        /// <summary>
        /// Expects ten positional arguments: ints at 0 and 1, raw strings at 2 and 9, and dates at
        /// 3 to 8. A null list turns these into 0, null strings and DateTime.MinValue.
        /// </summary>
        public Byte[] GetChequeInUseReports(List<string> param = null)
        {
            try
            {
                var data = db.sp_GetChequeInUseReports(Convert.ToInt32(param?[0])
                   , Convert.ToInt32(param?[1]), param?[2], Convert.ToDateTime(param?[3])
                   , Convert.ToDateTime(param?[4]), Convert.ToDateTime(param?[5])
                   , Convert.ToDateTime(param?[6]), Convert.ToDateTime(param?[7])
                   , Convert.ToDateTime(param?[8]), param?[9]).ToList();

                // The fifteen column names are passed with the rows to the converter's overload
                // that takes a name list. Adding a column to the procedure result therefore also
                // means editing this array.
                var cols = new string[]{   "Account_name",
                                            "Cheque_date",
                                            "Cheque_no",
                                            "Cheque_amount",
                                            "Job_date",
                                            "Job_no",
                                            "PV_date",
                                            "PV_ref",
                                            "Customer",
                                            "Paid_to",
                                            "Used_in",
                                            "Add_by",
                                            "Add_date",
                                            "Edit_by",
                                            "Edit_date"};
                DataTable dt = CompressedBinaryConverterData.ToDataTable(cols, data);

                return CompressedBinaryConverterData.ToByteArray(dt);

            }
            catch (Exception e)
            {
                throw new FaultException<MyFaultException>(new MyFaultException()
                {
                    ErrorMessage = e.Message,
                    StackTraceMessage = e.StackTrace
                });
            }
        }
        #endregion

        #region Used_In

        /// <summary>
        /// Builds a fixed in-memory list with no database call: ID 0 has an empty type, 1 is
        /// Expense and 2 is Payments.
        /// </summary>
        public List<Used_In> GetUsed_In()
        {
            try
            {
                List<Used_In> usedInList = new List<Used_In>();
                string[] typeNames = new string[3] { "", "Expense", "Payments" };

                // The upper bound 2 must stay equal to the last index of typeNames; a longer loop
                // would index past the array.
                for (int id = 0; id <= 2; id++)
                {
                    Used_In usedIn = new Used_In();
                    usedIn.ID = id;
                    usedIn.Type = typeNames[id];
                    usedInList.Add(usedIn);
                }
                return usedInList;
            }
            catch (Exception e)
            {
                throw new FaultException<MyFaultException>(new MyFaultException()
                {
                    ErrorMessage = e.Message,
                    StackTraceMessage = e.StackTrace
                });
            }
        }
        #endregion
        #region Session

        /// <summary>
        /// Runs the stored procedure that matches the given name. Any name not listed falls through
        /// and nothing runs. No try block is used here, so database errors reach the caller
        /// unwrapped.
        /// </summary>
        public void DBRefresh(string sp)
        {
            switch (sp)
            {
                case "Invoice":
                    db.sp_AlterGetInvoiceSearch();
                    break;
                case "Receipt":
                    db.sp_AlterGetPendingInvoicesDetails();
                    break;
                case "PaymentCreditor":
                    db.sp_AlterGetPaymentDetailByCreditor();
                    break;
                case "PaymentDebtor":
                    db.sp_AlterGetPaymentDetailByDebtor();
                    break;
                case "OutStandingSummarized":
                    db.sp_AlterOutStandingStmtSummarized();
                    break;
                case "OutStandingDetailed":
                    db.sp_AlterGetAllOutStandingStmtDetailed();
                    break;
                case "StatementAccount":
                    db.sp_AlterGetAllStatementOfAccounts();
                    break;
            }
        }


        /// <summary>
        /// Returns the EmployeeId of the first row the procedure returns for the user name, or the
        /// default 0 when no row comes back.
        /// </summary>
        public Int64 GetEmployeeId(string UserName)
        {
            return db.sp_GetUserId(UserName).Select(x => x.EmployeeId).FirstOrDefault();
        }

        /// <summary>
        /// Creates a new session keyed by a fresh GUID string and records the caller's remote IP
        /// address. The lifetime comes from the timetolive app setting; a missing setting converts
        /// to 0.
        /// </summary>
        public String CreateToken(string UserName, string Password)
        {
            string sessionKey = Convert.ToString(System.Guid.NewGuid());
            RemoteEndpointMessageProperty clientEndpoint = OperationContext.Current.IncomingMessageProperties[RemoteEndpointMessageProperty.Name] as RemoteEndpointMessageProperty;
            string ipAddress = clientEndpoint.Address;
            int timetolive = Convert.ToInt32(ConfigurationManager.AppSettings["timetolive"]);
            // A user name with no match gives user id 0, which is still passed to the session
            // insert.
            Int64 UserId = GetEmployeeId(UserName);
            String SessionFootPrint = "";
            // Add New Session..
            db.sp_AddSession(sessionKey, UserId, UserName, Password, timetolive, ipAddress, ref SessionFootPrint);
            return SessionFootPrint;
        }
        /// <summary>
        /// Maps the first matching session row to a SessionToken; it returns null when the key has
        /// no row, which IsValidateUser and RefreshToken rely on.
        /// </summary>
        public SessionToken GetSessionTokenBySessionKey(String SessionKey)
        {
            return db.sp_GetSessionTokenBySessionKey(SessionKey).Select(x => new SessionToken { SessionKey = x.sessionkey, ExpiryTime = x.expirytime, UserId = Convert.ToInt64(x.userid) }).FirstOrDefault();
        }
        /// <summary>
        /// Returns the first session key recorded for the employee, or null when there is none.
        /// </summary>
        public String GetSessionTokenByUserId(int? EmployeeId)
        {
            return db.sp_GetSessionTokenByEmployeeId(EmployeeId).Select(x => x.sessionkey).FirstOrDefault();
        }

        /// <summary>
        /// A known session passes only while its expiry time is not earlier than the server's local
        /// current time.
        /// </summary>
        public Boolean IsValidateUser(String sessionToken, String url)
        {
            SessionToken sessionData = GetSessionTokenBySessionKey(sessionToken);
            if (sessionData != null)
            {
                return (sessionData.ExpiryTime >= DateTime.Now);
            }
            else
                return ((url == "http://tempuri.org/IPCFS/ValidateUserLogin") || (url == "http://tempuri.org/IPCFS/CreateToken"));
        }
        /// <summary>
        /// Takes the session key from the SessionHeader HTTP header of the current request. This
        /// needs an HTTP request property on the incoming message; without one, requestProperty is
        /// null.
        /// </summary>
        public void DeleteSession(string a)
        {
            //remove session
            OperationContext context = OperationContext.Current;
            MessageProperties prop = context.IncomingMessageProperties;
            HttpRequestMessageProperty requestProperty = prop[HttpRequestMessageProperty.Name] as HttpRequestMessageProperty;
            string sessionKey = requestProperty.Headers["SessionHeader"];

            db.sp_DeleteSession(sessionKey);
        }
        /// <summary>
        /// Updates the session only when the key resolves to a stored token, passing the stored
        /// user id. It returns true in every case, including an unknown key.
        /// </summary>
        public bool RefreshToken(String sessionKey)
        {
            SessionToken sessionToken = GetSessionTokenBySessionKey(sessionKey);

            if (sessionToken != null)
            {
                Int64 Empid = sessionToken.UserId;
                // Update Session...
                db.sp_UpdateSession(sessionKey, Empid);
            }
            return true;
        }

        #endregion
        #region -Validate Duplicate Passed-
        /// <summary>
        /// Returns true when the trimmed, upper-cased name clashes with an active carrier. More
        /// than one active match always counts as a duplicate.
        /// </summary>
        public bool ValidateDuplicateCarrierName(short id, string Carrier)
        {
            try
            {
                var objListCarrier = db.TBL_Carriers.Where(m => m.CarrierDesc.Trim().ToUpper().Equals(Carrier.Trim().ToUpper()) && m.inactive == false).ToList();
                if (objListCarrier.Count > 1)
                {
                    return true;
                }
                else
                {
                    // With at most one active match, it is a duplicate only if that match belongs
                    // to another id. For example, renaming carrier 5 to its own name finds only
                    // itself and returns false, while a match on carrier 7 returns true.
                    var objCarrier = db.TBL_Carriers.Where(m => m.CarrierDesc.Trim().ToUpper().Equals(Carrier.Trim().ToUpper()) && m.CarrierID != id && m.inactive == false).FirstOrDefault();
                    if (objCarrier == null)
                        return false;
                    else
                        return true;
                }
            }
            catch (Exception e)
            {
                throw new FaultException<MyFaultException>(new MyFaultException()
                {
                    ErrorMessage = e.Message,
                    StackTraceMessage = e.StackTrace
                });
            }
        }
        /// <summary>
        /// Uses the same duplicate rule as carriers, applied to active countries by name and
        /// CountryID.
        /// </summary>
        public bool ValidateDuplicateCountry(short id, string Country)
        {
            try
            {
                var objListCountry = db.TBL_Countries.Where(m => m.CountryName.Trim().ToUpper().Equals(Country.Trim().ToUpper()) && m.inactive == false).ToList();
                if (objListCountry.Count > 1)
                {
                    return true;
                }
                else
                {
                    var objCountry = db.TBL_Countries.Where(m => m.CountryName.Trim().ToUpper().Equals(Country.Trim().ToUpper()) && m.CountryID != id && m.inactive == false).FirstOrDefault();
                    if (objCountry == null)
                        return false;
                    else
                        return true;
                }
            }
            catch (Exception e)
            {
                throw new FaultException<MyFaultException>(new MyFaultException()
                {
                    ErrorMessage = e.Message,
                    StackTraceMessage = e.StackTrace
                });
            }
        }
        /// <summary>
        /// Uses the same duplicate rule, applied to areas; this table's flag is spelled Inactive.
        /// </summary>
        public bool ValidateDuplicateArea(short id, string area)
        {
            try
            {
                var objListArea = db.TBL_Areas.Where(m => m.AreaName.Trim().ToUpper().Equals(area.Trim().ToUpper()) && m.Inactive == false).ToList();
                if (objListArea.Count > 1)
                {
                    return true;
                }
                else
                {
                    var objArea = db.TBL_Areas.Where(m => m.AreaName.Trim().ToUpper().Equals(area.Trim().ToUpper()) && m.AreaId != id && m.Inactive == false).FirstOrDefault();
                    if (objArea == null)
                        return false;
                    else
                        return true;
                }
            }
            catch (Exception e)
            {
                throw new FaultException<MyFaultException>(new MyFaultException()
                {
                    ErrorMessage = e.Message,
                    StackTraceMessage = e.StackTrace
                });
            }
        }
        /// <summary>
        /// Uses the same duplicate rule, applied to active storage locations by description and
        /// StorageLocID.
        /// </summary>
        public bool ValidateDuplicateStorageLocation(short id, string storagelocation)
        {
            try
            {
                var objListlocation = db.TBL_StorageLocations.Where(m => m.StorageLocDesc.Trim().ToUpper().Equals(storagelocation.Trim().ToUpper()) && m.inactive == false).ToList();
                if (objListlocation.Count > 1)
                {
                    return true;
                }
                else
                {
                    var objLocation = db.TBL_StorageLocations.Where(m => m.StorageLocDesc.Trim().ToUpper().Equals(storagelocation.Trim().ToUpper()) && m.StorageLocID != id && m.inactive == false).FirstOrDefault();
                    if (objLocation == null)
                        return false;
                    else
                        return true;
                }
            }
            catch (Exception e)
            {
                throw new FaultException<MyFaultException>(new MyFaultException()
                {
                    ErrorMessage = e.Message,
                    StackTraceMessage = e.StackTrace
                });
            }
        }
        #endregion
        #region -GetName-
        /// <summary>
        /// Returns the first account row for the id, or null when the procedure returns nothing.
        /// </summary>
        public sp_GetAccountByIdResult GetAccountById(int? AccId)
        {
            try
            {
                return db.sp_GetAccountById(AccId).FirstOrDefault();
            }
            catch (Exception e)
            {
                throw new FaultException<MyFaultException>(new MyFaultException()
                {
                    ErrorMessage = e.Message,
                    StackTraceMessage = e.StackTrace
                });
            }
        }
        /// <summary>
        /// Returns the first job row for the id, or null when nothing matches.
        /// </summary>
        public sp_GetJobByIdResult GetJobById(int? JobId)
        {
            try
            {
                return db.sp_GetJobById(JobId).FirstOrDefault();
            }
            catch (Exception e)
            {
                throw new FaultException<MyFaultException>(new MyFaultException()
                {
                    ErrorMessage = e.Message,
                    StackTraceMessage = e.StackTrace
                });
            }
        }
        #endregion

        #region TBL_Bank
        /// <summary>
        /// Mode is handed unchanged to the save procedure, which decides what to do with it. The
        /// method returns true whenever the call does not throw.
        /// </summary>
        public bool SaveBank(TBL_Bank b, char Mode)
        {
            try
            {
                db.sp_TBL_Bank_Save(b.BankId, b.BankName, b.BankAbbr, Mode);
                return true;
            }
            catch (Exception e)
            {
                throw new FaultException<MyFaultException>(new MyFaultException()
                {
                    ErrorMessage = e.Message,
                    StackTraceMessage = e.StackTrace
                });
            }
        }
        /// <summary>
        /// Proposes the next bank id as the stored maximum plus one; for example, a maximum of 7
        /// gives 8.
        /// </summary>
        public int? GetBankId()
        {
            try
            {
                return db.sp_TBL_Bank_GetMaxId().Select(x => x.BankId).FirstOrDefault() + 1;
            }
            catch (Exception e)
            {
                throw new FaultException<MyFaultException>(new MyFaultException()
                {
                    ErrorMessage = e.Message,
                    StackTraceMessage = e.StackTrace
                });
            }
        }
        /// <summary>
        /// Returns how many rows the bank lookup procedure returns for the given name and id; the
        /// caller treats that count as the existence test.
        /// </summary>
        public int CheckBankExists(string BankName, int BankId)
        {
            try
            {
                return db.sp_TBL_Bank_Get(BankName, BankId).Count();
            }
            catch (Exception e)
            {
                throw new FaultException<MyFaultException>(new MyFaultException()
                {
                    ErrorMessage = e.Message,
                    StackTraceMessage = e.StackTrace
                });
            }
        }
        #endregion
        /// <summary>
        /// Passes null for both filters of the same lookup procedure used by CheckBankExists. It
        /// has no fault wrapping.
        /// </summary>
        public List<sp_TBL_Bank_GetResult> GetBank()
        {
            return db.sp_TBL_Bank_Get(null, null).ToList();
        }
        /// <summary>
        /// Returns the print rows for one job; DisplayLogo is passed straight to the procedure.
        /// </summary>
        public List<sp_PrintJobByIdResult> GenerateDailyNoteJobByIdPrint(int JobId, int DisplayLogo)
        {
            try
            {
                return db.sp_PrintJobById(JobId, DisplayLogo).ToList();
            }
            catch (Exception e)
            {
                throw new FaultException<MyFaultException>(new MyFaultException()
                {
                    ErrorMessage = e.Message,
                    StackTraceMessage = e.StackTrace
                });
            }
        }
    }
}
