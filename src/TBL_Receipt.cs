/*
 * Maps rows of dbo.TBL_Receipt, a receipt header with reference numbers, dates, cheque and bank
 * data, cancellation and invoicing flags, audit fields and an amount, to objects for LINQ to SQL.
 * Every property follows one pattern: compare with the backing field, and if the value differs,
 * raise PropertyChanging, assign, then raise PropertyChanged with the property's own name. The two
 * protected Send methods are the only place the events are raised, so a subclass that overrides
 * them sees every change. The key is RvId; other id-like columns are plain values with no declared
 * association.
 */
using System.Data;
using System.Data.Linq.Mapping;
using System.ComponentModel;

namespace NorroRel
{
    /// <summary>
    /// Maps one row of dbo.TBL_Receipt. Every column except RvId is nullable in both the table and
    /// the property type, so a new instance holds null everywhere and 0 in RvId. Both change
    /// interfaces are implemented, so a LINQ to SQL DataContext learns of edits from these events
    /// and copies a row's original values only when it first changes.
    /// </summary>
    [Table(Name = "dbo.TBL_Receipt")]
    public class TBL_Receipt : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// One cached instance serves every PropertyChanging call. Its empty name means listeners
        /// learn only that this object is changing, not which column, and no new argument object is
        /// allocated per change.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);

        /// <summary>
        /// Each Column attribute names one of these fields in Storage, so LINQ to SQL reads and
        /// writes the fields directly. When a query fills an object, it bypasses the setters and
        /// raises none of the events.
        /// </summary>
        private string _RVID_OLD;
        private string _RVNo;
        private string _SrNo;
        private string _RVRef;
        private System.Nullable<System.DateTime> _RVDate;
        private System.Nullable<short> _RByID;
        private System.Nullable<short> _BACID;
        private System.Nullable<short> _BACTypeID;
        private System.Nullable<System.DateTime> _ChequeDate;
        private string _ChequeNo;
        private string _Bank;
        private string _BranchID;
        private System.Nullable<bool> _IsCancelled;
        private System.Nullable<bool> _IsInvoiced;
        private string _Remarks;
        private string _ORemarks;
        private System.Nullable<System.DateTime> _AddDT;
        private System.Nullable<short> _RVAddByID;
        private System.Nullable<System.DateTime> _EditDT;
        private System.Nullable<short> _RVEditByID;
        private System.Nullable<bool> _IsChqCancelled;
        private string _CGenInfoID_OLD;
        private string _OtherAccount;
        private string _RvRefPrefix;
        private string _RvRefSuffix;
        private System.Nullable<int> _GenInfoId_RvInvoiceTo;
        private System.Nullable<int> _GenInfoId_RvAccount;
        private System.Nullable<bool> _IsTransfer;
        private string _AddBy;
        private string _EditBy;
        /// <summary>
        /// This is a plain int, so 0 is both the default and a legal key value. Nothing here can
        /// tell an unset key from a real 0.
        /// </summary>
        private int _RvId;
        /// <summary>
        /// The property holds a decimal, but the column is Money, which keeps only four decimal
        /// places. Extra precision set here does not survive a save and reload.
        /// </summary>
        private System.Nullable<decimal> _Amount;

        public TBL_Receipt()
        {
        }

        /// <summary>
        /// The DbType text is used when the schema is created from this mapping and when command
        /// parameters are typed. The setter never checks length, so a string longer than 15
        /// characters is accepted here and only meets the column limit at the database.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_RVID_OLD", DbType = "VarChar(15)")]
        public string RVID_OLD
        {
            get
            {
                return this._RVID_OLD;
            }
            set
            {
                // For strings, != compares content, not reference. Assigning a new string object
                // with the same characters as the current value raises no events and leaves the
                // field unchanged.
                if ((this._RVID_OLD != value))
                {
                    this.SendPropertyChanging();
                    this._RVID_OLD = value;
                    this.SendPropertyChanged("RVID_OLD");
                }
            }
        }

