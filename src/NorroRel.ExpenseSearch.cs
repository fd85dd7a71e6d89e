/*
 * Service methods that read jobs, accounts, account types, expense rows and cargo types through
 * the shared db context and hand the results to callers. Each method does its work inside a try
 * block, and any exception comes back to the caller as a FaultException<MyFaultException> carrying
 * the original message and stack trace. GetExpenseDetail and GetExpenseDetail1 turn the same list
 * of string filters into the same stored procedure call. The first turns the rows into a DataTable
 * and then a byte array through CompressedBinaryConverterData, and the second returns the typed
 * rows as they are.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using System.ServiceModel.Activation;

namespace NorroRel
{
    public partial class NorroRel : IPCFS
    {

        #region JOB
        /// <summary>
        /// Returns the jobs of one account, joined to TBL_Accounts on GenInfoId and ordered by job
        /// number, filtered on the Invoiced and HasInactiveInvoice flags. An account with no
        /// matching jobs gives an empty list.
        /// </summary>
        public List<CustomerJob> SelectAllCustomerJobs(int Geninfoid)
        {
            List<CustomerJob> lst = null;

            try
            {
                lst = (from j in db.TBL_Jobs
                       join a in db.TBL_Accounts on j.GenInfoId equals a.GenInfoId
                       where a.GenInfoId == Geninfoid
                       && (j.Invoiced.Equals(0) || (j.Invoiced.Equals(1) && j.HasInactiveInvoice.Equals(1)))
                       orderby j.JobNumber
                       select new CustomerJob()
                       {
                           // Nulls get defaults in the projection: a missing JobDate becomes the
                           // current time, a missing JobTypeID becomes 0, and a null flag becomes
                           // 0. So a job with no date and no type comes back as JobDate = now and
                           // JobTypeId = 0.
                           JobId = j.JobId,
                           JobNumber = j.JobNumber.Trim(),
                           JobDate = j.JobDate ?? DateTime.Now,
                           JobTypeId = (int)(j.JobTypeID ?? 0),
                           Invoiced = Convert.ToInt32(j.Invoiced ?? false),
                           HasInactiveInvoice = Convert.ToInt32(j.HasInactiveInvoice ?? false),
                           GenInfoId = a.GenInfoId,
                           CustomerName = a.FirstName.Trim()
                       }
                     ).ToList();
            }
            catch (Exception ex)
            {
                // The catch always rethrows, so the return below runs only after the query has
                // fully run; lst is never returned as null.
                throw new FaultException<MyFaultException>(new MyFaultException()
                {
                    ErrorMessage = ex.Message,
                    StackTraceMessage = ex.StackTrace
                });
            }

            return lst;
        }

        #endregion
        #region Account
        public List<TBL_Account> GetAccName(int TypeId)
        {
            List<TBL_Account> lisAc = null;
            try
            {
                // ToList runs the query inside the try, so database errors become faults. Accounts
                // come back sorted by FirstName.
                lisAc = db.TBL_Accounts.Where(x => x.TypeId == TypeId).OrderBy(x => x.FirstName).ToList();
            }
            catch (Exception ex)
            {
                throw new FaultException<MyFaultException>(new MyFaultException()
                {
                    ErrorMessage = ex.Message,
                    StackTraceMessage = ex.StackTrace
                });
            }
            return lisAc;
        }

        public List<TBL_AccountType> GetAccType()
        {
            List<TBL_AccountType> lis = null;
            try
            {
                // Only these four TypeId values are returned, sorted by TypeName; rows with any
                // other TypeId are left out.
                int[] typeIds = { 0, 1, 4, 5 };
                lis = db.TBL_AccountTypes.Where(a => typeIds.Contains(a.TypeId)).OrderBy(a => a.TypeName).ToList();
            }
            catch (Exception ex)
            {
                throw new FaultException<MyFaultException>(new MyFaultException()
                {
                    ErrorMessage = ex.Message,
                    StackTraceMessage = ex.StackTrace
                });
            }
            return lis;
        }

        #endregion
        #region Expense
        public List<sp_GetExpenseGridByIdResult> GetExpenseGridById(int jobId)
        {
            try
            {
                // ToList reads every row inside the try, so errors raised while reading the
                // procedure's results are also turned into faults.
                return db.sp_GetExpenseGridById(jobId).ToList();
            }
            catch (Exception ex)
            {
                throw new FaultException<MyFaultException>(new MyFaultException()
                {
                    ErrorMessage = ex.Message,
                    StackTraceMessage = ex.StackTrace
                });
            }
        }

        public byte[] GetExpenseDetail(List<string> str = null)
        {
            try
            {
                // A non-null str must hold at least 29 entries in the order the procedure's
                // parameters expect. A null list does not raise: every parameter gets its default (0,
                // DateTime.MinValue or null). A shorter non-null list, or a value that fails date
                // or number conversion, raises here and returns as a fault.
                var Res = db.sp_GetExpenseSearchDetail(Convert.ToDateTime(str?[0]), Convert.ToDateTime(str?[1]), Convert.ToDateTime(str?[2]), 
                    Convert.ToDateTime(str?[3]), str?[4], Convert.ToInt32(str?[5]), str?[6], str?[7], str?[8], str?[9], Convert.ToInt32(str?[10]), str?[11],
                    Convert.ToInt32(str?[12]), Convert.ToInt32(str?[13]), Convert.ToDecimal(str?[14]),
                    Convert.ToDateTime(str?[15]), Convert.ToDateTime(str?[16]), Convert.ToDateTime(str?[17]), Convert.ToDateTime(str?[18]),
                    Convert.ToDateTime(str?[19]), Convert.ToDateTime(str?[20]), Convert.ToInt32(str?[21]), Convert.ToInt32(str?[22]),
                    Convert.ToInt32(str?[23]), Convert.ToInt32(str?[24]),
                    Convert.ToInt32(str?[25]), Convert.ToInt32(str?[26]), Convert.ToInt32(str?[27]), Convert.ToInt32(str?[28])).ToList();

                // These 16 property names are passed along with the procedure rows to ToDataTable,
                // which builds the table that is sent back.
                string[] strPropertyName = {"Inactive","Exp_date","Expense","Exp_type","Customer","Job_ref","Inv_ref","Exp_amount","Exp_account","Cheque_no"
                    ,"Cheque_date","Remarks","Add_by","Add_date","Edit_by","Edit_date"};

                System.Data.DataTable dtS = CompressedBinaryConverterData.ToDataTable(strPropertyName, Res);

                // The caller receives the table as a byte array, not as typed rows;
                // GetExpenseDetail1 returns the same rows without this conversion.
                return CompressedBinaryConverterData.ToByteArray(dtS);
            }
            catch (Exception ex)
            {
                throw new FaultException<MyFaultException>(new MyFaultException()
                {
                    ErrorMessage = ex.Message,
                    StackTraceMessage = ex.StackTrace
                });
            }
        }

        /// <summary>
        /// Makes the same stored procedure call as GetExpenseDetail, with the same rules for str:
        /// null gives every parameter its default, and a non-null list needs at least 29 entries
        /// that convert. The rows come back as typed results.
        /// </summary>
        public List<sp_GetExpenseSearchDetailResult> GetExpenseDetail1(List<string> str = null)
        {
            try
            {
                return db.sp_GetExpenseSearchDetail(Convert.ToDateTime(str?[0]), Convert.ToDateTime(str?[1]), Convert.ToDateTime(str?[2]),
                    Convert.ToDateTime(str?[3]), str?[4], Convert.ToInt32(str?[5]), str?[6], str?[7], str?[8], str?[9], Convert.ToInt32(str?[10]), str?[11],
                    Convert.ToInt32(str?[12]), Convert.ToInt32(str?[13]), Convert.ToDecimal(str?[14]),
                    Convert.ToDateTime(str?[15]), Convert.ToDateTime(str?[16]), Convert.ToDateTime(str?[17]), Convert.ToDateTime(str?[18]),
                    Convert.ToDateTime(str?[19]), Convert.ToDateTime(str?[20]), Convert.ToInt32(str?[21]), Convert.ToInt32(str?[22]),
                    Convert.ToInt32(str?[23]), Convert.ToInt32(str?[24]),
                    Convert.ToInt32(str?[25]), Convert.ToInt32(str?[26]), Convert.ToInt32(str?[27]), Convert.ToInt32(str?[28])).ToList();
            }
            catch (Exception ex)
            {
                throw new FaultException<MyFaultException>(new MyFaultException()
                {
                    ErrorMessage = ex.Message,
                    StackTraceMessage = ex.StackTrace
                });
            }
        }
        #endregion
        /// <summary>
        /// Returns every cargo type row in the order the database gives, with no filter or sort. An
        /// empty table gives an empty list.
        /// </summary>
        public List<TBL_CargoType> GetCargoType()
        {
            try
            {

                return db.TBL_CargoTypes.ToList();
            }
            catch (Exception ex)
            {
                throw new FaultException<MyFaultException>(new MyFaultException()
                {
                    ErrorMessage = ex.Message,
                    StackTraceMessage = ex.StackTrace
                });

            }
           
        }
    }
}
