/*
 * Maps one row of dbo.TBL_Employee_Visa to a LINQ to SQL entity with the same shape as the
 * passport entity, except that it has Visa and Country columns. Each setter compares, raises
 * PropertyChanging, writes the field, then raises PropertyChanged with the property's name. LINQ
 * to SQL writes the private fields named in Storage directly, so loading a row or syncing an
 * identity value bypasses the setters and raises no notices. Row_Id is filled in by the database
 * on insert.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;

namespace NorroRel
{
    /// <summary>
    /// Maps one row of dbo.TBL_Employee_Visa. It follows the same change-notice pattern as the
    /// passport record, so a DataContext copies a row's original values only when it first changes.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.TBL_Employee_Visa")]
    public class TBL_Employee_Visa : INotifyPropertyChanging, INotifyPropertyChanged
    {

        /// <summary>
        /// All PropertyChanging notices from every instance of this class share this one object.
        /// Because its property name is empty, handlers cannot tell which member is about to
        /// change.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        private System.Nullable<int> _EmployeeId;
        private string _Visa;
        private System.Nullable<System.DateTime> _IssueDt;
        private System.Nullable<System.DateTime> _ExpiryDt;
        private string _Country;
        /// <summary>
        /// This holds 0 until an insert syncs back the database identity, so code that needs the
        /// key must read it after changes are submitted.
        /// </summary>
        private int _Row_Id;
        private string _AddBy;
        private System.Nullable<System.DateTime> _AddDt;
        private string _EditBy;
        private System.Nullable<System.DateTime> _EditDt;
    
        public event PropertyChangingEventHandler PropertyChanging;
        
        public event PropertyChangedEventHandler PropertyChanged;

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EmployeeId", DbType="Int")]
        public System.Nullable<int> EmployeeId
        {
            get
            {
                return this._EmployeeId;
            }
            set
            {
                // Unequal values pass this test, and so does a switch between null and a number.
                // Setting the same value again fires neither event.
                if ((this._EmployeeId != value))
                {
                    this.SendPropertyChanging();
                    this._EmployeeId = value;
                    this.SendPropertyChanged("EmployeeId");
                }
            }
        }

        /// <summary>
        /// VarChar(50) bounds the stored text to 50 characters. Nothing in this setter enforces
        /// that, so an oversized value fails only at the database.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Visa", DbType="VarChar(50)")]
        public string Visa
        {
            get
            {
                return this._Visa;
            }
            set
            {
                if ((this._Visa != value))
                {
                    this.SendPropertyChanging();
                    this._Visa = value;
                    this.SendPropertyChanged("Visa");
                }
            }
        }

        /// <summary>
        /// Both visa dates are SmallDateTime, so they store whole minutes within the 1900 to 2079
        /// range. A date such as 0001-01-01 cannot be saved.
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

        /// <summary>
        /// Country is a free-text column of up to 50 characters. An equal string assigned again
        /// raises no notices, because != compares the characters.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Country", DbType="VarChar(50)")]
        public string Country
        {
            get
            {
                return this._Country;
            }
            set
            {
                if ((this._Country != value))
                {
                    this.SendPropertyChanging();
                    this._Country = value;
                    this.SendPropertyChanged("Country");
                }
            }
        }

        /// <summary>
        /// Identity primary key. LINQ to SQL omits it on insert and then copies the generated
        /// number into _Row_Id through the Storage field, without going through this setter.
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
        /// Audit stamp columns use full DateTime precision and accept null. Nothing in this class
        /// fills them automatically, so callers must set them.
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
        /// LINQ to SQL requires a public parameterless constructor to materialize objects from
        /// query results.
        /// </summary>
        public TBL_Employee_Visa()
        {
        }

        /// <summary>
        /// This fires before the field changes, which lets a tracking DataContext record the
        /// original state before the first edit.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// This is raised after the field is updated and names the changed property, so bound views
        /// or other listeners can refresh that one value.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
