/*
 * Maps one row of the dbo.TBL_Payment_History table for LINQ to SQL, with each column held in a
 * private field and exposed through a property whose ColumnAttribute gives its storage field and
 * SQL type. Every setter follows the same sequence: it compares the new value with the stored one
 * and, only when they differ, calls the partial Changing hook, raises PropertyChanging, stores the
 * value, raises PropertyChanged with the property's name, then calls the partial Changed hook.
 * RecordId is the database-generated identity key and is read back after an insert. The two events
 * let a DataContext or a UI binding track edits without polling the fields.
 */
namespace NorroRel
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.TBL_Payment_History")]
	public partial class TBL_Payment_History : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared argument instance with an empty property name is passed for every
		/// PropertyChanging event from every instance. Listeners learn only that this object is
		/// about to change, not which column.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Backs the identity primary key and holds 0 until the row has been inserted and the
		/// generated value has been synced back.
		/// </summary>
		private long _RecordId;
		
		/// <summary>
		/// None of the string fields enforces its declared VarChar length. For example, the setter
		/// accepts a 20-character value for this VarChar(15) column, and nothing in this class
		/// checks the limit.
		/// </summary>
		private string _PvId_OLD;
		
		private string _PVNo;
		
		private string _PVRef;
		
		/// <summary>
		/// A null in any Nullable field stands for SQL NULL. A SmallDateTime column carries less
		/// precision than a .NET DateTime, so a stored value may not round-trip exactly.
		/// </summary>
		private System.Nullable<System.DateTime> _PVDate;
		
		private System.Nullable<short> _BACID;
		
		private string _CGenInfoID_OLD;
		
		private System.Nullable<short> _PaymentToTypeID;
		
		private string _Remarks;
		
		private string _BranchID;
		
		private System.Nullable<System.DateTime> _AddDt;
		
		private System.Nullable<short> _PVAddByID;
		
		private System.Nullable<System.DateTime> _EditDt;
		
		private System.Nullable<short> _PVEditByID;
		
		/// <summary>
		/// The Bit columns map to bool?, so each has three states: true, false and null.
		/// </summary>
		private System.Nullable<bool> _IsCancelled;
		
		private System.Nullable<int> _PvId;
		
		private string _PvRefPrefix;
		
		private string _PvRefSuffix;
		
		private System.Nullable<int> _GenInfoId_PayModeAccount;
		
		private System.Nullable<int> _GenInfoId_PayToAccount;
		
		/// <summary>
		/// Money maps to decimal, which avoids binary floating-point rounding of amounts.
		/// </summary>
		private System.Nullable<decimal> _Amount;
		
		private System.Nullable<bool> _IsTransfer;
		
		private string _Addby;
		
		private string _EditBy;

		/// <summary>
		/// This is the only column besides the key declared NOT NULL, and its field is a plain
		/// DateTime. It therefore always holds a value, which is default(DateTime) if it is never
		/// assigned.
		/// </summary>
		private System.DateTime _EffectiveFrom;

		private System.Nullable<System.DateTime> _EffectiveTo;

		#region Extensibility Method Definitions
		/// <summary>
		/// These hooks let another part of this partial class react to construction and to each
		/// column change. When no part implements a hook, the compiler removes its calls and their
		/// argument evaluation. Each Changing hook receives the incoming value while the field
		/// still holds the old one.
		/// </summary>
		partial void OnCreated();
		partial void OnRecordIdChanging(long value);
		partial void OnRecordIdChanged();
		partial void OnPvId_OLDChanging(string value);
		partial void OnPvId_OLDChanged();
		partial void OnPVNoChanging(string value);
		partial void OnPVNoChanged();
		partial void OnPVRefChanging(string value);
		partial void OnPVRefChanged();
		partial void OnPVDateChanging(System.Nullable<System.DateTime> value);
		partial void OnPVDateChanged();
		partial void OnBACIDChanging(System.Nullable<short> value);
		partial void OnBACIDChanged();
		partial void OnCGenInfoID_OLDChanging(string value);
		partial void OnCGenInfoID_OLDChanged();
		partial void OnPaymentToTypeIDChanging(System.Nullable<short> value);
		partial void OnPaymentToTypeIDChanged();
		partial void OnRemarksChanging(string value);
		partial void OnRemarksChanged();
		partial void OnBranchIDChanging(string value);
		partial void OnBranchIDChanged();
		partial void OnAddDtChanging(System.Nullable<System.DateTime> value);
		partial void OnAddDtChanged();
		partial void OnPVAddByIDChanging(System.Nullable<short> value);
		partial void OnPVAddByIDChanged();
		partial void OnEditDtChanging(System.Nullable<System.DateTime> value);
		partial void OnEditDtChanged();
		partial void OnPVEditByIDChanging(System.Nullable<short> value);
		partial void OnPVEditByIDChanged();
		partial void OnIsCancelledChanging(System.Nullable<bool> value);
		partial void OnIsCancelledChanged();
		partial void OnPvIdChanging(System.Nullable<int> value);
		partial void OnPvIdChanged();
		partial void OnPvRefPrefixChanging(string value);
		partial void OnPvRefPrefixChanged();
		partial void OnPvRefSuffixChanging(string value);
		partial void OnPvRefSuffixChanged();
		partial void OnGenInfoId_PayModeAccountChanging(System.Nullable<int> value);
		partial void OnGenInfoId_PayModeAccountChanged();
		partial void OnGenInfoId_PayToAccountChanging(System.Nullable<int> value);
		partial void OnGenInfoId_PayToAccountChanged();
		partial void OnAmountChanging(System.Nullable<decimal> value);
		partial void OnAmountChanged();
		partial void OnIsTransferChanging(System.Nullable<bool> value);
		partial void OnIsTransferChanged();
		partial void OnAddbyChanging(string value);
		partial void OnAddbyChanged();
		partial void OnEditByChanging(string value);
		partial void OnEditByChanged();
		partial void OnEffectiveFromChanging(System.DateTime value);
		partial void OnEffectiveFromChanged();
		partial void OnEffectiveToChanging(System.Nullable<System.DateTime> value);
		partial void OnEffectiveToChanged();
		#endregion

		/// <summary>
		/// Runs no initialisation of its own, so strings and nullables start as null and RecordId
		/// starts at 0 before OnCreated runs.
		/// </summary>
		public TBL_Payment_History()
		{
			OnCreated();
		}
		
		/// <summary>
		/// IsDbGenerated keeps this column out of INSERT values. AutoSync.OnInsert copies the
		/// generated identity back into _RecordId afterwards. As the primary key, it is what a
		/// DataContext uses to recognise the same row across queries.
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
				// The guard means that assigning the current value raises no events and calls no
				// hooks. Listeners therefore see only real changes.
				if ((this._RecordId != value))
				{
					// The hook runs before anything is announced or stored. It can inspect the
					// proposed value against the current one.
					this.OnRecordIdChanging(value);
					// PropertyChanging fires before the assignment. A change tracker listening to
					// it can still read and record the original value.
					this.SendPropertyChanging();
					// The assignment sits between the two events. Moving it before
					// SendPropertyChanging would make listeners see the new value as the original.
					this._RecordId = value;
					// The name passed here must match the property name exactly, because binding
					// listeners match on it. Renaming the property without changing this string
					// breaks those listeners.
					this.SendPropertyChanged("RecordId");
					this.OnRecordIdChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PvId_OLD", DbType="VarChar(15)")]
		public string PvId_OLD
		{
			get
			{
				return this._PvId_OLD;
			}
			set
			{
				// For strings, != compares contents, so a different string instance with the same
				// characters counts as no change. Going from null to an empty string does count as
				// a change.
				if ((this._PvId_OLD != value))
				{
					this.OnPvId_OLDChanging(value);
					this.SendPropertyChanging();
					this._PvId_OLD = value;
					this.SendPropertyChanged("PvId_OLD");
					this.OnPvId_OLDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PVNo", DbType="VarChar(7)")]
		public string PVNo
		{
			get
			{
				return this._PVNo;
			}
			set
			{
				if ((this._PVNo != value))
				{
					this.OnPVNoChanging(value);
					this.SendPropertyChanging();
					this._PVNo = value;
					this.SendPropertyChanged("PVNo");
					this.OnPVNoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PVRef", DbType="VarChar(10)")]
		public string PVRef
		{
			get
			{
				return this._PVRef;
			}
			set
			{
				if ((this._PVRef != value))
				{
					this.OnPVRefChanging(value);
					this.SendPropertyChanging();
					this._PVRef = value;
					this.SendPropertyChanged("PVRef");
					this.OnPVRefChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PVDate", DbType="SmallDateTime")]
		public System.Nullable<System.DateTime> PVDate
		{
			get
			{
				return this._PVDate;
			}
			set
			{
				// For Nullable types, != is lifted. Null compared with null is equal, so no events
				// fire. Null compared with a date is unequal, so setting PVDate from null to a
				// date raises both events.
				if ((this._PVDate != value))
				{
					this.OnPVDateChanging(value);
					this.SendPropertyChanging();
					this._PVDate = value;
					this.SendPropertyChanged("PVDate");
					this.OnPVDateChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BACID", DbType="SmallInt")]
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
					this.OnBACIDChanging(value);
					this.SendPropertyChanging();
					this._BACID = value;
					this.SendPropertyChanged("BACID");
					this.OnBACIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CGenInfoID_OLD", DbType="VarChar(10)")]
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
					this.OnCGenInfoID_OLDChanging(value);
					this.SendPropertyChanging();
					this._CGenInfoID_OLD = value;
					this.SendPropertyChanged("CGenInfoID_OLD");
					this.OnCGenInfoID_OLDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PaymentToTypeID", DbType="SmallInt")]
		public System.Nullable<short> PaymentToTypeID
		{
			get
			{
				return this._PaymentToTypeID;
			}
			set
			{
				if ((this._PaymentToTypeID != value))
				{
					this.OnPaymentToTypeIDChanging(value);
					this.SendPropertyChanging();
					this._PaymentToTypeID = value;
					this.SendPropertyChanged("PaymentToTypeID");
					this.OnPaymentToTypeIDChanged();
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
					this.OnRemarksChanging(value);
					this.SendPropertyChanging();
					this._Remarks = value;
					this.SendPropertyChanged("Remarks");
					this.OnRemarksChanged();
				}
			}
		}
		
		/// <summary>
		/// The column is VarChar(2), yet the setter accepts any length. A value such as "ABC"
		/// passes here unchanged.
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
					this.OnBranchIDChanging(value);
					this.SendPropertyChanging();
					this._BranchID = value;
					this.SendPropertyChanged("BranchID");
					this.OnBranchIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AddDt", DbType="SmallDateTime")]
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
					this.OnAddDtChanging(value);
					this.SendPropertyChanging();
					this._AddDt = value;
					this.SendPropertyChanged("AddDt");
					this.OnAddDtChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PVAddByID", DbType="SmallInt")]
		public System.Nullable<short> PVAddByID
		{
			get
			{
				return this._PVAddByID;
			}
			set
			{
				if ((this._PVAddByID != value))
				{
					this.OnPVAddByIDChanging(value);
					this.SendPropertyChanging();
					this._PVAddByID = value;
					this.SendPropertyChanged("PVAddByID");
					this.OnPVAddByIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EditDt", DbType="SmallDateTime")]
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
					this.OnEditDtChanging(value);
					this.SendPropertyChanging();
					this._EditDt = value;
					this.SendPropertyChanged("EditDt");
					this.OnEditDtChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PVEditByID", DbType="SmallInt")]
		public System.Nullable<short> PVEditByID
		{
			get
			{
				return this._PVEditByID;
			}
			set
			{
				if ((this._PVEditByID != value))
				{
					this.OnPVEditByIDChanging(value);
					this.SendPropertyChanging();
					this._PVEditByID = value;
					this.SendPropertyChanged("PVEditByID");
					this.OnPVEditByIDChanged();
				}
			}
		}
		
		/// <summary>
		/// Assigning false over null counts as a change. Null and false are distinct values for
		/// bool?.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsCancelled", DbType="Bit")]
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
					this.OnIsCancelledChanging(value);
					this.SendPropertyChanging();
					this._IsCancelled = value;
					this.SendPropertyChanged("IsCancelled");
					this.OnIsCancelledChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PvId", DbType="Int")]
		public System.Nullable<int> PvId
		{
			get
			{
				return this._PvId;
			}
			set
			{
				if ((this._PvId != value))
				{
					this.OnPvIdChanging(value);
					this.SendPropertyChanging();
					this._PvId = value;
					this.SendPropertyChanged("PvId");
					this.OnPvIdChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PvRefPrefix", DbType="VarChar(10)")]
		public string PvRefPrefix
		{
			get
			{
				return this._PvRefPrefix;
			}
			set
			{
				if ((this._PvRefPrefix != value))
				{
					this.OnPvRefPrefixChanging(value);
					this.SendPropertyChanging();
					this._PvRefPrefix = value;
					this.SendPropertyChanged("PvRefPrefix");
					this.OnPvRefPrefixChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PvRefSuffix", DbType="VarChar(10)")]
		public string PvRefSuffix
		{
			get
			{
				return this._PvRefSuffix;
			}
			set
			{
				if ((this._PvRefSuffix != value))
				{
					this.OnPvRefSuffixChanging(value);
					this.SendPropertyChanging();
					this._PvRefSuffix = value;
					this.SendPropertyChanged("PvRefSuffix");
					this.OnPvRefSuffixChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GenInfoId_PayModeAccount", DbType="Int")]
		public System.Nullable<int> GenInfoId_PayModeAccount
		{
			get
			{
				return this._GenInfoId_PayModeAccount;
			}
			set
			{
				if ((this._GenInfoId_PayModeAccount != value))
				{
					this.OnGenInfoId_PayModeAccountChanging(value);
					this.SendPropertyChanging();
					this._GenInfoId_PayModeAccount = value;
					this.SendPropertyChanged("GenInfoId_PayModeAccount");
					this.OnGenInfoId_PayModeAccountChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GenInfoId_PayToAccount", DbType="Int")]
		public System.Nullable<int> GenInfoId_PayToAccount
		{
			get
			{
				return this._GenInfoId_PayToAccount;
			}
			set
			{
				if ((this._GenInfoId_PayToAccount != value))
				{
					this.OnGenInfoId_PayToAccountChanging(value);
					this.SendPropertyChanging();
					this._GenInfoId_PayToAccount = value;
					this.SendPropertyChanged("GenInfoId_PayToAccount");
					this.OnGenInfoId_PayToAccountChanged();
				}
			}
		}
		
		/// <summary>
		/// Null here means no amount is stored, which is distinct from zero. Going from null to 0m
		/// raises both events.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Amount", DbType="Money")]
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
					this.OnAmountChanging(value);
					this.SendPropertyChanging();
					this._Amount = value;
					this.SendPropertyChanged("Amount");
					this.OnAmountChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsTransfer", DbType="Bit")]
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
					this.OnIsTransferChanging(value);
					this.SendPropertyChanging();
					this._IsTransfer = value;
					this.SendPropertyChanged("IsTransfer");
					this.OnIsTransferChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Addby", DbType="VarChar(50)")]
		public string Addby
		{
			get
			{
				return this._Addby;
			}
			set
			{
				if ((this._Addby != value))
				{
					this.OnAddbyChanging(value);
					this.SendPropertyChanging();
					this._Addby = value;
					this.SendPropertyChanged("Addby");
					this.OnAddbyChanged();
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
					this.OnEditByChanging(value);
					this.SendPropertyChanging();
					this._EditBy = value;
					this.SendPropertyChanged("EditBy");
					this.OnEditByChanged();
				}
			}
		}
		
		/// <summary>
		/// The property type is non-nullable, so a caller cannot assign null here. The guard
		/// compares plain DateTime values.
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
					this.OnEffectiveFromChanging(value);
					this.SendPropertyChanging();
					this._EffectiveFrom = value;
					this.SendPropertyChanged("EffectiveFrom");
					this.OnEffectiveFromChanged();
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
				// Clearing this value back to null counts as a change and raises both events.
				// Setting null when it is already null raises nothing.
				if ((this._EffectiveTo != value))
				{
					this.OnEffectiveToChanging(value);
					this.SendPropertyChanging();
					this._EffectiveTo = value;
					this.SendPropertyChanged("EffectiveTo");
					this.OnEffectiveToChanged();
				}
			}
		}
		
		/// <summary>
		/// Raised with the shared empty-name arguments. Subscribers learn only that some column of
		/// this object is about to change.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		/// <summary>
		/// Raised after the field is updated, with the name of the property that changed.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// This method is virtual, so a derived class can change or suppress the notification.
		/// Every setter calls it only after its equality guard passes.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			// With no subscribers, the event delegate is null. This check skips raising the event
			// instead of throwing.
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// This method builds a new argument object for each call. The name string passed in is
		/// therefore what listeners receive.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			// The same null check as SendPropertyChanging applies: with no subscribers nothing is
			// raised, and the field update has already happened regardless.
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
#pragma warning restore 1591
