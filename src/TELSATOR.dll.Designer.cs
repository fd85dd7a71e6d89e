namespace NorroRel
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.TBL_ReceiptBy")]
	public partial class TBL_ReceiptBy : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _RByID;
		
		private string _RByDesc;
		
		private string _Remarks;
		
		#region Extensibility Method Definitions
		partial void OnLoaded();
		partial void OnValidate(System.Data.Linq.ChangeAction action);
		partial void OnCreated();
		partial void OnRByIDChanging(int value);
		partial void OnRByIDChanged();
		partial void OnRByDescChanging(string value);
		partial void OnRByDescChanged();
		partial void OnRemarksChanging(string value);
		partial void OnRemarksChanged();
		#endregion
		
		public TBL_ReceiptBy()
		{
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RByID", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int RByID
		{
			get
			{
				return this._RByID;
			}
			set
			{
				if ((this._RByID != value))
				{
					this.OnRByIDChanging(value);
					this.SendPropertyChanging();
					this._RByID = value;
					this.SendPropertyChanged("RByID");
					this.OnRByIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RByDesc", DbType="VarChar(15)")]
		public string RByDesc
		{
			get
			{
				return this._RByDesc;
			}
			set
			{
				if ((this._RByDesc != value))
				{
					this.OnRByDescChanging(value);
					this.SendPropertyChanging();
					this._RByDesc = value;
					this.SendPropertyChanged("RByDesc");
					this.OnRByDescChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Remarks", DbType="VarChar(50)")]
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
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.TBL_PaymentChqDetail")]
	public partial class TBL_PaymentChqDetail : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private string _PvId_OLD;
		
		private string _ChequeNo;
		
		private System.Nullable<System.DateTime> _ChequeDate;
		
		private System.Nullable<decimal> _Amount;
		
		private System.Nullable<bool> _IsChqCancelled;
		
		private System.Nullable<bool> _IsActive;
		
		private System.Nullable<short> _BACID;
		
		private System.Nullable<int> _PvId;
		
		private int _Row_Id;
		
		#region Extensibility Method Definitions
		partial void OnLoaded();
		partial void OnValidate(System.Data.Linq.ChangeAction action);
		partial void OnCreated();
		partial void OnPvId_OLDChanging(string value);
		partial void OnPvId_OLDChanged();
		partial void OnChequeNoChanging(string value);
		partial void OnChequeNoChanged();
		partial void OnChequeDateChanging(System.Nullable<System.DateTime> value);
		partial void OnChequeDateChanged();
		partial void OnAmountChanging(System.Nullable<decimal> value);
		partial void OnAmountChanged();
		partial void OnIsChqCancelledChanging(System.Nullable<bool> value);
		partial void OnIsChqCancelledChanged();
		partial void OnIsActiveChanging(System.Nullable<bool> value);
		partial void OnIsActiveChanged();
		partial void OnBACIDChanging(System.Nullable<short> value);
		partial void OnBACIDChanged();
		partial void OnPvIdChanging(System.Nullable<int> value);
		partial void OnPvIdChanged();
		partial void OnRow_IdChanging(int value);
		partial void OnRow_IdChanged();
		#endregion
		
		public TBL_PaymentChqDetail()
		{
			OnCreated();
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ChequeNo", DbType="VarChar(6)")]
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
					this.OnChequeNoChanging(value);
					this.SendPropertyChanging();
					this._ChequeNo = value;
					this.SendPropertyChanged("ChequeNo");
					this.OnChequeNoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ChequeDate", DbType="SmallDateTime")]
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
					this.OnChequeDateChanging(value);
					this.SendPropertyChanging();
					this._ChequeDate = value;
					this.SendPropertyChanged("ChequeDate");
					this.OnChequeDateChanged();
				}
			}
		}
		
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsChqCancelled", DbType="Bit")]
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
					this.OnIsChqCancelledChanging(value);
					this.SendPropertyChanging();
					this._IsChqCancelled = value;
					this.SendPropertyChanged("IsChqCancelled");
					this.OnIsChqCancelledChanged();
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
					this.OnIsActiveChanging(value);
					this.SendPropertyChanging();
					this._IsActive = value;
					this.SendPropertyChanged("IsActive");
					this.OnIsActiveChanged();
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Row_Id", DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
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
					this.OnRow_IdChanging(value);
					this.SendPropertyChanging();
					this._Row_Id = value;
					this.SendPropertyChanged("Row_Id");
					this.OnRow_IdChanged();
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.TBL_CancelledCheque")]
	public partial class TBL_CancelledCheque : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _CancelChequeId;
		
		private System.Nullable<int> _BACId;
		
		private int _GenInfoId;
		
		private string _ChequeNo;
		
		private System.Nullable<System.DateTime> _CancelDt;
		
		private string _Remarks;
		
		private string _AddBy;
		
		private System.Nullable<System.DateTime> _AddDt;
		
		private string _EditBy;
		
		private System.Nullable<System.DateTime> _EditDt;
		
		private int _Row_Id;
		
		#region Extensibility Method Definitions
		partial void OnLoaded();
		partial void OnValidate(System.Data.Linq.ChangeAction action);
		partial void OnCreated();
		partial void OnCancelChequeIdChanging(int value);
		partial void OnCancelChequeIdChanged();
		partial void OnBACIdChanging(System.Nullable<int> value);
		partial void OnBACIdChanged();
		partial void OnGenInfoIdChanging(int value);
		partial void OnGenInfoIdChanged();
		partial void OnChequeNoChanging(string value);
		partial void OnChequeNoChanged();
		partial void OnCancelDtChanging(System.Nullable<System.DateTime> value);
		partial void OnCancelDtChanged();
		partial void OnRemarksChanging(string value);
		partial void OnRemarksChanged();
		partial void OnAddByChanging(string value);
		partial void OnAddByChanged();
		partial void OnAddDtChanging(System.Nullable<System.DateTime> value);
		partial void OnAddDtChanged();
		partial void OnEditByChanging(string value);
		partial void OnEditByChanged();
		partial void OnEditDtChanging(System.Nullable<System.DateTime> value);
		partial void OnEditDtChanged();
		partial void OnRow_IdChanging(int value);
		partial void OnRow_IdChanged();
		#endregion
		
		public TBL_CancelledCheque()
		{
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CancelChequeId", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int CancelChequeId
		{
			get
			{
				return this._CancelChequeId;
			}
			set
			{
				if ((this._CancelChequeId != value))
				{
					this.OnCancelChequeIdChanging(value);
					this.SendPropertyChanging();
					this._CancelChequeId = value;
					this.SendPropertyChanged("CancelChequeId");
					this.OnCancelChequeIdChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BACId", DbType="Int")]
		public System.Nullable<int> BACId
		{
			get
			{
				return this._BACId;
			}
			set
			{
				if ((this._BACId != value))
				{
					this.OnBACIdChanging(value);
					this.SendPropertyChanging();
					this._BACId = value;
					this.SendPropertyChanged("BACId");
					this.OnBACIdChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GenInfoId", DbType="Int NOT NULL")]
		public int GenInfoId
		{
			get
			{
				return this._GenInfoId;
			}
			set
			{
				if ((this._GenInfoId != value))
				{
					this.OnGenInfoIdChanging(value);
					this.SendPropertyChanging();
					this._GenInfoId = value;
					this.SendPropertyChanged("GenInfoId");
					this.OnGenInfoIdChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ChequeNo", DbType="VarChar(6) NOT NULL", CanBeNull=false)]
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
					this.OnChequeNoChanging(value);
					this.SendPropertyChanging();
					this._ChequeNo = value;
					this.SendPropertyChanged("ChequeNo");
					this.OnChequeNoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CancelDt", DbType="SmallDateTime")]
		public System.Nullable<System.DateTime> CancelDt
		{
			get
			{
				return this._CancelDt;
			}
			set
			{
				if ((this._CancelDt != value))
				{
					this.OnCancelDtChanging(value);
					this.SendPropertyChanging();
					this._CancelDt = value;
					this.SendPropertyChanged("CancelDt");
					this.OnCancelDtChanged();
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
					this.OnAddByChanging(value);
					this.SendPropertyChanging();
					this._AddBy = value;
					this.SendPropertyChanged("AddBy");
					this.OnAddByChanged();
				}
			}
		}
		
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
					this.OnAddDtChanging(value);
					this.SendPropertyChanging();
					this._AddDt = value;
					this.SendPropertyChanged("AddDt");
					this.OnAddDtChanged();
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
					this.OnEditDtChanging(value);
					this.SendPropertyChanging();
					this._EditDt = value;
					this.SendPropertyChanged("EditDt");
					this.OnEditDtChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Row_Id", AutoSync=AutoSync.Always, DbType="Int NOT NULL IDENTITY", IsDbGenerated=true)]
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
					this.OnRow_IdChanging(value);
					this.SendPropertyChanging();
					this._Row_Id = value;
					this.SendPropertyChanged("Row_Id");
					this.OnRow_IdChanged();
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.TBL_Employee_Bank")]
	public partial class TBL_Employee_Bank : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private System.Nullable<int> _EmployeeId;
		
		private string _AccountNum;
		
		private string _AccountName;

		private string _Bank;

		private int _Row_Id;
		
		private string _AddBy;
		
		private System.Nullable<System.DateTime> _AddDt;
		
		private string _EditBy;
		
		private System.Nullable<System.DateTime> _EditDt;


		#region Extensibility Method Definitions
		partial void OnLoaded();
		partial void OnValidate(System.Data.Linq.ChangeAction action);
		partial void OnCreated();
		partial void OnEmployeeIdChanging(System.Nullable<int> value);
		partial void OnEmployeeIdChanged();
		partial void OnAccountNumChanging(string value);
		partial void OnAccountNumChanged();
		partial void OnAccountNameChanging(string value);
		partial void OnAccountNameChanged();
		partial void OnBankChanging(string value);
		partial void OnBankChanged();
		partial void OnRow_IdChanging(int value);
		partial void OnRow_IdChanged();
		partial void OnAddByChanging(string value);
		partial void OnAddByChanged();
		partial void OnAddDtChanging(System.Nullable<System.DateTime> value);
		partial void OnAddDtChanged();
		partial void OnEditByChanging(string value);
		partial void OnEditByChanged();
		partial void OnEditDtChanging(System.Nullable<System.DateTime> value);
		partial void OnEditDtChanged();
		#endregion

		public TBL_Employee_Bank()
		{
			OnCreated();
		}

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
					this.OnEmployeeIdChanging(value);
					this.SendPropertyChanging();
					this._EmployeeId = value;
					this.SendPropertyChanged("EmployeeId");
					this.OnEmployeeIdChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountNum", DbType="VarChar(50)")]
		public string AccountNum
		{
			get
			{
				return this._AccountNum;
			}
			set
			{
				if ((this._AccountNum != value))
				{
					this.OnAccountNumChanging(value);
					this.SendPropertyChanging();
					this._AccountNum = value;
					this.SendPropertyChanged("AccountNum");
					this.OnAccountNumChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountName", DbType="VarChar(50)")]
		public string AccountName
		{
			get
			{
				return this._AccountName;
			}
			set
			{
				if ((this._AccountName != value))
				{
					this.OnAccountNameChanging(value);
					this.SendPropertyChanging();
					this._AccountName = value;
					this.SendPropertyChanged("AccountName");
					this.OnAccountNameChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Bank", DbType="VarChar(50)")]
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
					this.OnBankChanging(value);
					this.SendPropertyChanging();
					this._Bank = value;
					this.SendPropertyChanged("Bank");
					this.OnBankChanged();
				}
			}
		}
		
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
					this.OnRow_IdChanging(value);
					this.SendPropertyChanging();
					this._Row_Id = value;
					this.SendPropertyChanged("Row_Id");
					this.OnRow_IdChanged();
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
					this.OnAddByChanging(value);
					this.SendPropertyChanging();
					this._AddBy = value;
					this.SendPropertyChanged("AddBy");
					this.OnAddByChanged();
				}
			}
		}
		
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
					this.OnAddDtChanging(value);
					this.SendPropertyChanging();
					this._AddDt = value;
					this.SendPropertyChanged("AddDt");
					this.OnAddDtChanged();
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
					this.OnEditDtChanging(value);
					this.SendPropertyChanging();
					this._EditDt = value;
					this.SendPropertyChanged("EditDt");
					this.OnEditDtChanged();
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}

}
#pragma warning restore 1591
