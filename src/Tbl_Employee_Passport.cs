/*
 * Maps one row of the dbo.TBL_Employee_Passport table to a LINQ to SQL entity. Each column
 * attribute names the private field that LINQ to SQL reads and writes directly when it loads a row
 * or syncs generated values. A public setter assigns only when the new value differs, and it wraps
 * the assignment between a PropertyChanging notice and a PropertyChanged notice. A tracking
 * DataContext listens to PropertyChanging to learn that the entity is about to become dirty, so
 * the order of notice, write and second notice matters. Row_Id is the identity key that the
 * database fills in on insert.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;


namespace NorroRel
{
    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.TBL_Employee_Passport")]
    public class TBL_Employee_Passport : INotifyPropertyChanging, INotifyPropertyChanged
    {

        /// <summary>
        /// One shared instance with an empty property name serves every PropertyChanging notice, so
        /// no allocation happens per set. Listeners can learn from this event only that some
        /// property is changing, not which one.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        private System.Nullable<int> _EmployeeId;
        private string _PassportNum;
        private System.Nullable<System.DateTime> _IssueDt;
        private System.Nullable<System.DateTime> _ExpiryDt;
        private string _Nationality;
        /// <summary>
        /// Backing field for the identity key. It stays 0 on a new object until an insert returns
        /// the generated value.
        /// </summary>
        private int _Row_Id;
        private string _AddBy;
        private System.Nullable<System.DateTime> _AddDt;
        private string _EditBy;
        private System.Nullable<System.DateTime> _EditDt;
    
        public event PropertyChangingEventHandler PropertyChanging;
        
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// A nullable column maps to Nullable&lt;int&gt;. In the setter, the lifted != treats null
        /// to null as no change and null to 5 as a change.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EmployeeId", DbType="Int")]
        public System.Nullable<int> EmployeeId
        {
            get
            {
                return this._EmployeeId;
            }
            set
            {
                if ((this._EmployeeId != value))
                {
                    this.SendPropertyChanging();
                    this._EmployeeId = value;
                    this.SendPropertyChanged("EmployeeId");
                }
            }
        }

        /// <summary>
        /// The column holds at most 25 characters. The setter does not check length, so a longer
        /// string is not caught here and reaches the database when changes are submitted.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PassportNum", DbType="VarChar(25)")]
        public string PassportNum
        {
            get
            {
                return this._PassportNum;
            }
            set
            {
                // String != compares contents ordinally, so assigning an equal but separate string
                // instance raises no notices.
                if ((this._PassportNum != value))
                {
                    this.SendPropertyChanging();
                    this._PassportNum = value;
                    this.SendPropertyChanged("PassportNum");
                }
            }
        }

        /// <summary>
        /// SmallDateTime keeps minute precision and covers only 1900 to 2079. A DateTime outside
        /// that range cannot be stored, and the database rounds seconds, so 10:14:31 is saved as
        /// 10:15.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IssueDt", DbType="SmallDateTime")]
        public System.Nullable<System.DateTime> IssueDt
        {
            get
            {
                return this._IssueDt;
            }
            set
            {
                if ((this._IssueDt != value))
                {
                    this.SendPropertyChanging();
                    this._IssueDt = value;
                    this.SendPropertyChanged("IssueDt");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ExpiryDt", DbType="SmallDateTime")]
        public System.Nullable<System.DateTime> ExpiryDt
        {
            get
            {
                return this._ExpiryDt;
            }
            set
            {
                if ((this._ExpiryDt != value))
                {
                    this.SendPropertyChanging();
                    this._ExpiryDt = value;
                    this.SendPropertyChanged("ExpiryDt");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Nationality", DbType="VarChar(50)")]
        public string Nationality
        {
            get
            {
                return this._Nationality;
            }
            set
            {
                if ((this._Nationality != value))
                {
                    this.SendPropertyChanging();
                    this._Nationality = value;
                    this.SendPropertyChanged("Nationality");
                }
            }
        }

        /// <summary>
        /// IsDbGenerated with AutoSync.OnInsert makes LINQ to SQL leave this column out of the
        /// insert and then write the new identity back into _Row_Id. As the primary key, it
        /// identifies the row for later updates and deletes.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Row_Id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
        public int Row_Id
        {
            get
            {
                return this._Row_Id;
            }
            set
            {
                if ((this._Row_Id != value))
                {
                    this.SendPropertyChanging();
                    this._Row_Id = value;
                    this.SendPropertyChanged("Row_Id");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AddBy", DbType="VarChar(50)")]
        public string AddBy
        {
            get
            {
                return this._AddBy;
            }
            set
            {
                if ((this._AddBy != value))
                {
                    this.SendPropertyChanging();
                    this._AddBy = value;
                    this.SendPropertyChanged("AddBy");
                }
            }
        }

        /// <summary>
        /// Unlike the SmallDateTime issue and expiry dates, AddDt and EditDt map to DateTime, so
        /// they keep seconds and fractions of a second.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AddDt", DbType="DateTime")]
        public System.Nullable<System.DateTime> AddDt
        {
            get
            {
                return this._AddDt;
            }
            set
            {
                if ((this._AddDt != value))
                {
                    this.SendPropertyChanging();
                    this._AddDt = value;
                    this.SendPropertyChanged("AddDt");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EditBy", DbType="VarChar(50)")]
        public string EditBy
        {
            get
            {
                return this._EditBy;
            }
            set
            {
                if ((this._EditBy != value))
                {
                    this.SendPropertyChanging();
                    this._EditBy = value;
                    this.SendPropertyChanged("EditBy");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EditDt", DbType="DateTime")]
        public System.Nullable<System.DateTime> EditDt
        {
            get
            {
                return this._EditDt;
            }
            set
            {
                if ((this._EditDt != value))
                {
                    this.SendPropertyChanging();
                    this._EditDt = value;
                    this.SendPropertyChanged("EditDt");
                }
            }
        }
        
        /// <summary>
        /// LINQ to SQL needs this parameterless constructor to create objects when it reads rows.
        /// </summary>
        public TBL_Employee_Passport()
        {
        }

        /// <summary>
        /// This runs before each field write, so a tracking DataContext can copy the original
        /// values while they are still unchanged. Subclasses may override it to add their own
        /// behaviour.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }
        
        /// <summary>
        /// This runs after the write and builds fresh event args that carry the property name. A
        /// bound listener that reads the property in response therefore sees the new value.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
