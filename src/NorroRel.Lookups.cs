/*
 * Service operations that read and maintain the area, department, position and site lookup tables,
 * compute next-ID values for several tables, and list customer jobs for invoicing, all through the
 * shared db data context. Each Get method runs one sorted query and materialises it with ToList
 * inside the try, so query errors surface there rather than later at the caller. Add and Edit
 * methods stage one insert or change one loaded row and call SubmitChanges at once, so every call
 * is its own database write and returns true only after that write succeeds. Several Max methods
 * read the same ID columns that the Add methods write, and the Add methods take that ID as a
 * caller-supplied parameter. Every method catches any exception and rethrows it as a
 * FaultException carrying MyFaultException, so clients receive a typed fault.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Data.Linq;

namespace NorroRel
{
    public partial class NorroRel : IPCFS
    {
        // ---------------------- AREA ----------------------

        //Get List of Areas
        public List<Area> GetArea()
        {
            List<Area> obj;
            try
            {
                // Rows with AreaId 0 are left out of the list; the rest are sorted by name and
                // projected into Area objects, with the stored Inactive value converted to bool.
                var q = from a in db.TBL_Areas where a.AreaId !=0 orderby a.AreaName select new Area{AreaID = a.AreaId, AreaName =a.AreaName, Inactive= Convert.ToBoolean(a.Inactive)};
                // ToList runs the query here, inside the try, so a database error is caught and
                // wrapped below; returning the unexecuted query would defer that error past the
                // catch.
                obj = q.ToList();
            }
            catch(Exception e)
            {
                // Only the original message and stack trace are copied into the fault detail sent
                // to the client.
                throw new FaultException<MyFaultException>(new MyFaultException
                {
                    ErrorMessage = e.Message,
                    StackTraceMessage = e.StackTrace
                });
            }
            
            return obj;
        }

        //ADD New Area
        public bool AddArea(int ID, string AreaName, string EmpName, bool Inactive)
        {
            try
            {
                TBL_Area objArea = new TBL_Area();
                // The key comes from the caller, for example the value returned by MaxAreaColumn;
                // this method does not look it up or check it before inserting.
                objArea.AreaId = ID;
                objArea.AreaName = AreaName;
                objArea.Inactive = false;
                objArea.AddBy = EmpName;
                // AddDt records the server's local time at the moment of the call.
                objArea.AddDt = System.DateTime.Now;
                // Row_Id is derived as one above the ID, so an ID of 7 stores a Row_Id of 8.
                objArea.Row_Id = ID + 1;
                // This assignment comes after the one above, so the stored flag is the caller's
                // Inactive value.
                objArea.Inactive = Inactive;

                // InsertOnSubmit only stages the row in the context; nothing reaches the database
                // until SubmitChanges on the next line.
                db.TBL_Areas.InsertOnSubmit(objArea);
                db.SubmitChanges();
                
                return true;
            }
            catch (Exception e)
            {
                throw new FaultException<MyFaultException>(new MyFaultException
                 {
                     ErrorMessage = e.Message,
                     StackTraceMessage = e.StackTrace
                 });
            }
        }

        //Edit Area
        public bool EditArea(int ID, string AreaName, string EmpName, bool Inactive)
        {
            try
            {
                // FirstOrDefault returns null when no area has this ID; the assignment below then
                // throws, and the catch turns that into a fault, so the method never returns
                // false.
                var q = (from x in db.TBL_Areas
                         where x.AreaId == ID
                         select x).FirstOrDefault();

                q.AreaName = AreaName;
                q.EditBy = EmpName;
                // EditBy and EditDt stamp the change with the caller-supplied name and the
                // server's local time, leaving AddBy and AddDt as they were.
                q.EditDt = System.DateTime.Now;
                q.Inactive = Inactive;

                // The row was loaded through this context and is tracked by it, so SubmitChanges
                // sends an update for the changed columns without any explicit attach.
                db.SubmitChanges();
                return true;
            }
            catch (Exception e)
            {
                throw new FaultException<MyFaultException>(new MyFaultException
                {
                    ErrorMessage = e.Message,
                    StackTraceMessage = e.StackTrace
                });
            }
        }

        // ---------------------- DEPARTMENT ----------------------

        //getDepartment
        public List<TBL_Department> GetDepartment()
        {
            List<TBL_Department> obj;
            try 
            {
                // Returns the table entities themselves sorted by DeptName, rather than a
                // projected type as GetArea does, and no rows are filtered out.
                obj = (from x in db.TBL_Departments orderby x.DeptName select x).ToList();
            }
            catch (Exception e)
            {
                throw new FaultException<MyFaultException>(new MyFaultException
                 {
                     ErrorMessage = e.Message,
                     StackTraceMessage = e.StackTrace
                 });
            }
            return obj;
        }

        //Add Department
        public bool AddDepartment(int ID, string DepartmentName)
        {
            try 
            {
                // Only the ID and name are set; any other columns of the new row keep the entity's
                // default values.
                TBL_Department objDepartment = new TBL_Department();
                objDepartment.DeptId = ID;
                objDepartment.DeptName = DepartmentName;

                db.TBL_Departments.InsertOnSubmit(objDepartment);
                db.SubmitChanges();
                return true;

            }
            catch (Exception e)
            {
                throw new FaultException<MyFaultException>(new MyFaultException
                  {
                      ErrorMessage = e.Message,
                      StackTraceMessage = e.StackTrace
                  });
            }
        }

        //edit Department
        public bool EditDepartment(int ID, string DepartmentName)
        {
            try 
            {
                // As in EditArea, an ID with no matching row leaves q null and the next line
                // throws, so the caller receives a fault rather than false.
                var q = (from x in db.TBL_Departments
                         where x.DeptId == ID
                         select x).FirstOrDefault();

                q.DeptName = DepartmentName;

                db.SubmitChanges();
                return true;

            }
            catch (Exception e)
            {
                throw new FaultException<MyFaultException>(new MyFaultException
                  {
                      ErrorMessage = e.Message,
                      StackTraceMessage = e.StackTrace
                  });
            }
        }

        // ---------------------- POSITION ----------------------

        //get Position
        public List<TBL_Position> GetPosition()
        {
            List<TBL_Position> obj;
            try
            {
                 // Sorted by PosName and materialised inside the try so query errors are wrapped.
                 obj = (from x in db.TBL_Positions orderby x.PosName select x).ToList();
            }
            catch (Exception e)
            {
                throw new FaultException<MyFaultException>(new MyFaultException
                 {
                     ErrorMessage = e.Message,
                     StackTraceMessage = e.StackTrace
                 });
            }
           
            return obj;
            
        }

        //Add Position
        public bool AddPosition(int ID, string PositionName)
        {
            try 
            {
                TBL_Position objPosition = new TBL_Position();
                // The caller must supply the PosId, such as the value from MaxPositionColumn.
                objPosition.PosId = ID;
                objPosition.PosName = PositionName;

                db.TBL_Positions.InsertOnSubmit(objPosition);
                db.SubmitChanges();
                return true;

            }
            catch (Exception e)
            {
                throw new FaultException<MyFaultException>(new MyFaultException
                  {
                      ErrorMessage = e.Message,
                      StackTraceMessage = e.StackTrace
                  });
            }
        }

        //Edit Position
        public bool EditPosition(int ID, string PositionName)
        {
            try 
            {
                // A PosId with no matching row yields null here and a fault on the next line.
                var q = (from x in db.TBL_Positions where x.PosId == ID select x).FirstOrDefault();

                q.PosName = PositionName;

                db.SubmitChanges();
                return true;

            }
            catch (Exception e)
            {
                throw new FaultException<MyFaultException>(new MyFaultException
                  {
                      ErrorMessage = e.Message,
                      StackTraceMessage = e.StackTrace
                  });
            }
        }
        
        // ---------------------- SITE ----------------------

        //get Site
        public List<TBL_Site> GetSite()
        {
            List<TBL_Site> obj;
            try 
            {
                // Sorted by SiteName and materialised inside the try so query errors are wrapped.
                obj = (from x in db.TBL_Sites orderby x.SiteName select x).ToList();

            }
            catch (Exception e)
            {
                throw new FaultException<MyFaultException>(new MyFaultException
                 {
                     ErrorMessage = e.Message,
                     StackTraceMessage = e.StackTrace
                 });
            }
            return obj;
        }

        //Add Site
        public bool AddSite(int ID, string SiteName)
        {
            try
            {
                TBL_Site objSite = new TBL_Site();
                // The caller must supply the SiteId, such as the value from MaxSiteColumn.
                objSite.SiteId = ID;
                objSite.SiteName = SiteName;

                db.TBL_Sites.InsertOnSubmit(objSite);
                db.SubmitChanges();
                return true;
               
            }
            catch (Exception e)
            {
                throw new FaultException<MyFaultException>(new MyFaultException
                     {
                         ErrorMessage = e.Message,
                         StackTraceMessage = e.StackTrace
                     });
            }
        }

        //Edit Site
        public bool EditSite(int ID, string SiteName)
        {
            try 
            {
                // A SiteId with no matching row yields null here and a fault when the name is
                // assigned below.
                var q = (from x in db.TBL_Sites
                         where x.SiteId == ID
                         select x).FirstOrDefault();

                q.SiteName = SiteName;

                db.SubmitChanges();
                return true;

            }
            catch (Exception e)
            {
                throw new FaultException<MyFaultException>(new MyFaultException
                {
                    ErrorMessage = e.Message,
                    StackTraceMessage = e.StackTrace
                });
            }
        }

        // ---------------------- MAX VALUES ----------------------

        //Max Income Type
        public int MaxIncomeColumn()
        {
            int nextId;
            try 
            {
                // Returns one above the largest JobIncTypeID, so 12 gives 13. Max is taken over
                // plain int here, so on an empty table LINQ to SQL cannot assign the SQL NULL
                // result to int and throws, which comes back as a fault.
                nextId = db.TBL_JobIncomeAccounts.Max(x => x.JobIncTypeID) + 1;
            }
            catch (Exception e)
            {
                throw new FaultException<MyFaultException>(new MyFaultException
                 {
                    ErrorMessage = e.Message,
                    StackTraceMessage = e.StackTrace
                 });
            }
            return nextId;
        }

        //Max Country
        public int MaxCountryColumn()
        {
            int nextId;
            try 
            {
                // Same plain-int form as MaxIncomeColumn: the largest CountryID plus one, and an
                // empty table produces a fault rather than 1.
                nextId = db.TBL_Countries.Max(x => x.CountryID) + 1;
            }
            catch (Exception e)
            {
                throw new FaultException<MyFaultException>(new MyFaultException
                {
                    ErrorMessage = e.Message,
                    StackTraceMessage = e.StackTrace
                 });
            }
            return nextId;
        }

        //Max Storage
        public int MaxStorageColumn()
        {
            int nextId;
            try 
            {
                // Casting to int? lets Max return null on an empty table and ?? 0 turns that into
                // 0, so an empty table gives 1 and a largest StorageLocID of 40 gives 41.
                nextId = (db.TBL_StorageLocations.Max(x => (int?)x.StorageLocID) ?? 0) + 1;
            }
            catch (Exception e)
            {
                throw new FaultException<MyFaultException>(new MyFaultException
                {
                    ErrorMessage = e.Message,
                    StackTraceMessage = e.StackTrace
                 });
            }
            return nextId;
        }

        //Max Carrier
        public int MaxCarrierColumn()
        {
            int nextId;
            try 
            {
                // Same nullable pattern over CarrierID: an empty table gives 1, otherwise the
                // largest value plus one.
                nextId = (db.TBL_Carriers.Max(x => (int?)x.CarrierID) ?? 0) + 1;
            }
            catch (Exception e)
            {
                throw new FaultException<MyFaultException>(new MyFaultException
                {
                    ErrorMessage = e.Message,
                    StackTraceMessage = e.StackTrace
                 });
            }
            return nextId;
        }

        //Max Custom
        public int MaxCustomColumn()
        {
            int nextId;
            try 
            {
                // Same nullable pattern over TBL_InvTypes.InvTypeID: an empty table gives 1.
                nextId = (db.TBL_InvTypes.Max(x => (int?)x.InvTypeID) ?? 0) + 1;
            }
            catch (Exception e)
            {
                throw new FaultException<MyFaultException>(new MyFaultException
                 {
                     ErrorMessage = e.Message,
                     StackTraceMessage = e.StackTrace
                 });
            }
            return nextId;
        } 

        //Max Area
        public int MaxAreaColumn()
        {
            int nextId;
            try 
            {
                // Plain-int form, so an empty TBL_Areas throws instead of returning 1. The maximum
                // includes the AreaId 0 row that GetArea leaves out, so if only that row exists
                // the result is 1.
                nextId = db.TBL_Areas.Max(x => x.AreaId) + 1;
            }
            catch (Exception e)
            {
                throw new FaultException<MyFaultException>(new MyFaultException
                 {
                     ErrorMessage = e.Message,
                     StackTraceMessage = e.StackTrace
                 });
            }
            return nextId;
        }

        //Max Department
        public int MaxDepartmentColumn()
        {
            int nextId;
            try 
            {
                // Nullable form over DeptId, the column AddDepartment writes; an empty table gives
                // 1 and a largest DeptId of 9 gives 10.
                nextId = (db.TBL_Departments.Max(x => (int?)x.DeptId) ?? 0) + 1;
            }
            catch (Exception e)
            {
                throw new FaultException<MyFaultException>(new MyFaultException
                 {
                     ErrorMessage = e.Message,
                     StackTraceMessage = e.StackTrace
                 });
            }
            return nextId;
        }

        //Max Position
        public int MaxPositionColumn()
        {
            int nextId;
            try 
            {
                // Nullable form over PosId, the column AddPosition writes; an empty table gives 1.
                nextId = (db.TBL_Positions.Max(x => (int?)x.PosId) ?? 0) + 1;
            }
            catch (Exception e)
            {
                throw new FaultException<MyFaultException>(new MyFaultException
                 {
                     ErrorMessage = e.Message,
                     StackTraceMessage = e.StackTrace
                 });
            }
            return nextId;
        }

        //Max Site
        public int MaxSiteColumn()
        {
            int nextId;
            try 
            {
                // Nullable form over SiteId, the column AddSite writes; an empty table gives 1.
                nextId = (db.TBL_Sites.Max(x => (int?)x.SiteId) ?? 0) + 1;
            }
            catch (Exception e)
            {
                throw new FaultException<MyFaultException>(new MyFaultException
                {
                    ErrorMessage = e.Message,
                    StackTraceMessage = e.StackTrace
                 });
            }
            return nextId;
        }

        // ---------------------- Customer Invoice, Get All Customers With Jobs ----------------------
        
        public List<CustomerJob> GetAllCustomerJobs()
        {
            List<CustomerJob> ObjcustJob;
            try
            {
                // The inner join keeps only jobs whose GenInfoId matches an account, and only
                // accounts with TypeId 2; a job is listed if its Invoiced value is 0 or it has an
                // inactive invoice, ordered by JobNumber.
                var q = from j in db.TBL_Jobs
                        join a in db.TBL_Accounts on j.GenInfoId equals a.GenInfoId
                        where a.TypeId.Equals(2)
                        where j.Invoiced.Equals(0) || j.HasInactiveInvoice.Equals(true)
                        orderby j.JobNumber
                        select new CustomerJob 
                        {
                            // Nullable columns get fallbacks in the projection: a missing JobDate
                            // becomes the current time, a missing JobTypeID becomes 0, and a
                            // missing Invoiced or HasInactiveInvoice becomes 0 because
                            // Convert.ToInt32(false) is 0; JobNumber and the account's FirstName
                            // are trimmed.
                            JobId = j.JobId,
                            JobNumber = j.JobNumber.Trim(),
                            JobDate = j.JobDate == null ? System.DateTime.Now : j.JobDate.Value,
                            JobTypeId = j.JobTypeID == null ? Convert.ToInt32(0) : j.JobTypeID.Value,
                            Invoiced = j.Invoiced == null ? Convert.ToInt32(false) : Convert.ToInt32(j.Invoiced),
                            HasInactiveInvoice = j.HasInactiveInvoice == null ? Convert.ToInt32(false) : Convert.ToInt32(j.HasInactiveInvoice),
                            GenInfoId = a.GenInfoId,
                            CustomerName = a.FirstName.Trim()
                        }; 

                // The query executes here, so translation or database errors are caught and
                // wrapped below.
                ObjcustJob = q.ToList();
            }
            catch(Exception e)
            {
                throw new FaultException<MyFaultException>(new MyFaultException
                 {
                     ErrorMessage = e.Message,
                     StackTraceMessage = e.StackTrace
                 });
            }
           return ObjcustJob;
        }
    }
}
