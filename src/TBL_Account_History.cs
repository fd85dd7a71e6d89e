/*
 * Maps one versioned account row for LINQ to SQL queries. Each property is backed by a private
 * field named after it with a leading underscore, and the ColumnAttribute's Storage value points
 * LINQ to SQL at that field, so loaded rows are filled without running the setters or raising
 * events. Setters called from code all follow one pattern: compare, raise PropertyChanging,
 * assign, then raise PropertyChanged with the property's name. No association attributes are
 * declared, so TypeId, BankId and AreaId hold bare keys, and the related names come from the
 * TypeName and BankName columns stored on the row itself.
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
	/// Maps dbo.TBL_Account_History: one row per saved version of a TBL_Account row, written by a
	/// trigger on TBL_Account (the service only reads it). The columns are those of TBL_Account plus
	/// RecordId, EffectiveFrom and EffectiveTo, as in the other history tables.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.TBL_Account_History")]
	public class TBL_Account_History : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Every PropertyChanging raise shares this one instance. The empty property name means
		/// listeners learn only that this object is about to change, not which column.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private long _RecordId;
		
		private System.Nullable<int> _GenInfoId;
		
		private System.Nullable<int> _BACID;
		
		private string _CGenInfoId_OLD;
		
		private string _FirstName;
		
		private string _CRNo;
		
		private string _CCNo;
		
		private string _Email;
		
		private string _Address;
		
		private string _POBox;
		
		private System.Nullable<decimal> _OpeningBalAmount;
		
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
		
		private System.Nullable<int> _AddBy_OLD;
		
		private System.Nullable<System.DateTime> _AddDt;
		
		private string _EditBy;
		
		private System.Nullable<int> _EditBy_OLD;
		
		private System.Nullable<System.DateTime> _EditDt;
		
		private string _TypeName;
		
		private string _BankName;
		
		private System.Nullable<System.DateTime> _CRExpiryDt;
		
		private string _CPRNo;
		
		private string _VATNo;
		
		private System.DateTime _EffectiveFrom;
		
		private System.Nullable<System.DateTime> _EffectiveTo;
		
		public TBL_Account_History()
		{
		}
		
		/// <summary>
		/// IsDbGenerated with IDENTITY means SQL Server picks the value on insert, and LINQ to SQL
		/// leaves this column out of the INSERT. AutoSync.OnInsert then reads the new number back
		/// into this property. Any value assigned here before an insert is therefore replaced, and
		/// as the primary key it is what identifies the row in an update or delete.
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
				// The comparison is by value, so assigning the number the field already holds
				// raises no events and a change tracker never sees the row as modified.
				if ((this._RecordId != value))
				{
					// PropertyChanging goes out before the field is overwritten, so a listener
					// that snapshots original values captures the old one. Raised after the
					// assignment, it would capture the new value instead.
					this.SendPropertyChanging();
					this._RecordId = value;
					// This string must match the property name exactly; a rename that misses it
					// leaves listeners waiting on a name that no longer exists.
					this.SendPropertyChanged("RecordId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GenInfoId", DbType="Int")]
		public System.Nullable<int> GenInfoId
		{
			get
			{
				return this._GenInfoId;
			}
			set
			{
				// The comparison on Nullable<int> is lifted: null against null counts as equal and
				// raises nothing, while null against 5, or 5 against null, counts as a change.
				if ((this._GenInfoId != value))
				{
					this.SendPropertyChanging();
					this._GenInfoId = value;
					this.SendPropertyChanged("GenInfoId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BACID", DbType="Int")]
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
		/// Stored as VarChar(50) text, unlike the Int-typed GenInfoId above; nothing in this class
		/// converts between the two.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CGenInfoId_OLD", DbType="VarChar(50)")]
		public string CGenInfoId_OLD
		{
			get
			{
				return this._CGenInfoId_OLD;
			}
			set
			{
				// String != compares contents, not references, so assigning a new string with the
				// same characters is treated as no change.
				if ((this._CGenInfoId_OLD != value))
				{
					this.SendPropertyChanging();
					this._CGenInfoId_OLD = value;
					this.SendPropertyChanged("CGenInfoId_OLD");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FirstName", DbType="VarChar(50)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CRNo", DbType="VarChar(15)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CCNo", DbType="VarChar(15)")]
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
		
		/// <summary>
		/// These setters do not check the length limits in DbType; a longer value is only measured
		/// against the column width by the database.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Email", DbType="VarChar(25)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Address", DbType="VarChar(255)")]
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
		
		/// <summary>
		/// At six characters, this is the narrowest text column in the class.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_POBox", DbType="VarChar(6)")]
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
		/// SQL Server money keeps four decimal places, so a decimal such as 12.34567 comes back as
		/// 12.3457 once stored.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OpeningBalAmount", DbType="Money")]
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
		/// SmallDateTime keeps whole minutes: a time of 10:15:40 is stored as 10:16, so values read
		/// from this column never carry seconds.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OpeningBalDt", DbType="SmallDateTime")]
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
		/// A nullable Bit has three states, and null is neither true nor false, so a test such as
		/// IsRegular == true skips rows where the value is null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsRegular", DbType="Bit")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ExpiryPopup", DbType="Bit")]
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
		/// AreaId, TypeId, BankId and FollowupEmployeeId hold plain integer keys. No association is
		/// mapped, so loading this row loads none of the rows they point at.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AreaId", DbType="Int")]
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
		
		/// <summary>
		/// TypeId is Nullable&lt;int&gt; here but a plain int key in TBL_AccountType, so comparing
		/// the two in a query needs a cast or .Value.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TypeId", DbType="Int")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BankId", DbType="Int")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FollowupEmployeeId", DbType="Int")]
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
		
		/// <summary>
		/// FollowUpBy is free text beside the integer FollowupEmployeeId, and the setters keep no
		/// link between the two.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FollowUpBy", DbType="VarChar(255)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Inactive", DbType="Bit")]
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
		/// AddBy is text while AddBy_OLD below is an Int column; both are mapped and read
		/// independently.
		/// </summary>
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AddBy_OLD", DbType="Int")]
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
		/// Unlike the SmallDateTime columns above, AddDt and EditDt are full DateTime, so they keep
		/// seconds and fractions of a second.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EditBy_OLD", DbType="Int")]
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
		/// This has the same VarChar(15) width as the TypeName of the account-type lookup. The name
		/// is a column of this table, so reading it needs no join to TBL_AccountType.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TypeName", DbType="VarChar(15)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BankName", DbType="VarChar(50)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CRExpiryDt", DbType="SmallDateTime")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CPRNo", DbType="VarChar(15)")]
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
		
		/// <summary>
		/// CRNo, CCNo, CPRNo and VATNo share a VarChar(15) width, and none of them is parsed or
		/// validated here.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VATNo", DbType="VarChar(15)")]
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
		/// NOT NULL maps to a non-nullable DateTime: every row read back carries a value, while a
		/// freshly constructed instance holds DateTime.MinValue until one is set.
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
		/// This column is nullable, so a version can have a start without an end. A filter such as
		/// EffectiveTo &gt; someDate leaves out rows where it is null, so null has to be tested for
		/// explicitly.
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
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Virtual so a derived class can add behaviour. An override should still raise the event,
		/// or change tracking that relies on it loses sight of edits.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Builds new PropertyChangedEventArgs on each call, because each one carries the name of
		/// the property that changed, unlike the shared changing args.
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
