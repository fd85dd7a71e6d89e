/*
 * Maps each row of the dbo.TBL_Invoice table to an object that a LINQ to SQL DataContext can load,
 * track and save. Each property wraps one private field and, on a real change, raises
 * PropertyChanging before the write and PropertyChanged with its name after it. InvId is the only
 * primary key. InvNumber is filled by the database rather than by the caller, and is read back
 * automatically. InvPrefix and InvRef are the only string columns declared non-nullable. Most
 * other columns are nullable value types or strings whose length limits come from their VarChar
 * sizes.
 */
namespace NorroRel
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.TBL_Invoice")]
	public class TBL_Invoice : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Reused by every setter of every instance with an empty property name, so
		/// PropertyChanging carries no member name and costs no allocation per change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private string _InvID_OLD;
		
		/// <summary>
		/// Backs a VarChar(7) column, so strings longer than seven characters are too long for the
		/// database when saved.
		/// </summary>
		private string _InvNo;
		
		private string _InvRef_OLD;
		
		/// <summary>
		/// Nullable so a row without an invoice date loads as null; a value of default(DateTime) is
		/// not the same as no date.
		/// </summary>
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
		
		private int _InvId;
		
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

				
		public TBL_Invoice()
		{
		}
		
		/// <summary>
		/// VarChar(15): up to fifteen characters, null allowed.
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
		/// SmallDateTime in SQL Server stores minute precision within a limited range starting in
		/// 1900, so seconds are dropped on save and DateTime values outside that range cannot be
		/// stored.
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
				// Lifted comparison on Nullable<DateTime>: null to a date or a date to null counts
				// as a change, and two dates are equal only when their ticks match, so differing
				// seconds still raise both events.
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
		/// Backs a VarChar(2) column, so at most two characters fit when saved.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsActive", DbType="Bit")]
		public System.Nullable<bool> IsActive
		{
			get
			{
				return this._IsActive;
			}
			set
			{
				// Nullable<bool> has three states, null, false and true, and each move between
				// them raises the events; null to false is a change.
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
		/// The only primary key column; LINQ to SQL tracks identity and builds update and delete
		/// conditions from InvId, so changing it on a loaded object changes which row it refers to.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InvId", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int InvId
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
		/// Money is a fixed-point SQL Server type with four decimal places, so decimals with more
		/// places are rounded when stored, e.g. 1.23456 is stored as 1.2346.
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
				if ((this._InvMarkup != value))
				{
					this.SendPropertyChanging();
					this._InvMarkup = value;
					this.SendPropertyChanged("InvMarkup");
				}
			}
		}
		
		/// <summary>
		/// Nullable int, unlike the string-typed JobID_OLD above, so this column holds a number or
		/// null.
		/// </summary>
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
		
		/// <summary>
		/// CanBeNull=false matches the NOT NULL column, so the field must hold a string, possibly
		/// empty, before the object is inserted; a fresh instance starts with null here.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InvPrefix", DbType="VarChar(15) NOT NULL", CanBeNull=false)]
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
		
		/// <summary>
		/// Same rule as InvPrefix: NOT NULL and up to fifteen characters, so it must be assigned
		/// before insert.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InvRef", DbType="VarChar(15) NOT NULL", CanBeNull=false)]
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
		/// IsDbGenerated means LINQ to SQL leaves this column out of inserts and lets the database
		/// compute it. AutoSync.Always reads it back after every insert and update, and that
		/// read-back goes through this setter, so PropertyChanged fires. UpdateCheck.Never keeps it
		/// out of concurrency checks. Values assigned in code are not written.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InvNumber", AutoSync=AutoSync.Always, DbType="VarChar(60)", IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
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
		/// Nullable Bit, so a row can be neither temporary nor explicitly non-temporary; callers
		/// testing it must handle null.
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
		
		/// <summary>
		/// SmallInt maps to short, so ShipmentID holds values from -32768 to 32767 or null.
		/// </summary>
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
		/// Raised with the shared empty-name args before any mapped field changes; LINQ to SQL uses
		/// this notification, when present, to snapshot original values.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
				
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Virtual so a subclass can intercept every pre-change notification; the null check avoids
		/// invoking an event with no subscribers.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		/// <summary>
		/// Runs after assignment with the exact property name, e.g. "InvMarkup" after a markup
		/// change, so bindings can refresh that one member.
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
