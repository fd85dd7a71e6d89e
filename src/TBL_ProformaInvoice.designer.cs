namespace NorroRel {
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.TBL_ProformaInvoice")]
	public partial class TBL_ProformaInvoice : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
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

		private bool _IsInvoiceCreated;

    #region Extensibility Method Definitions
    partial void OnCreated();
    partial void OnInvID_OLDChanging(string value);
    partial void OnInvID_OLDChanged();
    partial void OnInvNoChanging(string value);
    partial void OnInvNoChanged();
    partial void OnInvRef_OLDChanging(string value);
    partial void OnInvRef_OLDChanged();
    partial void OnInvDateChanging(System.Nullable<System.DateTime> value);
    partial void OnInvDateChanged();
    partial void OnJobID_OLDChanging(string value);
    partial void OnJobID_OLDChanged();
    partial void OnInvTypeIDChanging(System.Nullable<short> value);
    partial void OnInvTypeIDChanged();
    partial void OnTypeNoChanging(string value);
    partial void OnTypeNoChanged();
    partial void OnBranchIDChanging(string value);
    partial void OnBranchIDChanged();
    partial void OnIsActiveChanging(System.Nullable<bool> value);
    partial void OnIsActiveChanged();
    partial void OnRemarksChanging(string value);
    partial void OnRemarksChanged();
    partial void OnAddDTChanging(System.Nullable<System.DateTime> value);
    partial void OnAddDTChanged();
    partial void OnInvAddByIDChanging(System.Nullable<short> value);
    partial void OnInvAddByIDChanged();
    partial void OnEditDTChanging(System.Nullable<System.DateTime> value);
    partial void OnEditDTChanged();
    partial void OnInvEditByIDChanging(System.Nullable<short> value);
    partial void OnInvEditByIDChanged();
    partial void OnInvIdChanging(int value);
    partial void OnInvIdChanged();
    partial void OnInvMarkupChanging(System.Nullable<decimal> value);
    partial void OnInvMarkupChanged();
    partial void OnJobID_OLD2Changing(System.Nullable<int> value);
    partial void OnJobID_OLD2Changed();
    partial void OnInvPrefixChanging(string value);
    partial void OnInvPrefixChanged();
    partial void OnInvRefChanging(string value);
    partial void OnInvRefChanged();
    partial void OnAddByChanging(string value);
    partial void OnAddByChanged();
    partial void OnEditByChanging(string value);
    partial void OnEditByChanged();
    partial void OnInvTypeDescChanging(string value);
    partial void OnInvTypeDescChanged();
    partial void OnInvNumberChanging(string value);
    partial void OnInvNumberChanged();
    partial void OnIsTemporaryChanging(System.Nullable<bool> value);
    partial void OnIsTemporaryChanged();
    partial void OnShipmentIDChanging(System.Nullable<short> value);
    partial void OnShipmentIDChanged();
    partial void OnIsInvoiceCreatedChanging(bool value);
    partial void OnIsInvoiceCreatedChanged();
    #endregion

		public TBL_ProformaInvoice()
		{
			OnCreated();
		}
		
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
					this.OnInvID_OLDChanging(value);
					this.SendPropertyChanging();
					this._InvID_OLD = value;
					this.SendPropertyChanged("InvID_OLD");
					this.OnInvID_OLDChanged();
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
					this.OnInvNoChanging(value);
					this.SendPropertyChanging();
					this._InvNo = value;
					this.SendPropertyChanged("InvNo");
					this.OnInvNoChanged();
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
					this.OnInvRef_OLDChanging(value);
					this.SendPropertyChanging();
					this._InvRef_OLD = value;
					this.SendPropertyChanged("InvRef_OLD");
					this.OnInvRef_OLDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InvDate", DbType="SmallDateTime")]
		public System.Nullable<System.DateTime> InvDate
		{
			get
			{
				return this._InvDate;
			}
			set
			{
				if ((this._InvDate != value))
				{
					this.OnInvDateChanging(value);
					this.SendPropertyChanging();
					this._InvDate = value;
					this.SendPropertyChanged("InvDate");
					this.OnInvDateChanged();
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
					this.OnJobID_OLDChanging(value);
					this.SendPropertyChanging();
					this._JobID_OLD = value;
					this.SendPropertyChanged("JobID_OLD");
					this.OnJobID_OLDChanged();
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
					this.OnInvTypeIDChanging(value);
					this.SendPropertyChanging();
					this._InvTypeID = value;
					this.SendPropertyChanged("InvTypeID");
					this.OnInvTypeIDChanged();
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
					this.OnTypeNoChanging(value);
					this.SendPropertyChanging();
					this._TypeNo = value;
					this.SendPropertyChanged("TypeNo");
					this.OnTypeNoChanged();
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
					this.OnBranchIDChanging(value);
					this.SendPropertyChanging();
					this._BranchID = value;
					this.SendPropertyChanged("BranchID");
					this.OnBranchIDChanged();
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
					this.OnAddDTChanging(value);
					this.SendPropertyChanging();
					this._AddDT = value;
					this.SendPropertyChanged("AddDT");
					this.OnAddDTChanged();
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
					this.OnInvAddByIDChanging(value);
					this.SendPropertyChanging();
					this._InvAddByID = value;
					this.SendPropertyChanged("InvAddByID");
					this.OnInvAddByIDChanged();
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
					this.OnEditDTChanging(value);
					this.SendPropertyChanging();
					this._EditDT = value;
					this.SendPropertyChanged("EditDT");
					this.OnEditDTChanged();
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
					this.OnInvEditByIDChanging(value);
					this.SendPropertyChanging();
					this._InvEditByID = value;
					this.SendPropertyChanged("InvEditByID");
					this.OnInvEditByIDChanged();
				}
			}
		}
		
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
					this.OnInvIdChanging(value);
					this.SendPropertyChanging();
					this._InvId = value;
					this.SendPropertyChanged("InvId");
					this.OnInvIdChanged();
				}
			}
		}
		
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
					this.OnInvMarkupChanging(value);
					this.SendPropertyChanging();
					this._InvMarkup = value;
					this.SendPropertyChanged("InvMarkup");
					this.OnInvMarkupChanged();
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
					this.OnJobID_OLD2Changing(value);
					this.SendPropertyChanging();
					this._JobID_OLD2 = value;
					this.SendPropertyChanged("JobID_OLD2");
					this.OnJobID_OLD2Changed();
				}
			}
		}
		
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
					this.OnInvPrefixChanging(value);
					this.SendPropertyChanging();
					this._InvPrefix = value;
					this.SendPropertyChanged("InvPrefix");
					this.OnInvPrefixChanged();
				}
			}
		}
		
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
					this.OnInvRefChanging(value);
					this.SendPropertyChanging();
					this._InvRef = value;
					this.SendPropertyChanged("InvRef");
					this.OnInvRefChanged();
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
					this.OnInvTypeDescChanging(value);
					this.SendPropertyChanging();
					this._InvTypeDesc = value;
					this.SendPropertyChanged("InvTypeDesc");
					this.OnInvTypeDescChanged();
				}
			}
		}
		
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
					this.OnInvNumberChanging(value);
					this.SendPropertyChanging();
					this._InvNumber = value;
					this.SendPropertyChanged("InvNumber");
					this.OnInvNumberChanged();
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
					this.OnIsTemporaryChanging(value);
					this.SendPropertyChanging();
					this._IsTemporary = value;
					this.SendPropertyChanged("IsTemporary");
					this.OnIsTemporaryChanged();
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
					this.OnShipmentIDChanging(value);
					this.SendPropertyChanging();
					this._ShipmentID = value;
					this.SendPropertyChanged("ShipmentID");
					this.OnShipmentIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsInvoiceCreated", DbType="Bit NOT NULL")]
		public bool IsInvoiceCreated
		{
			get
			{
				return this._IsInvoiceCreated;
			}
			set
			{
				if ((this._IsInvoiceCreated != value))
				{
					this.OnIsInvoiceCreatedChanging(value);
					this.SendPropertyChanging();
					this._IsInvoiceCreated = value;
					this.SendPropertyChanged("IsInvoiceCreated");
					this.OnIsInvoiceCreatedChanged();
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
