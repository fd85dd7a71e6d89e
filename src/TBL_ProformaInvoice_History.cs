/*
 * Maps rows of the dbo.TBL_ProformaInvoice_History table to objects for LINQ to SQL: each public
 * property is one column, and its value is held in the private field that the Storage setting of
 * its ColumnAttribute names. Every setter follows the same steps. It compares the new value with
 * the stored one, raises PropertyChanging, writes the field, then raises PropertyChanged with the
 * property's name. A DataContext or data-bound UI that subscribes to these two events learns of
 * each real change. The class holds no logic beyond these notifications and has no links to other
 * entities.
 */
namespace NorroRel
{
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Data;
    using System.Linq.Expressions;
    using System.ComponentModel;
    using System;

    /// <summary>
    /// Binds the class to one table. Only properties that carry a ColumnAttribute take part in
    /// queries and in SubmitChanges, so a field or property added without that attribute is never
    /// loaded or saved.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.TBL_ProformaInvoice_History")]
    public class TBL_ProformaInvoice_History : INotifyPropertyChanging, INotifyPropertyChanged
    {
        
        /// <summary>
        /// One static instance serves every PropertyChanging event, on every object and for every
        /// property, so there is one allocation in total. Because its property name is empty, a
        /// PropertyChanging handler cannot tell which property is about to change. It only learns
        /// that the object is about to be modified.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        
        /// <summary>
        /// This is the key field. Its value comes from the database (see the RecordId mapping)
        /// rather than from the caller.
        /// </summary>
        private long _RecordId;
        
        private string _InvID_OLD;
        
        private string _InvNo;
        
        private string _InvRef_OLD;
        
        private System.Nullable<System.DateTime> _InvDate;
        
        private string _JobID_OLD;
        
        private System.Nullable<short> _InvTypeID;
        
        private string _TypeNo;
        
        private string _BranchID;
        
        private System.Nullable<bool> _IsActive;
        
        private string _Remarks;
        
        private System.Nullable<System.DateTime> _AddDT;
        
        private System.Nullable<short> _InvAddByID;
        
        private System.Nullable<System.DateTime> _EditDT;
        
        private System.Nullable<short> _InvEditByID;
        
        private System.Nullable<int> _InvId;
        
        private System.Nullable<decimal> _InvMarkup;
        
        private System.Nullable<int> _JobID_OLD2;
        
        private string _InvPrefix;
        
        private string _InvRef;
        
        private string _AddBy;
        
        private string _EditBy;
        
        private string _InvTypeDesc;
        
        private string _InvNumber;
        
        private System.Nullable<bool> _IsTemporary;
        
        private System.Nullable<short> _ShipmentID;
        
        private System.Nullable<bool> _IsInvoiceCreated;
        
        /// <summary>
        /// This is the only non-nullable value type among the mapped data columns besides the key.
        /// An object that is never assigned a value here keeps default(DateTime), which is
        /// 0001-01-01. That date lies below the lower bound of SQL Server's datetime type, which is
        /// the year 1753, so a real date must be set before the row is inserted.
        /// </summary>
        private System.DateTime _EffectiveFrom;
        
        /// <summary>
        /// A null value here stands for a database NULL, unlike EffectiveFrom, which cannot be
        /// empty.
        /// </summary>
        private System.Nullable<System.DateTime> _EffectiveTo;

        /// <summary>
        /// The constructor does nothing, so a new object starts with every field at its default:
        /// null strings, null nullables, a RecordId of 0 and the minimum EffectiveFrom. No change
        /// events fire during construction.
        /// </summary>
        public TBL_ProformaInvoice_History()
        {
        }

        /// <summary>
        /// IsDbGenerated together with the IDENTITY column means the database assigns this value on
        /// insert. AutoSync.OnInsert makes LINQ to SQL read that value back into _RecordId after
        /// SubmitChanges. Any number a caller puts here before the insert is not sent as the new
        /// key.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RecordId", AutoSync=AutoSync.OnInsert, DbType="BigInt NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
        public long RecordId
        {
            get
            {
                return this._RecordId;
            }
            set
            {
                // The equality guard makes setting the current value a no-op. If you assign 5 when
                // RecordId already holds 5, no events fire, so the change tracker sees no
                // modification.
                if ((this._RecordId != value))
                {
                    // PropertyChanging must fire before the field is written. A listener that
                    // snapshots the object's state, as a LINQ to SQL change tracker does, can then
                    // still read the old value.
                    this.SendPropertyChanging();
                    this._RecordId = value;
                    // The name is passed as a literal string. If the property is renamed, this
                    // literal must be renamed too, or PropertyChanged listeners will look for a
                    // property that no longer exists.
                    this.SendPropertyChanged("RecordId");
                }
            }
        }
        
