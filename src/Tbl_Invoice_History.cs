/*
 * Maps rows of the dbo.Tbl_Invoice_History table to objects for LINQ to SQL, with one property per
 * column and each property backed by a private field. Every setter follows the same pattern: it
 * compares the new value with the field, and only on a difference does it raise PropertyChanging,
 * write the field, and then raise PropertyChanged with the property's name. A DataContext that
 * materializes or tracks these objects relies on that order to capture original values before they
 * are overwritten. The mapping attributes carry each column's SQL type, nullability, and the
 * database-generated key.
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
	/// The Table attribute ties the class to dbo.Tbl_Invoice_History; only members carrying a
	/// Column attribute are read from or written to that table, and the two notification interfaces
	/// let a DataContext follow edits without comparing whole copies.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Tbl_Invoice_History")]
	public class Tbl_Invoice_History : INotifyPropertyChanging, INotifyPropertyChanged
	{
        /// <summary>
        /// One shared, immutable instance with an empty property name is handed to every
        /// PropertyChanging listener, so a change costs no allocation, but listeners cannot tell
        /// from it which property is about to change.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Holds the identity key; for a new, unsaved object it stays 0 until the database assigns
		/// a value on insert.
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
		
		/// <summary>
		/// Non-nullable, matching the NOT NULL column; a fresh instance holds DateTime.MinValue,
		/// which lies before the earliest value the SQL DateTime type accepts, so this is set
		/// before the row is inserted.
		/// </summary>
		private System.DateTime _EffectiveFrom;
		
		private System.Nullable<System.DateTime> _EffectiveTo;

		/// <summary>
		/// Parameterless constructor used when rows are turned into objects; all fields start at
		/// their type defaults (null for strings and nullables, 0 for RecordId).
		/// </summary>
		public Tbl_Invoice_History()
		{
		}
		
		/// <summary>
		/// Because the key is IsDbGenerated with AutoSync.OnInsert, the value produced by the
		/// IDENTITY column is read back into _RecordId after an insert is submitted, replacing
		/// whatever the object held.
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
				// Assigning the value already held raises no events, so the object is not marked
				// as changed; for strings the != operator compares text, so an equal string in a
				// different instance is also ignored.
				if ((this._RecordId != value))
				{
					// Raised before the field is written so a tracking DataContext can still read
					// and keep the old value.
					this.SendPropertyChanging();
					this._RecordId = value;
					// Raised after the write, so listeners that read the property see the new
					// value.
					this.SendPropertyChanged("RecordId");
				}
			}
		}
		
		/// <summary>
		/// The VarChar(15) length is not checked in this class; the limit applies only when the
		/// database stores the value.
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
		/// The SmallDateTime column keeps only minute precision, so seconds in the assigned value
		/// do not survive a round trip through the database.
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
				// The lifted != on nullable values treats null and null as equal and null and any
				// date as different, so going from null to a date raises both events while null to
				// null raises none.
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
		/// A nullable short, so the column's SmallInt range of -32768 to 32767 is enforced by the
		/// C# type itself.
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
		/// Unlike InvDate, this is a full DateTime column, so seconds and fractions of a second are
		/// kept.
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
		/// The Money column stores four decimal places, so finer digits in the decimal value are
		/// lost when the row is saved.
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
				// Decimal comparison ignores trailing zeros, so changing 1.5 to 1.50 counts as no
				// change and raises no events.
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
		
		/// <summary>
		/// A nullable bool mapped to Bit, so the property has three states: true, false and null,
		/// with null stored as a database NULL.
		/// </summary>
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
		
		/// <summary>
		/// The only non-key column declared NOT NULL; its setter still raises events when it
		/// changes from the default value to any real date.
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
				if ((this._EffectiveFrom != value))
				{
					this.SendPropertyChanging();
					this._EffectiveFrom = value;
					this.SendPropertyChanged("EffectiveFrom");
				}
			}
		}
		
		/// <summary>
		/// Unlike EffectiveFrom, this column allows NULL, so an object with no value here is stored
		/// as a database NULL.
		/// </summary>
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
		/// Subscribers are notified before each real change; the arguments always carry an empty
		/// property name.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		/// <summary>
		/// Subscribers are notified after each real change, with the name of the property that
		/// changed.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Does nothing when there are no subscribers, so setting properties on an object nobody is
		/// tracking costs only the comparison and the write; virtual so a subclass can add
		/// behaviour to every setter at once.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if (this.PropertyChanging != null)
				this.PropertyChanging(this, emptyChangingEventArgs);
		}

		/// <summary>
		/// Unlike SendPropertyChanging, this creates new arguments on each call because they carry
		/// the specific property name passed in by the setter.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
            if (this.PropertyChanged != null)
            this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}
	}
}
#pragma warning restore 1591
