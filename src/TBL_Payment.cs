/*
 * Maps each row of dbo.TBL_Payment, keyed by the integer PvId, to an object that LINQ to SQL can
 * load, track and save. Every mapped property follows one pattern: LINQ to SQL reads and writes
 * the private field named in Storage, while a caller's assignment goes through a setter. That
 * setter compares, raises PropertyChanging, stores, then raises PropertyChanged. Every column
 * except the key is nullable, so each such setter treats null as a value in its own right. The two
 * Send methods at the end raise all the events, and subclasses may override them.
 */
namespace NorroRel
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.TBL_Payment")]
	public class TBL_Payment : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance with an empty name, so handlers learn that some property of this
		/// payment is changing but not which one.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private string _PvId_OLD;
		
		private string _PVNo;
		
		private string _PVRef;
		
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
		
		private System.Nullable<bool> _IsCancelled;
		
		private int _PvId;
		
		private string _PvRefPrefix;
		
		private string _PvRefSuffix;
		
		private System.Nullable<int> _GenInfoId_PayModeAccount;
		
		private System.Nullable<int> _GenInfoId_PayToAccount;
		
		private System.Nullable<decimal> _Amount;
		
		private System.Nullable<bool> _IsTransfer;
		
		private string _Addby;
		
		private string _EditBy;

		#region Constructor
		public TBL_Payment()
		{
		}
		#endregion


		/// <summary>
		/// A text column kept apart from the integer PvId key; setting one never touches the other.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PvId_OLD", DbType="VarChar(15)")]
		public string PvId_OLD
		{
			get
			{
				return this._PvId_OLD;
			}
			set
			{
				if ((this._PvId_OLD != value))
				{
					this.SendPropertyChanging();
					this._PvId_OLD = value;
					this.SendPropertyChanged("PvId_OLD");
				}
			}
		}
		
		/// <summary>
		/// VarChar(7) holds at most seven characters; the setter accepts any length and leaves the
		/// limit to the database.
		/// </summary>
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
					this.SendPropertyChanging();
					this._PVNo = value;
					this.SendPropertyChanged("PVNo");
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
					this.SendPropertyChanging();
					this._PVRef = value;
					this.SendPropertyChanged("PVRef");
				}
			}
		}
		
		/// <summary>
		/// SmallDateTime keeps only minutes, so seconds and fractions in the DateTime are rounded
		/// away when the row is saved.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PVDate", DbType="SmallDateTime")]
		public System.Nullable<System.DateTime> PVDate
		{
			get
			{
				return this._PVDate;
			}
			set
			{
				// The comparison uses the full DateTime. For example, 10:15:10 and 10:15:20 differ
				// here and raise both events, although SmallDateTime stores both as 10:15.
				if ((this._PVDate != value))
				{
					this.SendPropertyChanging();
					this._PVDate = value;
					this.SendPropertyChanged("PVDate");
				}
			}
		}
		
		/// <summary>
		/// SmallInt maps to short, so only values from -32768 to 32767 fit, and a wider int must be
		/// cast by the caller.
		/// </summary>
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
					this.SendPropertyChanging();
					this._BACID = value;
					this.SendPropertyChanged("BACID");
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
					this.SendPropertyChanging();
					this._CGenInfoID_OLD = value;
					this.SendPropertyChanged("CGenInfoID_OLD");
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
					this.SendPropertyChanging();
					this._PaymentToTypeID = value;
					this.SendPropertyChanged("PaymentToTypeID");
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
		/// AddDt and EditDt are plain columns that no setter fills in, so they hold whatever the
		/// caller assigns.
		/// </summary>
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
					this.SendPropertyChanging();
					this._AddDt = value;
					this.SendPropertyChanged("AddDt");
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
					this.SendPropertyChanging();
					this._PVAddByID = value;
					this.SendPropertyChanged("PVAddByID");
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
					this.SendPropertyChanging();
					this._EditDt = value;
					this.SendPropertyChanged("EditDt");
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
					this.SendPropertyChanging();
					this._PVEditByID = value;
					this.SendPropertyChanged("PVEditByID");
				}
			}
		}
		
		/// <summary>
		/// Bit maps to bool?, which gives three states, so setting false over null is a change and
		/// raises both events.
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
					this.SendPropertyChanging();
					this._IsCancelled = value;
					this.SendPropertyChanged("IsCancelled");
				}
			}
		}
		
		/// <summary>
		/// The key is not generated by the database, so the caller assigns it before inserting, and
		/// a new object starts at 0. The DataContext rejects a second new payment with the same
		/// value, and changing the key of a tracked row makes SubmitChanges fail.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PvId", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int PvId
		{
			get
			{
				return this._PvId;
			}
			set
			{
				if ((this._PvId != value))
				{
					this.SendPropertyChanging();
					this._PvId = value;
					this.SendPropertyChanged("PvId");
				}
			}
		}
		
		/// <summary>
		/// Setting PvRefPrefix or PvRefSuffix leaves PVRef untouched; each column is stored exactly
		/// as assigned.
		/// </summary>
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
					this.SendPropertyChanging();
					this._PvRefPrefix = value;
					this.SendPropertyChanged("PvRefPrefix");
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
					this.SendPropertyChanging();
					this._PvRefSuffix = value;
					this.SendPropertyChanged("PvRefSuffix");
				}
			}
		}
		
		/// <summary>
		/// GenInfoId_PayModeAccount and GenInfoId_PayToAccount are plain nullable ints. No
		/// AssociationAttribute links them to another table, so any join must be written in the
		/// query.
		/// </summary>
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
					this.SendPropertyChanging();
					this._GenInfoId_PayModeAccount = value;
					this.SendPropertyChanged("GenInfoId_PayModeAccount");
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
					this.SendPropertyChanging();
					this._GenInfoId_PayToAccount = value;
					this.SendPropertyChanged("GenInfoId_PayToAccount");
				}
			}
		}
		
		/// <summary>
		/// Money keeps four decimal places, so 12.34567 is saved as 12.3457. Decimal equality
		/// ignores trailing zeros, so assigning 1.50 over 1.5 raises no events.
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
					this.SendPropertyChanging();
					this._Amount = value;
					this.SendPropertyChanged("Amount");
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
					this.SendPropertyChanging();
					this._IsTransfer = value;
					this.SendPropertyChanged("IsTransfer");
				}
			}
		}
		
		/// <summary>
		/// Stored independently of the SmallInt PVAddByID; setting one leaves the other as it was.
		/// </summary>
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
					this.SendPropertyChanging();
					this._Addby = value;
					this.SendPropertyChanged("Addby");
				}
			}
		}
		
		/// <summary>
		/// Stored independently of PVEditByID; neither setter updates the other.
		/// </summary>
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

		#region Notify property changing
		public event PropertyChangingEventHandler PropertyChanging;
		
		/// <summary>
		/// Raises nothing when no handler is attached. It is protected virtual so a subclass can
		/// add work before or instead of the event.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		#endregion

		#region Notify property changed
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Allocates fresh args on each call carrying the setter's literal name, which must match
		/// the property because listeners such as bindings find it by that text.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		#endregion
	}
}