        /// <summary>
        /// The column allows at most 7 characters. The setter does not enforce this, so callers
        /// must trim or validate before saving.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_RVNo", DbType = "VarChar(7)")]
        public string RVNo
        {
            get
            {
                return this._RVNo;
            }
            set
            {
                if ((this._RVNo != value))
                {
                    this.SendPropertyChanging();
                    this._RVNo = value;
                    this.SendPropertyChanged("RVNo");
                }
            }
        }

        /// <summary>
        /// Char(3) is fixed length. SQL Server pads shorter values with spaces, so "A" saved here
        /// reads back as "A" followed by two spaces, and comparing it with the unpadded string in
        /// .NET finds them unequal.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SrNo", DbType = "Char(3)")]
        public string SrNo
        {
            get
            {
                return this._SrNo;
            }
            set
            {
                if ((this._SrNo != value))
                {
                    this.SendPropertyChanging();
                    this._SrNo = value;
                    this.SendPropertyChanged("SrNo");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_RVRef", DbType = "VarChar(10)")]
        public string RVRef
        {
            get
            {
                return this._RVRef;
            }
            set
            {
                if ((this._RVRef != value))
                {
                    this.SendPropertyChanging();
                    this._RVRef = value;
                    this.SendPropertyChanged("RVRef");
                }
            }
        }

        /// <summary>
        /// SmallDateTime rounds to the minute and covers a narrower range than DateTime. Seconds
        /// set here are lost on save, and a date outside that range is rejected by the database,
        /// not by this setter.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_RVDate", DbType = "SmallDateTime")]
        public System.Nullable<System.DateTime> RVDate
        {
            get
            {
                return this._RVDate;
            }
            set
            {
                // The lifted != operator gives true when exactly one side is null or both hold
                // different dates. Going from null to a date, or from a date back to null, raises
                // both events; null to null raises none.
                if ((this._RVDate != value))
                {
                    // The order matters. PropertyChanging fires while the field still holds the
                    // old value, so a tracker can snapshot the original row. PropertyChanged fires
                    // only after the new value is stored.
                    this.SendPropertyChanging();
                    this._RVDate = value;
                    this.SendPropertyChanged("RVDate");
                }
            }
        }

        /// <summary>
        /// Nullable short matches SmallInt exactly, from -32768 to 32767, so every value this
        /// property can hold fits the column without overflow.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_RByID", DbType = "SmallInt")]
        public System.Nullable<short> RByID
        {
            get
            {
                return this._RByID;
            }
            set
            {
                if ((this._RByID != value))
                {
                    this.SendPropertyChanging();
                    this._RByID = value;
                    this.SendPropertyChanged("RByID");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_BACID", DbType = "SmallInt")]
        public System.Nullable<short> BACID
        {
            get
            {
                return this._BACID;
            }
            set
            {
                if ((this._BACID != value))
                {
                    this.SendPropertyChanging();
                    this._BACID = value;
                    this.SendPropertyChanged("BACID");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_BACTypeID", DbType = "SmallInt")]
        public System.Nullable<short> BACTypeID
        {
            get
            {
                return this._BACTypeID;
            }
            set
            {
                if ((this._BACTypeID != value))
                {
                    this.SendPropertyChanging();
                    this._BACTypeID = value;
                    this.SendPropertyChanged("BACTypeID");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ChequeDate", DbType = "SmallDateTime")]
        public System.Nullable<System.DateTime> ChequeDate
        {
            get
            {
                return this._ChequeDate;
            }
            set
            {
                if ((this._ChequeDate != value))
                {
                    this.SendPropertyChanging();
                    this._ChequeDate = value;
                    this.SendPropertyChanged("ChequeDate");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ChequeNo", DbType = "VarChar(6)")]
        public string ChequeNo
        {
            get
            {
                return this._ChequeNo;
            }
            set
            {
                if ((this._ChequeNo != value))
                {
                    this.SendPropertyChanging();
                    this._ChequeNo = value;
                    this.SendPropertyChanged("ChequeNo");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Bank", DbType = "VarChar(50)")]
        public string Bank
        {
            get
            {
                return this._Bank;
            }
            set
            {
                if ((this._Bank != value))
                {
                    this.SendPropertyChanging();
                    this._Bank = value;
                    this.SendPropertyChanged("Bank");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_BranchID", DbType = "VarChar(2)")]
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
        /// A nullable bool over a Bit column has three states. Code testing this flag must treat
        /// null separately, since neither true nor false is implied by a row that never set it.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_IsCancelled", DbType = "Bit")]
        public System.Nullable<bool> IsCancelled
        {
            get
            {
                return this._IsCancelled;
            }
            set
            {
                if ((this._IsCancelled != value))
                {
                    this.SendPropertyChanging();
                    this._IsCancelled = value;
                    this.SendPropertyChanged("IsCancelled");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_IsInvoiced", DbType = "Bit")]
        public System.Nullable<bool> IsInvoiced
        {
            get
            {
                return this._IsInvoiced;
            }
            set
            {
                if ((this._IsInvoiced != value))
                {
                    this.SendPropertyChanging();
                    this._IsInvoiced = value;
                    this.SendPropertyChanged("IsInvoiced");
                }
            }
        }

        /// <summary>
        /// Remarks and ORemarks share the same 255-character limit, which only the database checks.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Remarks", DbType = "VarChar(255)")]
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ORemarks", DbType = "VarChar(255)")]
        public string ORemarks
        {
            get
            {
                return this._ORemarks;
            }
            set
            {
                if ((this._ORemarks != value))
                {
                    this.SendPropertyChanging();
                    this._ORemarks = value;
                    this.SendPropertyChanged("ORemarks");
                }
            }
        }

        /// <summary>
        /// The audit timestamps AddDT and EditDT use SmallDateTime here, so they keep minute
        /// precision only. TBL_ReceiptDetail stores its audit times as DateTime with seconds.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_AddDT", DbType = "SmallDateTime")]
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_RVAddByID", DbType = "SmallInt")]
        public System.Nullable<short> RVAddByID
        {
            get
            {
                return this._RVAddByID;
            }
            set
            {
                if ((this._RVAddByID != value))
                {
                    this.SendPropertyChanging();
                    this._RVAddByID = value;
                    this.SendPropertyChanged("RVAddByID");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_EditDT", DbType = "SmallDateTime")]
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_RVEditByID", DbType = "SmallInt")]
        public System.Nullable<short> RVEditByID
        {
            get
            {
                return this._RVEditByID;
            }
            set
            {
                if ((this._RVEditByID != value))
                {
                    this.SendPropertyChanging();
                    this._RVEditByID = value;
                    this.SendPropertyChanged("RVEditByID");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_IsChqCancelled", DbType = "Bit")]
        public System.Nullable<bool> IsChqCancelled
        {
            get
            {
                return this._IsChqCancelled;
            }
            set
            {
                if ((this._IsChqCancelled != value))
                {
                    this.SendPropertyChanging();
                    this._IsChqCancelled = value;
                    this.SendPropertyChanged("IsChqCancelled");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CGenInfoID_OLD", DbType = "VarChar(10)")]
        public string CGenInfoID_OLD
        {
            get
            {
                return this._CGenInfoID_OLD;
            }
            set
            {
                if ((this._CGenInfoID_OLD != value))
                {
                    this.SendPropertyChanging();
                    this._CGenInfoID_OLD = value;
                    this.SendPropertyChanged("CGenInfoID_OLD");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_OtherAccount", DbType = "VarChar(255)")]
        public string OtherAccount
        {
            get
            {
                return this._OtherAccount;
            }
            set
            {
                if ((this._OtherAccount != value))
                {
                    this.SendPropertyChanging();
                    this._OtherAccount = value;
                    this.SendPropertyChanged("OtherAccount");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_RvRefPrefix", DbType = "VarChar(15)")]
        public string RvRefPrefix
        {
            get
            {
                return this._RvRefPrefix;
            }
            set
            {
                if ((this._RvRefPrefix != value))
                {
                    this.SendPropertyChanging();
                    this._RvRefPrefix = value;
                    this.SendPropertyChanged("RvRefPrefix");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_RvRefSuffix", DbType = "VarChar(15)")]
        public string RvRefSuffix
        {
            get
            {
                return this._RvRefSuffix;
            }
            set
            {
                if ((this._RvRefSuffix != value))
                {
                    this.SendPropertyChanging();
                    this._RvRefSuffix = value;
                    this.SendPropertyChanged("RvRefSuffix");
                }
            }
        }

        /// <summary>
        /// Int maps to a nullable int with the same range. No association attribute links this
        /// value to another table, so a query must join on it explicitly.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_GenInfoId_RvInvoiceTo", DbType = "Int")]
        public System.Nullable<int> GenInfoId_RvInvoiceTo
        {
            get
            {
                return this._GenInfoId_RvInvoiceTo;
            }
            set
            {
                if ((this._GenInfoId_RvInvoiceTo != value))
                {
                    this.SendPropertyChanging();
                    this._GenInfoId_RvInvoiceTo = value;
                    this.SendPropertyChanged("GenInfoId_RvInvoiceTo");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_GenInfoId_RvAccount", DbType = "Int")]
        public System.Nullable<int> GenInfoId_RvAccount
        {
            get
            {
                return this._GenInfoId_RvAccount;
            }
            set
            {
                if ((this._GenInfoId_RvAccount != value))
                {
                    this.SendPropertyChanging();
                    this._GenInfoId_RvAccount = value;
                    this.SendPropertyChanged("GenInfoId_RvAccount");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_IsTransfer", DbType = "Bit")]
        public System.Nullable<bool> IsTransfer
        {
            get
            {
                return this._IsTransfer;
            }
            set
            {
                if ((this._IsTransfer != value))
                {
                    this.SendPropertyChanging();
                    this._IsTransfer = value;
                    this.SendPropertyChanged("IsTransfer");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_AddBy", DbType = "VarChar(50)")]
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_EditBy", DbType = "VarChar(50)")]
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

        /// <summary>
        /// IsPrimaryKey makes this the column LINQ to SQL uses to find the row in UPDATE and DELETE
        /// statements and to key its identity cache. IsDbGenerated is not set, so the value in RvId
        /// is sent on insert and must be unique.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_RvId", DbType = "Int NOT NULL", IsPrimaryKey = true)]
        public int RvId
        {
            get
            {
                return this._RvId;
            }
            set
            {
                // Changing this on an object the context already tracks alters the identity under
                // which LINQ to SQL knows the row, not just a column value.
                if ((this._RvId != value))
                {
                    this.SendPropertyChanging();
                    this._RvId = value;
                    this.SendPropertyChanged("RvId");
                }
            }
        }

        /// <summary>
        /// Money stores four decimal places, so an amount with more digits changes when it is saved
        /// and read back.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Amount", DbType = "Money")]
        public System.Nullable<decimal> Amount
        {
            get
            {
                return this._Amount;
            }
            set
            {
                if ((this._Amount != value))
                {
                    this.SendPropertyChanging();
                    this._Amount = value;
                    this.SendPropertyChanged("Amount");
                }
            }
        }

        /// <summary>
        /// The DataContext subscribes to this event to learn that an object is about to be
        /// modified. Without a subscriber, SendPropertyChanging does nothing.
        /// </summary>
        public event PropertyChangingEventHandler PropertyChanging;

        /// <summary>
        /// Raised after each actual change with the property name. Data-binding code listens here
        /// to refresh displayed values.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Called by every setter just before assignment. The null check skips the call when
        /// nothing has subscribed, which is the case for objects not attached to a context or bound
        /// to a view.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                PropertyChanging(this, emptyChangingEventArgs);
            }
        }
        
        /// <summary>
        /// The name passed in is a string literal in each setter, so it must match the property
        /// name exactly. A renamed property with an unchanged literal would report a name that
        /// listeners cannot resolve.
        /// </summary>
        protected virtual void SendPropertyChanged(string propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