        /// <summary>
        /// The VarChar(15) limit exists only as mapping metadata and in the database schema. The
        /// setter accepts a string of any length, so an overlong value passes here and only meets
        /// the limit when the row is written.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InvID_OLD", DbType="VarChar(15)")]
        public string InvID_OLD
        {
            get
            {
                return this._InvID_OLD;
            }
            set
            {
                if ((this._InvID_OLD != value))
                {
                    this.SendPropertyChanging();
                    this._InvID_OLD = value;
                    this.SendPropertyChanged("InvID_OLD");
                }
            }
        }
        
        /// <summary>
        /// This is the narrowest text column after BranchID, at seven characters. As with the other
        /// string columns, the setter does not check the length.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InvNo", DbType="VarChar(7)")]
        public string InvNo
        {
            get
            {
                return this._InvNo;
            }
            set
            {
                if ((this._InvNo != value))
                {
                    this.SendPropertyChanging();
                    this._InvNo = value;
                    this.SendPropertyChanged("InvNo");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InvRef_OLD", DbType="VarChar(50)")]
        public string InvRef_OLD
        {
            get
            {
                return this._InvRef_OLD;
            }
            set
            {
                if ((this._InvRef_OLD != value))
                {
                    this.SendPropertyChanging();
                    this._InvRef_OLD = value;
                    this.SendPropertyChanged("InvRef_OLD");
                }
            }
        }
        
        /// <summary>
        /// SmallDateTime stores values only to the minute, within a range of roughly 1900 to 2079.
        /// A value of 10:15:40 set here is stored rounded to the minute, so after the row is
        /// reloaded it can differ from what was set.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InvDate", DbType="SmallDateTime")]
        public System.Nullable<System.DateTime> InvDate
        {
            get
            {
                return this._InvDate;
            }
            set
            {
                // The comparison is the lifted nullable operator. Null against a date counts as a
                // change, null against null counts as equal, and two dates are compared by value.
                // Clearing an already-null date therefore raises no events.
                if ((this._InvDate != value))
                {
                    this.SendPropertyChanging();
                    this._InvDate = value;
                    this.SendPropertyChanged("InvDate");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_JobID_OLD", DbType="VarChar(15)")]
        public string JobID_OLD
        {
            get
            {
                return this._JobID_OLD;
            }
            set
            {
                if ((this._JobID_OLD != value))
                {
                    this.SendPropertyChanging();
                    this._JobID_OLD = value;
                    this.SendPropertyChanged("JobID_OLD");
                }
            }
        }
        
        /// <summary>
        /// SmallInt maps to short. Values outside -32768 to 32767 cannot be held here at all.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InvTypeID", DbType="SmallInt")]
        public System.Nullable<short> InvTypeID
        {
            get
            {
                return this._InvTypeID;
            }
            set
            {
                if ((this._InvTypeID != value))
                {
                    this.SendPropertyChanging();
                    this._InvTypeID = value;
                    this.SendPropertyChanged("InvTypeID");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TypeNo", DbType="VarChar(50)")]
        public string TypeNo
        {
            get
            {
                return this._TypeNo;
            }
            set
            {
                if ((this._TypeNo != value))
                {
                    this.SendPropertyChanging();
                    this._TypeNo = value;
                    this.SendPropertyChanged("TypeNo");
                }
            }
        }
        
        /// <summary>
        /// This is a two-character code. The setter does not check the length.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BranchID", DbType="VarChar(2)")]
        public string BranchID
        {
            get
            {
                return this._BranchID;
            }
            set
            {
                if ((this._BranchID != value))
                {
                    this.SendPropertyChanging();
                    this._BranchID = value;
                    this.SendPropertyChanged("BranchID");
                }
            }
        }
        
        /// <summary>
        /// A nullable Bit column has three states: true, false and null. Code that reads it must
        /// handle null separately from false.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsActive", DbType="Bit")]
        public System.Nullable<bool> IsActive
        {
            get
            {
                return this._IsActive;
            }
            set
            {
                if ((this._IsActive != value))
                {
                    this.SendPropertyChanging();
                    this._IsActive = value;
                    this.SendPropertyChanged("IsActive");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Remarks", DbType="VarChar(255)")]
        public string Remarks
        {
            get
            {
                return this._Remarks;
            }
            set
            {
                if ((this._Remarks != value))
                {
                    this.SendPropertyChanging();
                    this._Remarks = value;
                    this.SendPropertyChanged("Remarks");
                }
            }
        }
        
        /// <summary>
        /// The creation timestamp is a plain DateTime column. Unlike InvDate, it keeps seconds and
        /// fractions of a second, although the SQL datetime type rounds to about 3 milliseconds.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AddDT", DbType="DateTime")]
        public System.Nullable<System.DateTime> AddDT
        {
            get
            {
                return this._AddDT;
            }
            set
            {
                if ((this._AddDT != value))
                {
                    this.SendPropertyChanging();
                    this._AddDT = value;
                    this.SendPropertyChanged("AddDT");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InvAddByID", DbType="SmallInt")]
        public System.Nullable<short> InvAddByID
        {
            get
            {
                return this._InvAddByID;
            }
            set
            {
                if ((this._InvAddByID != value))
                {
                    this.SendPropertyChanging();
                    this._InvAddByID = value;
                    this.SendPropertyChanged("InvAddByID");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EditDT", DbType="DateTime")]
        public System.Nullable<System.DateTime> EditDT
        {
            get
            {
                return this._EditDT;
            }
            set
            {
                if ((this._EditDT != value))
                {
                    this.SendPropertyChanging();
                    this._EditDT = value;
                    this.SendPropertyChanged("EditDT");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InvEditByID", DbType="SmallInt")]
        public System.Nullable<short> InvEditByID
        {
            get
            {
                return this._InvEditByID;
            }
            set
            {
                if ((this._InvEditByID != value))
                {
                    this.SendPropertyChanging();
                    this._InvEditByID = value;
                    this.SendPropertyChanged("InvEditByID");
                }
            }
        }
        
        /// <summary>
        /// This is an ordinary nullable Int column. It is not a key and has no relationship
        /// mapping, so any link to another table is up to the calling code.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InvId", DbType="Int")]
        public System.Nullable<int> InvId
        {
            get
            {
                return this._InvId;
            }
            set
            {
                if ((this._InvId != value))
                {
                    this.SendPropertyChanging();
                    this._InvId = value;
                    this.SendPropertyChanged("InvId");
                }
            }
        }
        
        /// <summary>
        /// The Money column keeps four decimal places. A decimal with more places, such as 1.23456,
        /// is rounded by the database to 1.2346 on save.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InvMarkup", DbType="Money")]
        public System.Nullable<decimal> InvMarkup
        {
            get
            {
                return this._InvMarkup;
            }
            set
            {
                // Decimal equality compares numeric value and ignores scale. Changing 1.0m to
                // 1.00m therefore counts as no change, and no events fire.
                if ((this._InvMarkup != value))
                {
                    this.SendPropertyChanging();
                    this._InvMarkup = value;
                    this.SendPropertyChanged("InvMarkup");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_JobID_OLD2", DbType="Int")]
        public System.Nullable<int> JobID_OLD2
        {
            get
            {
                return this._JobID_OLD2;
            }
            set
            {
                if ((this._JobID_OLD2 != value))
                {
                    this.SendPropertyChanging();
                    this._JobID_OLD2 = value;
                    this.SendPropertyChanged("JobID_OLD2");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InvPrefix", DbType="VarChar(15)")]
        public string InvPrefix
        {
            get
            {
                return this._InvPrefix;
            }
            set
            {
                // The string != operator compares characters ordinally and is case-sensitive.
                // Changing "INV" to "inv" raises both events, but assigning a different string
                // instance with the same characters does not.
                if ((this._InvPrefix != value))
                {
                    this.SendPropertyChanging();
                    this._InvPrefix = value;
                    this.SendPropertyChanged("InvPrefix");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InvRef", DbType="VarChar(15)")]
        public string InvRef
        {
            get
            {
                return this._InvRef;
            }
            set
            {
                if ((this._InvRef != value))
                {
                    this.SendPropertyChanging();
                    this._InvRef = value;
                    this.SendPropertyChanged("InvRef");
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
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InvTypeDesc", DbType="VarChar(50)")]
        public string InvTypeDesc
        {
            get
            {
                return this._InvTypeDesc;
            }
            set
            {
                if ((this._InvTypeDesc != value))
                {
                    this.SendPropertyChanging();
                    this._InvTypeDesc = value;
                    this.SendPropertyChanged("InvTypeDesc");
                }
            }
        }
        
        /// <summary>
        /// At 60 characters, this is wider than InvPrefix and InvRef, which are 15 each. The setter
        /// does not combine or check those values. It stores only what it is given.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InvNumber", DbType="VarChar(60)")]
        public string InvNumber
        {
            get
            {
                return this._InvNumber;
            }
            set
            {
                if ((this._InvNumber != value))
                {
                    this.SendPropertyChanging();
                    this._InvNumber = value;
                    this.SendPropertyChanged("InvNumber");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsTemporary", DbType="Bit")]
        public System.Nullable<bool> IsTemporary
        {
            get
            {
                return this._IsTemporary;
            }
            set
            {
                if ((this._IsTemporary != value))
                {
                    this.SendPropertyChanging();
                    this._IsTemporary = value;
                    this.SendPropertyChanged("IsTemporary");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ShipmentID", DbType="SmallInt")]
        public System.Nullable<short> ShipmentID
        {
            get
            {
                return this._ShipmentID;
            }
            set
            {
                if ((this._ShipmentID != value))
                {
                    this.SendPropertyChanging();
                    this._ShipmentID = value;
                    this.SendPropertyChanged("ShipmentID");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsInvoiceCreated", DbType="Bit")]
        public System.Nullable<bool> IsInvoiceCreated
        {
            get
            {
                return this._IsInvoiceCreated;
            }
            set
            {
                if ((this._IsInvoiceCreated != value))
                {
                    this.SendPropertyChanging();
                    this._IsInvoiceCreated = value;
                    this.SendPropertyChanged("IsInvoiceCreated");
                }
            }
        }
        
        /// <summary>
        /// The mapping declares NOT NULL, which matches the non-nullable property type. The column
        /// cannot be cleared from code, only set to another date.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EffectiveFrom", DbType="DateTime NOT NULL")]
        public System.DateTime EffectiveFrom
        {
            get
            {
                return this._EffectiveFrom;
            }
            set
            {
                // DateTime equality compares only Ticks and ignores Kind. A Utc value and a Local
                // value with the same ticks count as equal, so switching Kind alone raises no
                // events.
                if ((this._EffectiveFrom != value))
                {
                    this.SendPropertyChanging();
                    this._EffectiveFrom = value;
                    this.SendPropertyChanged("EffectiveFrom");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EffectiveTo", DbType="DateTime")]
        public System.Nullable<System.DateTime> EffectiveTo
        {
            get
            {
                return this._EffectiveTo;
            }
            set
            {
                if ((this._EffectiveTo != value))
                {
                    this.SendPropertyChanging();
                    this._EffectiveTo = value;
                    this.SendPropertyChanged("EffectiveTo");
                }
            }
        }
        
        /// <summary>
        /// This event is raised by SendPropertyChanging before any setter writes a new value. Every
        /// raise carries the shared empty-name arguments.
        /// </summary>
        public event PropertyChangingEventHandler PropertyChanging;
        
        /// <summary>
        /// This event is raised by SendPropertyChanged after a setter has written a new value. It
        /// carries the name of the property that changed.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// This method is called by every setter whose value differs. Because it is virtual, a
        /// subclass can intercept all pending changes in one place.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            // When nothing has subscribed, the method does nothing. Objects used outside a
            // DataContext, or that no one is tracking, therefore pay no cost for the event.
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }
        
        /// <summary>
        /// Unlike SendPropertyChanging, this method builds new arguments on every call, since each
        /// call carries the name of the property that actually changed.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                // The handler runs synchronously, after the field is written, on the thread that
                // called the setter.
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
#pragma warning restore 1591
