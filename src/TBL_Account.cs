/*
 * Defines an in-memory row of the dbo.TBL_Account table that LINQ to SQL maps column by column
 * through attributes. Each mapped property keeps its value in a private field named in its Column
 * attribute's Storage setting. Every setter compares the new value with the stored one and, on a
 * real change, raises PropertyChanging, stores the value, then raises PropertyChanged. LINQ to SQL
 * can use the changing notification to see which rows were edited before SubmitChanges builds its
 * UPDATE statements. No setter validates length, range or consistency between related columns.
 */
namespace NorroRel
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Linq.Expressions;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;

    /// <summary>
    /// The Table attribute binds the class to dbo.TBL_Account. Implementing INotifyPropertyChanging
    /// lets a LINQ to SQL DataContext watch for the first edit to a tracked row rather than
    /// comparing every row against a saved copy.
    /// </summary>
    [Table(Name = "dbo.TBL_Account")]
    public class TBL_Account : INotifyPropertyChanging, INotifyPropertyChanged
    {

        /// <summary>
        /// One static instance with an empty property name is shared by every row and every
        /// property, so PropertyChanging listeners learn that something on this row is about to
        /// change but not which property.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        /// <summary>
        /// Holds the primary key value, which stays 0 from construction until a value is assigned
        /// or the row is loaded.
        /// </summary>
        private int _GenInfoId;

        /// <summary>
        /// Each Nullable field backs a column declared without NOT NULL, and null here stands for
        /// SQL NULL in that column.
        /// </summary>
        private System.Nullable<int> _BACID;

        /// <summary>
        /// String fields can hold any length; the VarChar(n) size in each Column attribute is
        /// enforced only by the database column, not by these setters.
        /// </summary>
        private string _CGenInfoId_OLD;

        private string _FirstName;

        private string _CRNo;

        private string _CCNo;

        private string _Email;

        private string _Address;

        private string _POBox;

        /// <summary>
        /// Backs a Money column; decimal keeps the full value in memory, and the database column's
        /// scale applies once it is stored.
        /// </summary>
        private System.Nullable<decimal> _OpeningBalAmount;

        /// <summary>
        /// SmallDateTime columns store whole minutes within the years 1900 to 2079, so a DateTime
        /// held here can carry seconds or a date that the column cannot keep.
        /// </summary>
        private System.Nullable<System.DateTime> _OpeningBalDt;

        private System.Nullable<bool> _IsRegular;

        private System.Nullable<System.DateTime> _ExpiryDt;

        private System.Nullable<bool> _ExpiryPopup;

        private System.Nullable<int> _AreaId;

        private System.Nullable<int> _TypeId;

        private System.Nullable<int> _BankId;

        private System.Nullable<int> _FollowupEmployeeId;

        private string _FollowUpBy;

        private System.Nullable<bool> _Inactive;

        private string _Remarks;

        private string _AddBy;

        /// <summary>
        /// This nullable int and the string AddBy map to separate columns, and nothing in this
        /// class keeps the two in step.
        /// </summary>
        private System.Nullable<int> _AddBy_OLD;

        private System.Nullable<System.DateTime> _AddDt;

        private string _EditBy;

        /// <summary>
        /// Like AddBy_OLD, this int is set independently of the string EditBy.
        /// </summary>
        private System.Nullable<int> _EditBy_OLD;

        private System.Nullable<System.DateTime> _EditDt;

        private string _TypeName;

        private string _BankName;

        private System.Nullable<System.DateTime> _CRExpiryDt;

        private string _CPRNo;

        private string _VATNo;

        /// <summary>
        /// The constructor sets nothing, so every field starts at its default: 0 for GenInfoId and
        /// null for all others.
        /// </summary>
        public TBL_Account()
        {
        }

        /// <summary>
        /// IsPrimaryKey marks this as the column LINQ to SQL uses for row identity and for locating
        /// the row in UPDATE and DELETE statements, so changing it on a tracked row changes which
        /// row that identity refers to.
        /// </summary>
        [Column(Storage = "_GenInfoId", DbType = "Int NOT NULL", IsPrimaryKey = true)]
        public int GenInfoId
        {
            get
            {
                return this._GenInfoId;
            }
            set
            {
                // An equal value raises no events, so reassigning the same value does not mark the
                // row as edited.
                if ((this._GenInfoId != value))
                {
                    // PropertyChanging fires while the field still holds the old value, so a
                    // listener can capture the original before the assignment on the next line
                    // replaces it.
                    this.SendPropertyChanging();
                    this._GenInfoId = value;
                    // PropertyChanged fires only after the field is updated, so a listener that
                    // reads GenInfoId here sees the new value.
                    this.SendPropertyChanged("GenInfoId");
                }
            }
        }

        /// <summary>
        /// The lifted != on Nullable&lt;int&gt; treats null as a value. For example, null to 5 is a
        /// change and raises both events, and null to null is not a change and raises nothing.
        /// </summary>
        [Column(Storage = "_BACID", DbType = "Int")]
        public System.Nullable<int> BACID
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

        /// <summary>
        /// String != compares contents with case sensitivity, so assigning "ab" over a different
        /// "ab" instance raises nothing. Assigning "AB" over "ab" raises both events, and so does
        /// assigning "" over null.
        /// </summary>
        [Column(Storage = "_CGenInfoId_OLD", DbType = "VarChar(50)")]
        public string CGenInfoId_OLD
        {
            get
            {
                return this._CGenInfoId_OLD;
            }
            set
            {
                if ((this._CGenInfoId_OLD != value))
                {
                    this.SendPropertyChanging();
                    this._CGenInfoId_OLD = value;
                    this.SendPropertyChanged("CGenInfoId_OLD");
                }
            }
        }

        [Column(Storage = "_FirstName", DbType = "VarChar(50)")]
        public string FirstName
        {
            get
            {
                return this._FirstName;
            }
            set
            {
                if ((this._FirstName != value))
                {
                    this.SendPropertyChanging();
                    this._FirstName = value;
                    this.SendPropertyChanged("FirstName");
                }
            }
        }

        [Column(Storage = "_CRNo", DbType = "VarChar(15)")]
        public string CRNo
        {
            get
            {
                return this._CRNo;
            }
            set
            {
                if ((this._CRNo != value))
                {
                    this.SendPropertyChanging();
                    this._CRNo = value;
                    this.SendPropertyChanged("CRNo");
                }
            }
        }

        [Column(Storage = "_CCNo", DbType = "VarChar(15)")]
        public string CCNo
        {
            get
            {
                return this._CCNo;
            }
            set
            {
                if ((this._CCNo != value))
                {
                    this.SendPropertyChanging();
                    this._CCNo = value;
                    this.SendPropertyChanged("CCNo");
                }
            }
        }

        [Column(Storage = "_Email", DbType = "VarChar(25)")]
        public string Email
        {
            get
            {
                return this._Email;
            }
            set
            {
                if ((this._Email != value))
                {
                    this.SendPropertyChanging();
                    this._Email = value;
                    this.SendPropertyChanged("Email");
                }
            }
        }

        [Column(Storage = "_Address", DbType = "VarChar(255)")]
        public string Address
        {
            get
            {
                return this._Address;
            }
            set
            {
                if ((this._Address != value))
                {
                    this.SendPropertyChanging();
                    this._Address = value;
                    this.SendPropertyChanged("Address");
                }
            }
        }

        [Column(Storage = "_POBox", DbType = "VarChar(6)")]
        public string POBox
        {
            get
            {
                return this._POBox;
            }
            set
            {
                if ((this._POBox != value))
                {
                    this.SendPropertyChanging();
                    this._POBox = value;
                    this.SendPropertyChanged("POBox");
                }
            }
        }

        /// <summary>
        /// Decimal equality compares numeric value, not scale. Assigning 1.00m over a stored 1.0m
        /// therefore raises no events and leaves 1.0m in the field.
        /// </summary>
        [Column(Storage = "_OpeningBalAmount", DbType = "Money")]
        public System.Nullable<decimal> OpeningBalAmount
        {
            get
            {
                return this._OpeningBalAmount;
            }
            set
            {
                if ((this._OpeningBalAmount != value))
                {
                    this.SendPropertyChanging();
                    this._OpeningBalAmount = value;
                    this.SendPropertyChanged("OpeningBalAmount");
                }
            }
        }

        /// <summary>
        /// DateTime equality compares ticks only and ignores Kind, so assigning the same instant
        /// with a different Kind counts as unchanged and the stored Kind is kept.
        /// </summary>
        [Column(Storage = "_OpeningBalDt", DbType = "SmallDateTime")]
        public System.Nullable<System.DateTime> OpeningBalDt
        {
            get
            {
                return this._OpeningBalDt;
            }
            set
            {
                if ((this._OpeningBalDt != value))
                {
                    this.SendPropertyChanging();
                    this._OpeningBalDt = value;
                    this.SendPropertyChanged("OpeningBalDt");
                }
            }
        }

        /// <summary>
        /// Nullable&lt;bool&gt; has three states here: null, false and true. Moving between any two
        /// of them, such as false to null, counts as a change.
        /// </summary>
        [Column(Storage = "_IsRegular", DbType = "Bit")]
        public System.Nullable<bool> IsRegular
        {
            get
            {
                return this._IsRegular;
            }
            set
            {
                if ((this._IsRegular != value))
                {
                    this.SendPropertyChanging();
                    this._IsRegular = value;
                    this.SendPropertyChanged("IsRegular");
                }
            }
        }

        /// <summary>
        /// ExpiryDt maps to SmallDateTime like OpeningBalDt, so the same minute precision and year
        /// range apply when it is saved.
        /// </summary>
        [Column(Storage = "_ExpiryDt", DbType = "SmallDateTime")]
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

        [Column(Storage = "_ExpiryPopup", DbType = "Bit")]
        public System.Nullable<bool> ExpiryPopup
        {
            get
            {
                return this._ExpiryPopup;
            }
            set
            {
                if ((this._ExpiryPopup != value))
                {
                    this.SendPropertyChanging();
                    this._ExpiryPopup = value;
                    this.SendPropertyChanged("ExpiryPopup");
                }
            }
        }

        /// <summary>
        /// AreaId, TypeId, BankId and FollowupEmployeeId hold plain nullable ints, and no
        /// association is declared in this class that would load or check the rows they might refer
        /// to.
        /// </summary>
        [Column(Storage = "_AreaId", DbType = "Int")]
        public System.Nullable<int> AreaId
        {
            get
            {
                return this._AreaId;
            }
            set
            {
                if ((this._AreaId != value))
                {
                    this.SendPropertyChanging();
                    this._AreaId = value;
                    this.SendPropertyChanged("AreaId");
                }
            }
        }

        [Column(Storage = "_TypeId", DbType = "Int")]
        public System.Nullable<int> TypeId
        {
            get
            {
                return this._TypeId;
            }
            set
            {
                if ((this._TypeId != value))
                {
                    this.SendPropertyChanging();
                    this._TypeId = value;
                    this.SendPropertyChanged("TypeId");
                }
            }
        }

        [Column(Storage = "_BankId", DbType = "Int")]
        public System.Nullable<int> BankId
        {
            get
            {
                return this._BankId;
            }
            set
            {
                if ((this._BankId != value))
                {
                    this.SendPropertyChanging();
                    this._BankId = value;
                    this.SendPropertyChanged("BankId");
                }
            }
        }

        /// <summary>
        /// FollowupEmployeeId and the string FollowUpBy map to separate columns and are updated
        /// independently.
        /// </summary>
        [Column(Storage = "_FollowupEmployeeId", DbType = "Int")]
        public System.Nullable<int> FollowupEmployeeId
        {
            get
            {
                return this._FollowupEmployeeId;
            }
            set
            {
                if ((this._FollowupEmployeeId != value))
                {
                    this.SendPropertyChanging();
                    this._FollowupEmployeeId = value;
                    this.SendPropertyChanged("FollowupEmployeeId");
                }
            }
        }

        [Column(Storage = "_FollowUpBy", DbType = "VarChar(255)")]
        public string FollowUpBy
        {
            get
            {
                return this._FollowUpBy;
            }
            set
            {
                if ((this._FollowUpBy != value))
                {
                    this.SendPropertyChanging();
                    this._FollowUpBy = value;
                    this.SendPropertyChanged("FollowUpBy");
                }
            }
        }

        /// <summary>
        /// A null Inactive is a state distinct from false, so code reading this column has to
        /// decide how to treat null.
        /// </summary>
        [Column(Storage = "_Inactive", DbType = "Bit")]
        public System.Nullable<bool> Inactive
        {
            get
            {
                return this._Inactive;
            }
            set
            {
                if ((this._Inactive != value))
                {
                    this.SendPropertyChanging();
                    this._Inactive = value;
                    this.SendPropertyChanged("Inactive");
                }
            }
        }

        [Column(Storage = "_Remarks", DbType = "VarChar(255)")]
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

        [Column(Storage = "_AddBy", DbType = "VarChar(50)")]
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

        [Column(Storage = "_AddBy_OLD", DbType = "Int")]
        public System.Nullable<int> AddBy_OLD
        {
            get
            {
                return this._AddBy_OLD;
            }
            set
            {
                if ((this._AddBy_OLD != value))
                {
                    this.SendPropertyChanging();
                    this._AddBy_OLD = value;
                    this.SendPropertyChanged("AddBy_OLD");
                }
            }
        }

        /// <summary>
        /// AddDt and EditDt map to DateTime columns, which keep time of day to about 3.33
        /// milliseconds, unlike the SmallDateTime columns in this class.
        /// </summary>
        [Column(Storage = "_AddDt", DbType = "DateTime")]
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

        [Column(Storage = "_EditBy", DbType = "VarChar(50)")]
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

        [Column(Storage = "_EditBy_OLD", DbType = "Int")]
        public System.Nullable<int> EditBy_OLD
        {
            get
            {
                return this._EditBy_OLD;
            }
            set
            {
                if ((this._EditBy_OLD != value))
                {
                    this.SendPropertyChanging();
                    this._EditBy_OLD = value;
                    this.SendPropertyChanged("EditBy_OLD");
                }
            }
        }

        [Column(Storage = "_EditDt", DbType = "DateTime")]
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
        /// TypeName and BankName are stored columns of their own, so setting TypeId or BankId
        /// leaves them unchanged, and the names can disagree with the ids.
        /// </summary>
        [Column(Storage = "_TypeName", DbType = "VarChar(15)")]
        public string TypeName
        {
            get
            {
                return this._TypeName;
            }
            set
            {
                if ((this._TypeName != value))
                {
                    this.SendPropertyChanging();
                    this._TypeName = value;
                    this.SendPropertyChanged("TypeName");
                }
            }
        }

        [Column(Storage = "_BankName", DbType = "VarChar(50)")]
        public string BankName
        {
            get
            {
                return this._BankName;
            }
            set
            {
                if ((this._BankName != value))
                {
                    this.SendPropertyChanging();
                    this._BankName = value;
                    this.SendPropertyChanged("BankName");
                }
            }
        }

        /// <summary>
        /// CRExpiryDt maps to SmallDateTime, so the minute precision and year range described for
        /// OpeningBalDt apply.
        /// </summary>
        [Column(Storage = "_CRExpiryDt", DbType = "SmallDateTime")]
        public System.Nullable<System.DateTime> CRExpiryDt
        {
            get
            {
                return this._CRExpiryDt;
            }
            set
            {
                if ((this._CRExpiryDt != value))
                {
                    this.SendPropertyChanging();
                    this._CRExpiryDt = value;
                    this.SendPropertyChanged("CRExpiryDt");
                }
            }
        }

        [Column(Storage = "_CPRNo", DbType = "VarChar(15)")]
        public string CPRNo
        {
            get
            {
                return this._CPRNo;
            }
            set
            {
                if ((this._CPRNo != value))
                {
                    this.SendPropertyChanging();
                    this._CPRNo = value;
                    this.SendPropertyChanged("CPRNo");
                }
            }
        }

        [Column(Storage = "_VATNo", DbType = "VarChar(15)")]
        public string VATNo
        {
            get
            {
                return this._VATNo;
            }
            set
            {
                if ((this._VATNo != value))
                {
                    this.SendPropertyChanging();
                    this._VATNo = value;
                    this.SendPropertyChanged("VATNo");
                }
            }
        }

        /// <summary>
        /// Both events are null until something subscribes, and the Send methods below check for
        /// that before raising.
        /// </summary>
        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Virtual so a subclass can change or add to the notification. It passes the shared
        /// empty-name arguments and makes no allocation per call.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            // With no subscriber the setter still stores the value; only the notification is
            // skipped.
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// Each setter passes its property name as a string literal, so renaming a property
        /// requires changing the matching literal or listeners receive a name that no longer
        /// exists.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                // A new PropertyChangedEventArgs is created per change and handlers run
                // synchronously on the thread that called the setter, so an exception in a handler
                // surfaces from that setter after the field has already been updated.
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

}
