/*
 * Lookup lists and report data are read from the `db` context. Each method rethrows any error as a
 * FaultException<MyFaultException> that carries only the message. The lookup methods map database
 * rows into lists of data objects. The report methods take a list of strings, read each entry by
 * position, convert it to the type the stored procedure expects, then turn the rows into a
 * DataTable and a byte array through CompressedBinaryConverterData. The bank statement report also
 * works out running balances for each bank and account pair, and the outstanding report can drop
 * its contact columns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;

namespace NorroRel
{
    [SvcBehavior]
    public partial class NorroRel : IPCFS
    {
        /// <summary>
        /// Joins jobs to accounts on GenInfoId, leaves out accounts whose GenInfoId is 0, and
        /// orders the pairs by job number.
        /// </summary>
        public List<CustomerJob> SelectJobTypes()
        {
            try
            {
                var results = from j in db.TBL_Jobs
                              join a in db.TBL_Accounts on j.GenInfoId equals a.GenInfoId
                              where a.GenInfoId != 0
                              orderby j.JobNumber
                              select new
                              {
                                  j,
                                  a
                              };

              
                // CustomerName is a fixed-width label: the trimmed job number padded to 20
                // characters, then " | ", then the first name padded to 50. For example, "J7" and
                // "Lee" give "J7" plus 18 spaces, " | ", then "Lee" plus 47 spaces. A null
                // JobTypeID becomes 0.
                return (from h in results
                                          select new CustomerJob()
                                          {
                                              JobId = h.j.JobId,
                                              JobNumber = h.j.JobNumber.Trim(),
                                              JobTypeId = Convert.ToInt32(h.j.JobTypeID ?? 0),
                                              CustomerName = string.Format("{0, -20} | {1, -50}",
                                              h.j.JobNumber.Trim(), h.a.FirstName.Trim())
                                          }).ToList();
            }
            catch (Exception ex)
            {
                // Only ex.Message reaches the caller; the exception type and stack trace are not
                // sent in the fault.
                throw new FaultException<MyFaultException>(new MyFaultException
                {
                    ErrorMessage = ex.Message
                });
            }
        }

        /// <summary>
        /// Lists accounts other than GenInfoId 0, sorted by first name. A null TypeId or BankId is
        /// reported as 0.
        /// </summary>
        public List<Account> SelectExpTypes()
        {
            try
            {
                return (from a in db.TBL_Accounts
                               where a.GenInfoId != 0
                               orderby a.FirstName
                               select new Account()
                               {
                                   GenInfoId = a.GenInfoId,
                                   CustomerName = a.FirstName,
                                   TypeId = a.TypeId ?? 0,
                                   BankId = a.BankId ?? 0
                               }).ToList();
            }
            catch (Exception ex)
            {
                throw new FaultException<MyFaultException>(new MyFaultException
                {
                    ErrorMessage = ex.Message
                });
            }
        }

        /// <summary>
        /// Lists income account types whose id is not 0. JIncTypeDispOrder is carried as an Int16
        /// but is not used for sorting.
        /// </summary>
        public List<JobIncomeAcc> SelectExpenses()
        {
            try
            {
                var results = from jia in db.TBL_JobIncomeAccounts
                              where jia.JobIncTypeID != 0
                              select new JobIncomeAcc()
                              {
                                  JobIncTypeId = Convert.ToInt32(jia.JobIncTypeID),
                                  JobIncTypeDesc = jia.JobIncTypeDesc,
                                  JIncTypeDispOrder = Convert.ToInt16(jia.JIncTypeDispOrder)
                              };


                // Sorts by description rather than display order, and ToList runs the query inside
                // the try, so query errors become faults.
                return results.OrderBy(m => m.JobIncTypeDesc).ToList();
            }
            catch (Exception ex)
            {
                throw new FaultException<MyFaultException>(new MyFaultException
                {
                    ErrorMessage = ex.Message
                });
            }
        }

        /// <summary>
        /// obj needs at least ten entries in fixed positions: [0] is passed as a string, [1] as an
        /// int, [2] and [3] as dates, and [4] to [9] as ints. A missing entry or unparsable text
        /// raises an exception that is returned as a fault.
        /// </summary>
        public Byte[] GenerateExpenseReport(List<string> obj)
        {
            try
            {
                var rows = db.sp_GetAllExpenses(
                    obj[0],
                    Convert.ToInt32(obj[1]),
                    Convert.ToDateTime(obj[2]),
                    Convert.ToDateTime(obj[3]),
                    Convert.ToInt32(obj[4]),
                    Convert.ToInt32(obj[5]),
                    Convert.ToInt32(obj[6]),
                    Convert.ToInt32(obj[7]),
                    Convert.ToInt32(obj[8]),
                    Convert.ToInt32(obj[9])).ToList();
                // The procedure rows become a DataTable, which is then turned into the bytes
                // returned to the client.
                System.Data.DataTable dt = CompressedBinaryConverterData.ToDataTable(rows);
             
                return CompressedBinaryConverterData.ToByteArray(dt);
            }
            catch (Exception ex)
            {
                throw new FaultException<MyFaultException>(new MyFaultException
                {
                    ErrorMessage = ex.Message
                });
            }
        }

        /// <summary>
        /// obj[0] and obj[1] are parsed as dates and obj[2] as an int, in that order, for the
        /// markup procedure.
        /// </summary>
        public Byte[] GenerateMarkupReport(List<string> obj)
        {
            try
            {
                var rows = db.sp_GetAllMarkUps(
                    Convert.ToDateTime(obj[0]),
                    Convert.ToDateTime(obj[1]),
                    Convert.ToInt32(obj[2])).ToList();
                System.Data.DataTable dt = CompressedBinaryConverterData.ToDataTable(rows);
               
                return CompressedBinaryConverterData.ToByteArray(dt);
            }
            catch (Exception ex)
            {
                throw new FaultException<MyFaultException>(new MyFaultException
                {
                    ErrorMessage = ex.Message
                });
            }
        }

        /// <summary>
        /// obj[0] and obj[1] are dates and obj[2] and obj[3] are ints. The previous-statement query
        /// gets only the first date, with the same two ints.
        /// </summary>
        public Byte[] GenerateBankStmtReport(List<string> obj)
        {
            try
            {
                List<sp_GetAllBankStatementsResult> result = db.sp_GetAllBankStatements(
                                                                   Convert.ToDateTime(obj[0]),
                                                                   Convert.ToDateTime(obj[1]),
                                                                   Convert.ToInt32(obj[2]),
                                                                   Convert.ToInt32(obj[3])).ToList();
                List<sp_GetAllPreviousBankStatementsResult> previousRows = db.sp_GetAllPreviousBankStatements(
                                                                  Convert.ToDateTime(obj[0]),                                                                  
                                                                  Convert.ToInt32(obj[2]),
                                                                  Convert.ToInt32(obj[3])).ToList();
                // Groups rows by (BankId, GenInfoId) under a KeyValuePair whose Key is BankId and
                // whose Value is GenInfoId. GroupBy keeps the procedure's row order inside each
                // group, so balances build up in that order.
                var groups = result.GroupBy(x => new { x.BankId, x.GenInfoId }, x => x, (k, v) => new { k.BankId, k.GenInfoId, value = v.ToList() }).ToDictionary(x => new KeyValuePair<int, int>(x.BankId, x.GenInfoId), x => x.value);


                List<sp_GetAllBankStatementsResult> lstResult = new List<sp_GetAllBankStatementsResult>();
                // With no earlier rows at all, the else branch runs the same balance logic with
                // opening amounts of zero.
                if (previousRows.Count() > 0)
                {
                    foreach (var key in groups.Keys)
                    {
                        // Earlier rows for the same bank and account set this group's opening
                        // totals. If none match, both totals stay 0.
                        var pre = previousRows.Where(m => m.BankId == key.Key && m.GenInfoId == key.Value).ToList();
                        decimal debitAmount = 0;
                        decimal CreditAmount = 0;
                        if (pre.Count() > 0)
                        {
                            debitAmount = pre.Sum(m => m.PreDebit);
                            CreditAmount = pre.Sum(m => m.PreCredit);
                        }
                        var val = groups[key];
                        // The first row's balance is earlier credits minus earlier debits, plus
                        // its own credit minus its own debit. For example, earlier credit 500 and
                        // debit 200, with a first row debit of 50, gives 250.
                        var bal = (Convert.ToDouble(CreditAmount) - Convert.ToDouble(debitAmount)) + Convert.ToDouble(val[0].Credit)
                                            - Convert.ToDouble(val[0].Debit);
                        // The grouped rows are changed in place, so lstResult holds these same
                        // objects with their new balances.
                        val[0].Balance = Convert.ToDecimal(bal);
                        val[0].PreDebit = debitAmount;
                        val[0].PreCredit = CreditAmount;

                        // Each later row adds its credit and subtracts its debit from the row
                        // before it. Continuing the example, a credit of 100 gives 350. Every row
                        // in the group carries the same opening PreDebit and PreCredit.
                        for (int i = 1; i < val.Count(); i++)
                        {

                            var v = Convert.ToDouble(val[i - 1].Balance) + Convert.ToDouble(val[i].Credit)
                                - Convert.ToDouble(val[i].Debit);
                            val[i].Balance = Convert.ToDecimal(v);
                            val[i].PreDebit = debitAmount;
                            val[i].PreCredit = CreditAmount;
                        }
                        lstResult.AddRange(val);
                    }
                }
                else
                {
                    // With no earlier rows, each group starts from 0 and its first balance is just
                    // that row's credit minus debit.
                    foreach (var key in groups.Keys)
                    {
                        decimal debitAmount = 0;
                        decimal CreditAmount = 0;
                        var val = groups[key];
                        var bal = (Convert.ToDouble(CreditAmount) - Convert.ToDouble(debitAmount)) + Convert.ToDouble(val[0].Credit)
                                            - Convert.ToDouble(val[0].Debit);
                        val[0].Balance = Convert.ToDecimal(bal);
                        val[0].PreDebit = debitAmount;
                        val[0].PreCredit = CreditAmount;

                        for (int i = 1; i < val.Count(); i++)
                        {
                            var v = Convert.ToDouble(val[i - 1].Balance) + Convert.ToDouble(val[i].Credit)
                                - Convert.ToDouble(val[i].Debit);                            
                            val[i].Balance = Convert.ToDecimal(v);
                            val[i].PreDebit = debitAmount;
                            val[i].PreCredit = CreditAmount;
                        }                        
                        lstResult.AddRange(val);
                    }
                }

                // Groups are appended in dictionary key order, each kept as one block of rows.
                System.Data.DataTable dt = CompressedBinaryConverterData.ToDataTable(lstResult);
                return CompressedBinaryConverterData.ToByteArray(dt);
            }
            catch (Exception ex)
            {
                throw new FaultException<MyFaultException>(new MyFaultException
                {
                    ErrorMessage = ex.Message
                });
            }
        }

        /// <summary>
        /// obj gives two ints in [0] and [1] and a date in [2]. Summarized decides whether the
        /// contact and balance columns are removed.
        /// </summary>
        public Byte[] GenerateOutStandingSReport(List<string> obj = null, bool Summarized = false)
        {
            try
            {
                var rows = db.sp_OutStandingStmtSummarized(
                    Convert.ToInt32(obj[0]),
                    Convert.ToInt32(obj[1]),
                    Convert.ToDateTime(obj[2])).ToList();
                // DataTable column names use underscores where these labels have spaces, so "Phone
                // no" is removed as "Phone_no". If a column is absent, Columns.Remove throws and
                // the call fails as a fault.
                string[] columnsToRemove = { "Invoice to", "Phone no", "Mobile no", "Fax no", "Balance", "Followup by" };
                System.Data.DataTable dt;
                // Both branches build the same table; only the summarized one then removes the
                // listed columns.
                if (Summarized == true)
                {
                    dt = CompressedBinaryConverterData.ToDataTable(rows);
                    foreach (string column in columnsToRemove)
                        dt.Columns.Remove(column.Replace(' ', '_'));
                }
                else
                {
                    dt = CompressedBinaryConverterData.ToDataTable(rows);
                }
                return CompressedBinaryConverterData.ToByteArray(dt);
            }
            catch (Exception ex)
            {
                throw new FaultException<MyFaultException>(new MyFaultException
                {
                    ErrorMessage = ex.Message
                });
            }
        }
    }
}
