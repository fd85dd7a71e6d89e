/*
 * Serves employee records and several lookup lists (security groups, income accounts, countries,
 * storage locations, carriers and invoice types) for the IPCFS contract, reading and writing
 * through the LINQ to SQL context held in the shared db member. Saving an employee inserts or
 * updates the employee row by EmployeeId, then inserts or updates each bank, passport and visa row
 * by Row_Id. GetEmployeeId and GetEmployeeCode suggest the next id and code from stored rows, and
 * CheckDuplicateUserName lets a caller test a login name before saving. Lookup methods return
 * lists sorted by name or description and add or edit single rows by id. Every method turns any
 * exception into a FaultException<MyFaultException> that carries the message and stack trace.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.ServiceModel;
namespace NorroRel
{
    public partial class NorroRel : IPCFS
    {
        /// <summary>
        /// Counts the other employees who already use this login name. Both sides are upper-cased
        /// and trimmed, so "jsmith " and "JSmith" collide. The row with employeeid is skipped, so
        /// pass the edited employee's own id to keep it from counting itself; a result of 0 means
        /// the name is free.
        /// </summary>
        public int CheckDuplicateUserName(string username, int employeeid)
        {
            try
            {
                return db.TBL_Employees.Where(m => m.UserName.ToUpper().Trim().Equals(username.ToUpper().Trim()) & m.EmployeeId != employeeid).Count();
            }
            catch (Exception ex)
            {                
                // The typed fault lets the WCF client receive the original message and stack trace
                // instead of a generic service error; each method below ends with the same catch.
                throw new FaultException<MyFaultException>(new MyFaultException()
                {
                    ErrorMessage=ex.Message,
                    StackTraceMessage=ex.StackTrace
                });
            }
        }

        /// <summary>
        /// Builds the next employee code for a prefix: the trimmed prefix followed by a number
        /// padded to at least five digits. A null code makes Trim throw, and the caller gets a
        /// fault.
        /// </summary>
        public string GetEmployeeCode(string code)
        {
            string employeeCode = null;
            try
            {
                string lcode = code.Trim();
                // The latest code is picked by the highest EmployeeId, not by the largest numeric
                // suffix, so numbering continues from the most recently created employee whose
                // code starts with this prefix.
                string maxItemCode = db.TBL_Employees.Where(m => m.EmployeeCode.StartsWith(code.Trim())).OrderByDescending(m => m.EmployeeId).Select(m => m.EmployeeCode).FirstOrDefault();
                if (!string.IsNullOrWhiteSpace(maxItemCode))
                {
                    string itemCode = maxItemCode.Trim();
                    if (!string.IsNullOrWhiteSpace(itemCode))
                    {
                        // Everything after the prefix must parse as an integer, or Convert.ToInt32
                        // throws and the caller gets a fault. Example: prefix "EMP" and latest
                        // code "EMP00041" give "00041", then 42, then "EMP00042".
                        string trimItemCode = itemCode.Substring(lcode.Length);
                        int codeNum = Convert.ToInt32(trimItemCode.Trim()) + 1;
                        // D5 pads to five digits but never truncates, so 100000 is written in full
                        // with six digits.
                        employeeCode = string.Format("{0}{1:D5}", lcode, codeNum);
                    }
                    else
                    {
                        employeeCode = string.Format("{0}{1:D5}", lcode, 1);
                    }
                }
                else
                {
                    // No stored code starts with this prefix yet, so numbering starts at 1, for
                    // example "EMP00001" for prefix "EMP".
                    employeeCode = string.Format("{0}{1:D5}", lcode, 1);
                }
            }
            catch (Exception ex)
            {                
                throw new  FaultException<MyFaultException>(new MyFaultException()
                {
                    ErrorMessage=ex.Message,
                    StackTraceMessage=ex.StackTrace
                });
            }

            return employeeCode;
        }

        /// <summary>
        /// Returns security groups as Sec_Group objects holding id, name and remarks, sorted by
        /// name.
        /// </summary>
        public List<Sec_Group> GetSec_Group()
        {
            List<Sec_Group> secList;
            try
            {
                // Building the query runs nothing; ToList executes it after the sort on GName has
                // been added.
                var secQry = db.TBL_SEC_Groups.Select(secg => new Sec_Group
                {
                    GID = secg.GID,
                    GName = secg.GName,
                    GRemarks = secg.GRemarks
                });
                secList = secQry.OrderBy(x => x.GName).ToList();
            }
            catch (Exception ex)
            {                
                throw new FaultException<MyFaultException>(new MyFaultException() {
                    ErrorMessage = ex.Message,
                    StackTraceMessage = ex.StackTrace
                });
            }
            return secList;
        }

        /// <summary>
        /// Suggests the next employee id as the highest stored id plus one. Nothing is written, so
        /// the number is not reserved, and another save could use it first.
        /// </summary>
        public int GetEmployeeId()
        {
            int employeeId;
            try
            {
                // The cast to int? makes Max return null on an empty table instead of throwing, so
                // the first id is 1; with a highest id of 57 the result is 58.
                employeeId = (db.TBL_Employees.Max(m => (int?)m.EmployeeId) ?? 0) + 1;
            }
            catch (Exception ex)
            {                
                throw new FaultException<MyFaultException>(new MyFaultException()
                {
                    ErrorMessage=ex.Message,
                    StackTraceMessage=ex.StackTrace
                });
            }

            return employeeId;
        }
        /// <summary>
        /// Saves an employee together with its bank, passport and visa rows, and returns true or
        /// throws a fault; it never returns false. Each SubmitChanges call is submitted separately,
        /// so a failure partway leaves the earlier rows saved.
        /// </summary>
        public bool SaveEmployee(TBL_Employee emp, List<TBL_Employee_Bank> ebanks, List<TBL_Employee_Passport> epasses, List<TBL_Employee_Visa> evisas)
        {
            bool returnValue;
            try
            {
                // Whether a row with this EmployeeId exists decides between insert and update; an
                // id with no row, such as one from GetEmployeeId, inserts the passed object as is.
                TBL_Employee dbEmpl = db.TBL_Employees.Where(m => m.EmployeeId.Equals(emp.EmployeeId)).FirstOrDefault();
                if (dbEmpl == null)
                {
                    db.TBL_Employees.InsertOnSubmit(emp);
                    db.SubmitChanges();
                }
                else
                {
                    // Only the fields assigned here are copied onto the stored row; any other
                    // column keeps its stored value.
                    dbEmpl.Employee = emp.Employee;
                    dbEmpl.FirstName = emp.FirstName;
                    dbEmpl.MiddleName = emp.MiddleName;
                    dbEmpl.LastName = emp.LastName;
                    dbEmpl.Gender = emp.Gender;
                    dbEmpl.DoB = emp.DoB;
                    // A status of exactly "Inactive" forces the Inactive flag on. Any other status
                    // takes the caller's flag, so an active status does not clear the flag by
                    // itself.
                    if (emp.Stus == "Inactive")
                    {
                        dbEmpl.Inactive = true;
                    }
                    else
                    {
                        dbEmpl.Inactive = emp.Inactive;
                    }
                    dbEmpl.Stus = emp.Stus;
                    dbEmpl.HiredDt = emp.HiredDt;
                    dbEmpl.TerminateddDt = emp.TerminateddDt;
                    dbEmpl.Department = emp.Department;
                    dbEmpl.Position = emp.Position;
                    dbEmpl.Category = emp.Category;
                    dbEmpl.Location = emp.Location;
                    dbEmpl.Sitte = emp.Sitte;
                    dbEmpl.email = emp.email;
                    dbEmpl.PreAddress = emp.PreAddress;
                    dbEmpl.PreCity = emp.PreCity;
                    dbEmpl.PreState = emp.PreState;
                    dbEmpl.PrePostalCode = emp.PrePostalCode;
                    dbEmpl.PreCountry = emp.PreCountry;
                    dbEmpl.PerAddress = emp.PerAddress;
                    dbEmpl.PerCity = emp.PerCity;
                    dbEmpl.PerState = emp.PerState;
                    dbEmpl.PerPostalCode = emp.PerPostalCode;
                    dbEmpl.PerCountry = emp.PerCountry;
                    dbEmpl.EditBy = emp.EditBy;
                    dbEmpl.EditDt = emp.EditDt;
                    dbEmpl.CPR = emp.CPR;
                    dbEmpl.CPRExpires = emp.CPRExpires;
                    dbEmpl.GID = emp.GID;
                    dbEmpl.Password = emp.Password; 
                    dbEmpl.UserName = emp.UserName;
                    db.SubmitChanges();
                    
                }
               
                // Child rows are matched by Row_Id. Stored rows that the caller left out of a list
                // are not deleted, and a null list throws after the employee row has already been
                // submitted.
                foreach (var eb in ebanks)
                {
                    TBL_Employee_Bank dbEB = db.TBL_Employee_Banks.Where(m => m.Row_Id.Equals(eb.Row_Id)).FirstOrDefault();
                    if (dbEB == null)
                    {
                        // A new row is built instead of inserting eb itself. EmployeeId comes from
                        // emp, so the child always links to the saved employee, and Row_Id is not
                        // copied from the input.
                        TBL_Employee_Bank newEb = new TBL_Employee_Bank();
                        newEb.EmployeeId = emp.EmployeeId;
                        newEb.AccountNum = eb.AccountNum;
                        newEb.AccountName = eb.AccountName;
                        newEb.Bank = eb.Bank;                        
                        newEb.AddBy=eb.AddBy;
                        newEb.AddDt=eb.AddDt;
                        newEb.EditBy=eb.EditBy;
                        newEb.EditDt=eb.EditDt;
                        db.TBL_Employee_Banks.InsertOnSubmit(newEb);
                        db.SubmitChanges();
                    }
                    else
                    {
                        // Updates leave EmployeeId, AddBy and AddDt as stored, so this path cannot
                        // move a row to another employee.
                        dbEB.AccountNum = eb.AccountNum;
                        dbEB.AccountName = eb.AccountName;
                        dbEB.Bank = eb.Bank;
                        dbEB.EditBy = eb.EditBy;
                        dbEB.EditDt = eb.EditDt;
                        db.SubmitChanges();
                    }
                }
               
                foreach (var ep in epasses)
                {
                    TBL_Employee_Passport dbEP = db.TBL_Employee_Passports.Where(m => m.Row_Id.Equals(ep.Row_Id)).FirstOrDefault();
                    if (dbEP == null)
                    {
                        // Same pattern as bank rows: the new passport links to emp.EmployeeId and
                        // takes no Row_Id from the input.
                        TBL_Employee_Passport newEP = new TBL_Employee_Passport();
                        newEP.EmployeeId = emp.EmployeeId;
                        newEP.PassportNum = ep.PassportNum;
                        newEP.IssueDt = ep.IssueDt;
                        newEP.ExpiryDt = ep.ExpiryDt;
                        newEP.Nationality = ep.Nationality;                        
                        newEP.AddBy = ep.AddBy;
                        newEP.AddDt = ep.AddDt;
                        newEP.EditBy = ep.EditBy;
                        newEP.EditDt = ep.EditDt;
                        db.TBL_Employee_Passports.InsertOnSubmit(newEP);
                        db.SubmitChanges();
                    }
                    else
                    {
                        // Only these fields change; the owning employee and the add stamp stay as
                        // stored.
                        dbEP.PassportNum = ep.PassportNum;
                        dbEP.IssueDt = ep.IssueDt;
                        dbEP.ExpiryDt = ep.ExpiryDt;
                        dbEP.Nationality = ep.Nationality;
                        dbEP.EditBy = ep.EditBy;
                        dbEP.EditDt = ep.EditDt;
                        db.SubmitChanges();
                    }

                }
               
                foreach (var ev in evisas)
                {
                    TBL_Employee_Visa dbEV = db.TBL_Employee_Visas.Where(m => m.Row_Id.Equals(ev.Row_Id)).FirstOrDefault();
                    if (dbEV == null)
                    {
                        // Visa rows follow the same insert-or-update rules as bank and passport
                        // rows.
                        TBL_Employee_Visa newEV = new TBL_Employee_Visa();
                        newEV.EmployeeId = emp.EmployeeId;
                        newEV.Visa = ev.Visa;
                        newEV.IssueDt = ev.IssueDt;
                        newEV.ExpiryDt = ev.ExpiryDt;
                        newEV.Country = ev.Country;                        
                        newEV.AddBy = ev.AddBy;
                        newEV.AddDt = ev.AddDt;
                        newEV.EditBy = ev.EditBy;
                        newEV.EditDt = ev.EditDt;
                        db.TBL_Employee_Visas.InsertOnSubmit(newEV);
                        db.SubmitChanges();
                    }
                    else
                    {
                        dbEV.Visa = ev.Visa;
                        dbEV.IssueDt = ev.IssueDt;
                        dbEV.ExpiryDt = ev.ExpiryDt;
                        dbEV.Country = ev.Country;
                        dbEV.EditBy = ev.EditBy;
                        dbEV.EditDt = ev.EditDt;
                        db.SubmitChanges();
                    }
                }
                
                returnValue = true; 
            }
            catch (Exception ex)
            {
                throw new FaultException<MyFaultException>(new MyFaultException()
                {
                    ErrorMessage=ex.Message,
                    StackTraceMessage=ex.StackTrace
                });
            }
            return returnValue;
        }
        /// <summary>
        /// Passes three search values to the stored procedure: obj[0] as given, and obj[1] and
        /// obj[2] converted to int. With no list, the null-conditional indexers give null and
        /// Convert.ToInt32 turns null into 0, so the call becomes (null, 0, 0). A list with fewer
        /// than three items makes the indexer throw, and a non-numeric entry fails conversion; both
        /// reach the caller as faults.
        /// </summary>
        public List<sp_GetEmployeeSearchDetailsResult> GetEmployeeSearchDetails(List<string> obj = null)
        {
            try
            {
                return db.sp_GetEmployeeSearchDetails(obj?[0],
                    Convert.ToInt32(obj?[1])
                    , Convert.ToInt32(obj?[2])).ToList();
                    
            }
            catch (Exception ex)
            {                
                throw new FaultException<MyFaultException>(new MyFaultException()
                {
                    ErrorMessage=ex.Message,
                    StackTraceMessage=ex.StackTrace
                });
            }
        }

        /// <summary>
        /// Returns every income account row, sorted by JobIncTypeDesc.
        /// </summary>
        public List<TBL_JobIncomeAccount> GetIncomeAccounts()
        {
            List<TBL_JobIncomeAccount> lstIA;
            try
            {
                lstIA = db.TBL_JobIncomeAccounts.OrderBy(x => x.JobIncTypeDesc).ToList();                
            }
            catch (Exception ex)
            {
                throw new FaultException<MyFaultException>(new MyFaultException()
                {
                    ErrorMessage = ex.Message,
                    StackTraceMessage = ex.StackTrace
                });
            }
            return lstIA;
        }

        /// <summary>
        /// Inserts the passed row as is and returns true once it is submitted; any database error
        /// reaches the caller as a fault.
        /// </summary>
        public bool AddIncomeAccounts(TBL_JobIncomeAccount ia)
        {
            try
            {
                db.TBL_JobIncomeAccounts.InsertOnSubmit(ia);                
                db.SubmitChanges();
                return true;                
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
        /// Finds the row by JobIncTypeID and copies the description and the other listed fields
        /// onto it. If no row matches, ia is null, the first assignment throws, and the catch
        /// returns a fault.
        /// </summary>
        public bool EditIncomeAccount(TBL_JobIncomeAccount tj)
        {
            bool done;
            try
            {
                TBL_JobIncomeAccount ia = db.TBL_JobIncomeAccounts.Where(x => x.JobIncTypeID == tj.JobIncTypeID).FirstOrDefault();
                ia.JobIncTypeDesc = tj.JobIncTypeDesc;
                ia.Air = tj.Air;
                ia.Land = tj.Land;
                ia.Sea = tj.Sea;
                ia.Imp = tj.Imp;
                ia.Exp = tj.Exp;
                ia.VATForDomestic = tj.VATForDomestic;
                ia.VATForInternational = tj.VATForInternational;
                db.SubmitChanges();
                done = true;
            }
            catch (Exception ex)
            {
                throw new FaultException<MyFaultException>(new MyFaultException()
                {
                    ErrorMessage = ex.Message,
                    StackTraceMessage = ex.StackTrace
                });
            }
            return done;
        }

        /// <summary>
        /// Returns countries sorted by name, leaving out the row with CountryID 0, and maps the
        /// stored inactive column to Inactive.
        /// </summary>
        public List<Country> GetCountries()
        {
            List<Country> lstC;
            try
            {
                var tcqry = db.TBL_Countries.Where(tc => tc.CountryID != 0).OrderBy(tc => tc.CountryName).Select(tc => new Country
                {
                    CountryID = tc.CountryID,
                    CountryName = tc.CountryName,
                    Inactive = tc.inactive
                });
                lstC = tcqry.ToList();                
            }
            catch (Exception ex)
            {
                throw new FaultException<MyFaultException>(new MyFaultException()
                {
                    ErrorMessage = ex.Message,
                    StackTraceMessage = ex.StackTrace
                });
            }
            return lstC;
        }

        /// <summary>
        /// The int id is narrowed with Convert.ToInt16, so any id outside -32768 to 32767 throws
        /// OverflowException and becomes a fault. The name is written to both CountryName and
        /// CountryDesc.
        /// </summary>
        public bool AddCountry(int ID, string CountryName, bool Inactive)
        {
            try
            {
                TBL_Country ct = new TBL_Country();
                ct.CountryID = Convert.ToInt16(ID);
                ct.CountryName = CountryName;
                ct.CountryDesc = CountryName;
                ct.inactive = Inactive;
                db.TBL_Countries.InsertOnSubmit(ct);
                db.SubmitChanges();
                return true;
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
        /// Updates by id and keeps name and description equal. An unknown id leaves cnt null, so
        /// the assignment throws and the caller gets a fault.
        /// </summary>
        public bool EditCountry(int ID, string CountryName, bool Inactive)
        {
            bool done;
            try
            {
                TBL_Country cnt = db.TBL_Countries.Where(x => x.CountryID == ID).FirstOrDefault();
                cnt.CountryName = CountryName;
                cnt.CountryDesc = CountryName;
                cnt.inactive = Inactive;
                db.SubmitChanges();
                done = true;
            }
            catch (Exception ex)
            {
                throw new FaultException<MyFaultException>(new MyFaultException()
                {
                    ErrorMessage = ex.Message,
                    StackTraceMessage = ex.StackTrace
                });
            }
            return done;
        }

        /// <summary>
        /// Returns all storage locations sorted by description, inactive ones included.
        /// </summary>
        public List<TBL_StorageLocation> GetStorageLoc()
        {
            List<TBL_StorageLocation> lstSL;
            try
            {
                lstSL = db.TBL_StorageLocations.OrderBy(x => x.StorageLocDesc).ToList();
            }
            catch (Exception ex)
            {
                throw new FaultException<MyFaultException>(new MyFaultException()
                {
                    ErrorMessage = ex.Message,
                    StackTraceMessage = ex.StackTrace
                });
            }
            return lstSL;
        }

        /// <summary>
        /// As with countries, the id must fit in a short or Convert.ToInt16 throws; the name goes
        /// to StorageLocDesc.
        /// </summary>
        public bool AddStorageLoc(int ID, string StorageName, bool Inactive)
        {
            try
            {
                TBL_StorageLocation sl = new TBL_StorageLocation();
                sl.StorageLocID = Convert.ToInt16(ID);
                sl.StorageLocDesc = StorageName;
                sl.inactive = Inactive;
                db.TBL_StorageLocations.InsertOnSubmit(sl);
                db.SubmitChanges();
                return true;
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
        /// Only the description and the inactive flag change. An unknown id makes sl null, and the
        /// update ends in a fault.
        /// </summary>
        public bool EditStorage(int ID, string StorageName, bool Inactive)
        {
            bool done;
            try
            {
                TBL_StorageLocation sl = db.TBL_StorageLocations.Where(x => x.StorageLocID == ID).FirstOrDefault();
                sl.StorageLocDesc = StorageName;
                sl.inactive = Inactive;
                db.SubmitChanges();
                done = true;
            }
            catch (Exception ex)
            {
                throw new FaultException<MyFaultException>(new MyFaultException()
                {
                    ErrorMessage = ex.Message,
                    StackTraceMessage = ex.StackTrace
                });
            }
            return done;
        }

        /// <summary>
        /// Returns all carriers sorted by description, inactive ones included.
        /// </summary>
        public List<TBL_Carrier> GetCarriers()
        {
            List<TBL_Carrier> lstCarrier;
            try
            {
                lstCarrier = db.TBL_Carriers.OrderBy(m=>m.CarrierDesc).ToList();
            }
            catch (Exception ex)
            {
                throw new FaultException<MyFaultException>(new MyFaultException()
                {
                    ErrorMessage = ex.Message,
                    StackTraceMessage = ex.StackTrace
                });
            }
            return lstCarrier;
        }

        /// <summary>
        /// The id follows the same short-range rule as the other add methods; the name is stored in
        /// CarrierDesc.
        /// </summary>
        public bool AddCarrier(int ID, string CarrierName, bool inactive)
        {
            try
            {
                TBL_Carrier crr = new TBL_Carrier();
                crr.CarrierID = Convert.ToInt16(ID);
                crr.CarrierDesc = CarrierName;
                crr.inactive = inactive;
                db.TBL_Carriers.InsertOnSubmit(crr);
                db.SubmitChanges();
                return true;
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
        /// An unknown id leaves crr null, so the update throws and reaches the caller as a fault.
        /// </summary>
        public bool EditCarrier(int ID, string CarrierName, bool inactive)
        {
            bool done;
            try
            {
                TBL_Carrier crr = db.TBL_Carriers.Where(x => x.CarrierID == ID).FirstOrDefault();
                crr.CarrierDesc = CarrierName;
                crr.inactive = inactive;
                db.SubmitChanges();
                done = true;
            }
            catch (Exception ex)
            {
                throw new FaultException<MyFaultException>(new MyFaultException()
                {
                    ErrorMessage = ex.Message,
                    StackTraceMessage = ex.StackTrace
                });
            }
            return done;
        }

        /// <summary>
        /// Returns invoice type rows sorted by InvTypeDesc.
        /// </summary>
        public List<TBL_InvType> GetCustomDecl()
        {
            List<TBL_InvType> lstInvType;
            try
            {
                lstInvType = db.TBL_InvTypes.OrderBy(x=>x.InvTypeDesc).ToList();
            }
            catch (Exception ex)
            {
                throw new FaultException<MyFaultException>(new MyFaultException()
                {
                    ErrorMessage = ex.Message,
                    StackTraceMessage = ex.StackTrace
                });
            }
            return lstInvType;
        }

        /// <summary>
        /// Adds an invoice type from an id and description only; unlike the other lookups, it takes
        /// no inactive flag. The id must fit in a short.
        /// </summary>
        public bool AddCustomDecl(int ID, string CustomName)
        {
            try
            {
                TBL_InvType cdecl = new TBL_InvType();
                cdecl.InvTypeID = Convert.ToInt16(ID);
                cdecl.InvTypeDesc = CustomName;
                db.TBL_InvTypes.InsertOnSubmit(cdecl);
                db.SubmitChanges();
                return true;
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
        /// Changes only InvTypeDesc. An unknown id makes tbi null, and the caller gets a fault.
        /// </summary>
        public bool EditCustomDecl(int ID, string CustomName)
        {
            bool done;
            try
            {
                TBL_InvType tbi = db.TBL_InvTypes.Where(x => x.InvTypeID == ID).FirstOrDefault();
                tbi.InvTypeDesc = CustomName;
                db.SubmitChanges();
                done = true;
            }
            catch (Exception ex)
            {
                throw new FaultException<MyFaultException>(new MyFaultException()
                {
                    ErrorMessage = ex.Message,
                    StackTraceMessage = ex.StackTrace
                });
            }
            return done;
        }
    }
}
