namespace NorroRel
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.TBL_Job_History")]
	public partial class TBL_Job_History : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private long _RecordId;
		
		private string _JobID_OLD;
		
		private string _JobNo;
		
		private string _BranchID;
		
		private System.Nullable<short> _JobTypeID;
		
		private string _JobRef_OLD;
		
		private System.Nullable<System.DateTime> _JobDate;
		
		private string _CGenInfoID_OLD;
		
		private System.Nullable<short> _CargoTypeID;
		
		private System.Nullable<short> _StorageLocID;
		
		private string _BOL;
		
		private string _JobPKG;
		
		private string _JobWT;
		
		private string _JobVol;
		
		private System.Nullable<short> _ImExID;
		
		private System.Nullable<short> _ImExTypeID;
		
		private System.Nullable<short> _ImExTypeModeID;
		
		private System.Nullable<short> _CountryID;
		
		private System.Nullable<short> _CountryDestID;
		
		private string _JobVehicleNo;
		
		private string _JobHawbNo;
		
		private string _JobShipDetail;
		
		private string _JobRemarks;
		
		private string _ImpDocNo;
		
		private System.Nullable<System.DateTime> _ArrivalDate;
		
		private System.Nullable<short> _CarrierID;
		
		private System.Nullable<System.DateTime> _DeliveryDate;
		
		private string _TransporterName;
		
		private System.Nullable<short> _InvTypeID___Notusing;
		
		private string _TypeNo___Notusing;
		
		private System.Nullable<short> _InvTypeID;
		
		private string _TypeNo;
		
		private System.Nullable<bool> _Invoiced;
		
		private string _InvoicedTo_OLD;
		
		private System.Nullable<bool> _InActive;
		
		private System.Nullable<System.DateTime> _AddDt;
		
		private System.Nullable<short> _JAddByID;
		
		private System.Nullable<System.DateTime> _EditDt;
		
		private System.Nullable<short> _JEditByID;
		
		private string _OldJobRef;
		
		private System.Nullable<int> _InvoiceTo;
		
		private System.Nullable<int> _JobId;
		
		private string _JobRefPrefix;
		
		private string _JobRef;
		
		private System.Nullable<int> _GenInfoId;
		
		private string _AddBy;
		
		private string _EditBy;
		
		private System.Nullable<bool> _HasInactiveInvoice;
		
		private string _JobTypeDesc;
		
		private string _CargoTypeDesc;
		
		private string _StorageLocDesc;
		
		private string _ImExDesc;
		
		private string _ImExTypeDesc;
		
		private string _ImExTypeModeDesc;
		
		private string _CountryName;
		
		private string _CountryNameDestination;
		
		private string _CarrierDesc;
		
		private string _JobNumber;
		
		private string _JobLocation;
		
		private System.DateTime _EffectiveFrom;
		
		private System.Nullable<System.DateTime> _EffectiveTo;
		
		#region Extensibility Method Definitions
		partial void OnCreated();
		partial void OnRecordIdChanging(long value);
		partial void OnRecordIdChanged();
		partial void OnJobID_OLDChanging(string value);
		partial void OnJobID_OLDChanged();
		partial void OnJobNoChanging(string value);
		partial void OnJobNoChanged();
		partial void OnBranchIDChanging(string value);
		partial void OnBranchIDChanged();
		partial void OnJobTypeIDChanging(System.Nullable<short> value);
		partial void OnJobTypeIDChanged();
		partial void OnJobRef_OLDChanging(string value);
		partial void OnJobRef_OLDChanged();
		partial void OnJobDateChanging(System.Nullable<System.DateTime> value);
		partial void OnJobDateChanged();
		partial void OnCGenInfoID_OLDChanging(string value);
		partial void OnCGenInfoID_OLDChanged();
		partial void OnCargoTypeIDChanging(System.Nullable<short> value);
		partial void OnCargoTypeIDChanged();
		partial void OnStorageLocIDChanging(System.Nullable<short> value);
		partial void OnStorageLocIDChanged();
		partial void OnBOLChanging(string value);
		partial void OnBOLChanged();
		partial void OnJobPKGChanging(string value);
		partial void OnJobPKGChanged();
		partial void OnJobWTChanging(string value);
		partial void OnJobWTChanged();
		partial void OnJobVolChanging(string value);
		partial void OnJobVolChanged();
		partial void OnImExIDChanging(System.Nullable<short> value);
		partial void OnImExIDChanged();
		partial void OnImExTypeIDChanging(System.Nullable<short> value);
		partial void OnImExTypeIDChanged();
		partial void OnImExTypeModeIDChanging(System.Nullable<short> value);
		partial void OnImExTypeModeIDChanged();
		partial void OnCountryIDChanging(System.Nullable<short> value);
		partial void OnCountryIDChanged();
		partial void OnCountryDestIDChanging(System.Nullable<short> value);
		partial void OnCountryDestIDChanged();
		partial void OnJobVehicleNoChanging(string value);
		partial void OnJobVehicleNoChanged();
		partial void OnJobHawbNoChanging(string value);
		partial void OnJobHawbNoChanged();
		partial void OnJobShipDetailChanging(string value);
		partial void OnJobShipDetailChanged();
		partial void OnJobRemarksChanging(string value);
		partial void OnJobRemarksChanged();
		partial void OnImpDocNoChanging(string value);
		partial void OnImpDocNoChanged();
		partial void OnArrivalDateChanging(System.Nullable<System.DateTime> value);
		partial void OnArrivalDateChanged();
		partial void OnCarrierIDChanging(System.Nullable<short> value);
		partial void OnCarrierIDChanged();
		partial void OnDeliveryDateChanging(System.Nullable<System.DateTime> value);
		partial void OnDeliveryDateChanged();
		partial void OnTransporterNameChanging(string value);
		partial void OnTransporterNameChanged();
		partial void OnInvTypeID___NotusingChanging(System.Nullable<short> value);
		partial void OnInvTypeID___NotusingChanged();
		partial void OnTypeNo___NotusingChanging(string value);
		partial void OnTypeNo___NotusingChanged();
		partial void OnInvTypeIDChanging(System.Nullable<short> value);
		partial void OnInvTypeIDChanged();
		partial void OnTypeNoChanging(string value);
		partial void OnTypeNoChanged();
		partial void OnInvoicedChanging(System.Nullable<bool> value);
		partial void OnInvoicedChanged();
		partial void OnInvoicedTo_OLDChanging(string value);
		partial void OnInvoicedTo_OLDChanged();
		partial void OnInActiveChanging(System.Nullable<bool> value);
		partial void OnInActiveChanged();
		partial void OnAddDtChanging(System.Nullable<System.DateTime> value);
		partial void OnAddDtChanged();
		partial void OnJAddByIDChanging(System.Nullable<short> value);
		partial void OnJAddByIDChanged();
		partial void OnEditDtChanging(System.Nullable<System.DateTime> value);
		partial void OnEditDtChanged();
		partial void OnJEditByIDChanging(System.Nullable<short> value);
		partial void OnJEditByIDChanged();
		partial void OnOldJobRefChanging(string value);
		partial void OnOldJobRefChanged();
		partial void OnInvoiceToChanging(System.Nullable<int> value);
		partial void OnInvoiceToChanged();
		partial void OnJobIdChanging(System.Nullable<int> value);
		partial void OnJobIdChanged();
		partial void OnJobRefPrefixChanging(string value);
		partial void OnJobRefPrefixChanged();
		partial void OnJobRefChanging(string value);
		partial void OnJobRefChanged();
		partial void OnGenInfoIdChanging(System.Nullable<int> value);
		partial void OnGenInfoIdChanged();
		partial void OnAddByChanging(string value);
		partial void OnAddByChanged();
		partial void OnEditByChanging(string value);
		partial void OnEditByChanged();
		partial void OnHasInactiveInvoiceChanging(System.Nullable<bool> value);
		partial void OnHasInactiveInvoiceChanged();
		partial void OnJobTypeDescChanging(string value);
		partial void OnJobTypeDescChanged();
		partial void OnCargoTypeDescChanging(string value);
		partial void OnCargoTypeDescChanged();
		partial void OnStorageLocDescChanging(string value);
		partial void OnStorageLocDescChanged();
		partial void OnImExDescChanging(string value);
		partial void OnImExDescChanged();
		partial void OnImExTypeDescChanging(string value);
		partial void OnImExTypeDescChanged();
		partial void OnImExTypeModeDescChanging(string value);
		partial void OnImExTypeModeDescChanged();
		partial void OnCountryNameChanging(string value);
		partial void OnCountryNameChanged();
		partial void OnCountryNameDestinationChanging(string value);
		partial void OnCountryNameDestinationChanged();
		partial void OnCarrierDescChanging(string value);
		partial void OnCarrierDescChanged();
		partial void OnJobNumberChanging(string value);
		partial void OnJobNumberChanged();
		partial void OnJobLocationChanging(string value);
		partial void OnJobLocationChanged();
		partial void OnEffectiveFromChanging(System.DateTime value);
		partial void OnEffectiveFromChanged();
		partial void OnEffectiveToChanging(System.Nullable<System.DateTime> value);
		partial void OnEffectiveToChanged();
		#endregion
		
		public TBL_Job_History()
		{
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RecordId", AutoSync=AutoSync.OnInsert, DbType="BigInt NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public long RecordId
		{
			get
			{
				return this._RecordId;
			}
			set
			{
				if ((this._RecordId != value))
				{
					this.OnRecordIdChanging(value);
					this.SendPropertyChanging();
					this._RecordId = value;
					this.SendPropertyChanged("RecordId");
					this.OnRecordIdChanged();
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_JobNo", DbType="VarChar(7)")]
		public string JobNo
		{
			get
			{
				return this._JobNo;
			}
			set
			{
				if ((this._JobNo != value))
				{
					this.OnJobNoChanging(value);
					this.SendPropertyChanging();
					this._JobNo = value;
					this.SendPropertyChanged("JobNo");
					this.OnJobNoChanged();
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_JobTypeID", DbType="SmallInt")]
		public System.Nullable<short> JobTypeID
		{
			get
			{
				return this._JobTypeID;
			}
			set
			{
				if ((this._JobTypeID != value))
				{
					this.OnJobTypeIDChanging(value);
					this.SendPropertyChanging();
					this._JobTypeID = value;
					this.SendPropertyChanged("JobTypeID");
					this.OnJobTypeIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_JobRef_OLD", DbType="VarChar(10)")]
		public string JobRef_OLD
		{
			get
			{
				return this._JobRef_OLD;
			}
			set
			{
				if ((this._JobRef_OLD != value))
				{
					this.OnJobRef_OLDChanging(value);
					this.SendPropertyChanging();
					this._JobRef_OLD = value;
					this.SendPropertyChanged("JobRef_OLD");
					this.OnJobRef_OLDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_JobDate", DbType="SmallDateTime")]
		public System.Nullable<System.DateTime> JobDate
		{
			get
			{
				return this._JobDate;
			}
			set
			{
				if ((this._JobDate != value))
				{
					this.OnJobDateChanging(value);
					this.SendPropertyChanging();
					this._JobDate = value;
					this.SendPropertyChanged("JobDate");
					this.OnJobDateChanged();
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CargoTypeID", DbType="SmallInt")]
		public System.Nullable<short> CargoTypeID
		{
			get
			{
				return this._CargoTypeID;
			}
			set
			{
				if ((this._CargoTypeID != value))
				{
					this.OnCargoTypeIDChanging(value);
					this.SendPropertyChanging();
					this._CargoTypeID = value;
					this.SendPropertyChanged("CargoTypeID");
					this.OnCargoTypeIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StorageLocID", DbType="SmallInt")]
		public System.Nullable<short> StorageLocID
		{
			get
			{
				return this._StorageLocID;
			}
			set
			{
				if ((this._StorageLocID != value))
				{
					this.OnStorageLocIDChanging(value);
					this.SendPropertyChanging();
					this._StorageLocID = value;
					this.SendPropertyChanged("StorageLocID");
					this.OnStorageLocIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BOL", DbType="VarChar(25)")]
		public string BOL
		{
			get
			{
				return this._BOL;
			}
			set
			{
				if ((this._BOL != value))
				{
					this.OnBOLChanging(value);
					this.SendPropertyChanging();
					this._BOL = value;
					this.SendPropertyChanged("BOL");
					this.OnBOLChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_JobPKG", DbType="VarChar(100)")]
		public string JobPKG
		{
			get
			{
				return this._JobPKG;
			}
			set
			{
				if ((this._JobPKG != value))
				{
					this.OnJobPKGChanging(value);
					this.SendPropertyChanging();
					this._JobPKG = value;
					this.SendPropertyChanged("JobPKG");
					this.OnJobPKGChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_JobWT", DbType="VarChar(25)")]
		public string JobWT
		{
			get
			{
				return this._JobWT;
			}
			set
			{
				if ((this._JobWT != value))
				{
					this.OnJobWTChanging(value);
					this.SendPropertyChanging();
					this._JobWT = value;
					this.SendPropertyChanged("JobWT");
					this.OnJobWTChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_JobVol", DbType="VarChar(25)")]
		public string JobVol
		{
			get
			{
				return this._JobVol;
			}
			set
			{
				if ((this._JobVol != value))
				{
					this.OnJobVolChanging(value);
					this.SendPropertyChanging();
					this._JobVol = value;
					this.SendPropertyChanged("JobVol");
					this.OnJobVolChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ImExID", DbType="SmallInt")]
		public System.Nullable<short> ImExID
		{
			get
			{
				return this._ImExID;
			}
			set
			{
				if ((this._ImExID != value))
				{
					this.OnImExIDChanging(value);
					this.SendPropertyChanging();
					this._ImExID = value;
					this.SendPropertyChanged("ImExID");
					this.OnImExIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ImExTypeID", DbType="SmallInt")]
		public System.Nullable<short> ImExTypeID
		{
			get
			{
				return this._ImExTypeID;
			}
			set
			{
				if ((this._ImExTypeID != value))
				{
					this.OnImExTypeIDChanging(value);
					this.SendPropertyChanging();
					this._ImExTypeID = value;
					this.SendPropertyChanged("ImExTypeID");
					this.OnImExTypeIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ImExTypeModeID", DbType="SmallInt")]
		public System.Nullable<short> ImExTypeModeID
		{
			get
			{
				return this._ImExTypeModeID;
			}
			set
			{
				if ((this._ImExTypeModeID != value))
				{
					this.OnImExTypeModeIDChanging(value);
					this.SendPropertyChanging();
					this._ImExTypeModeID = value;
					this.SendPropertyChanged("ImExTypeModeID");
					this.OnImExTypeModeIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CountryID", DbType="SmallInt")]
		public System.Nullable<short> CountryID
		{
			get
			{
				return this._CountryID;
			}
			set
			{
				if ((this._CountryID != value))
				{
					this.OnCountryIDChanging(value);
					this.SendPropertyChanging();
					this._CountryID = value;
					this.SendPropertyChanged("CountryID");
					this.OnCountryIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CountryDestID", DbType="SmallInt")]
		public System.Nullable<short> CountryDestID
		{
			get
			{
				return this._CountryDestID;
			}
			set
			{
				if ((this._CountryDestID != value))
				{
					this.OnCountryDestIDChanging(value);
					this.SendPropertyChanging();
					this._CountryDestID = value;
					this.SendPropertyChanged("CountryDestID");
					this.OnCountryDestIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_JobVehicleNo", DbType="VarChar(15)")]
		public string JobVehicleNo
		{
			get
			{
				return this._JobVehicleNo;
			}
			set
			{
				if ((this._JobVehicleNo != value))
				{
					this.OnJobVehicleNoChanging(value);
					this.SendPropertyChanging();
					this._JobVehicleNo = value;
					this.SendPropertyChanged("JobVehicleNo");
					this.OnJobVehicleNoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_JobHawbNo", DbType="VarChar(15)")]
		public string JobHawbNo
		{
			get
			{
				return this._JobHawbNo;
			}
			set
			{
				if ((this._JobHawbNo != value))
				{
					this.OnJobHawbNoChanging(value);
					this.SendPropertyChanging();
					this._JobHawbNo = value;
					this.SendPropertyChanged("JobHawbNo");
					this.OnJobHawbNoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_JobShipDetail", DbType="VarChar(255)")]
		public string JobShipDetail
		{
			get
			{
				return this._JobShipDetail;
			}
			set
			{
				if ((this._JobShipDetail != value))
				{
					this.OnJobShipDetailChanging(value);
					this.SendPropertyChanging();
					this._JobShipDetail = value;
					this.SendPropertyChanged("JobShipDetail");
					this.OnJobShipDetailChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_JobRemarks", DbType="VarChar(255)")]
		public string JobRemarks
		{
			get
			{
				return this._JobRemarks;
			}
			set
			{
				if ((this._JobRemarks != value))
				{
					this.OnJobRemarksChanging(value);
					this.SendPropertyChanging();
					this._JobRemarks = value;
					this.SendPropertyChanged("JobRemarks");
					this.OnJobRemarksChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ImpDocNo", DbType="VarChar(100)")]
		public string ImpDocNo
		{
			get
			{
				return this._ImpDocNo;
			}
			set
			{
				if ((this._ImpDocNo != value))
				{
					this.OnImpDocNoChanging(value);
					this.SendPropertyChanging();
					this._ImpDocNo = value;
					this.SendPropertyChanged("ImpDocNo");
					this.OnImpDocNoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ArrivalDate", DbType="SmallDateTime")]
		public System.Nullable<System.DateTime> ArrivalDate
		{
			get
			{
				return this._ArrivalDate;
			}
			set
			{
				if ((this._ArrivalDate != value))
				{
					this.OnArrivalDateChanging(value);
					this.SendPropertyChanging();
					this._ArrivalDate = value;
					this.SendPropertyChanged("ArrivalDate");
					this.OnArrivalDateChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CarrierID", DbType="SmallInt")]
		public System.Nullable<short> CarrierID
		{
			get
			{
				return this._CarrierID;
			}
			set
			{
				if ((this._CarrierID != value))
				{
					this.OnCarrierIDChanging(value);
					this.SendPropertyChanging();
					this._CarrierID = value;
					this.SendPropertyChanged("CarrierID");
					this.OnCarrierIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DeliveryDate", DbType="SmallDateTime")]
		public System.Nullable<System.DateTime> DeliveryDate
		{
			get
			{
				return this._DeliveryDate;
			}
			set
			{
				if ((this._DeliveryDate != value))
				{
					this.OnDeliveryDateChanging(value);
					this.SendPropertyChanging();
					this._DeliveryDate = value;
					this.SendPropertyChanged("DeliveryDate");
					this.OnDeliveryDateChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TransporterName", DbType="VarChar(50)")]
		public string TransporterName
		{
			get
			{
				return this._TransporterName;
			}
			set
			{
				if ((this._TransporterName != value))
				{
					this.OnTransporterNameChanging(value);
					this.SendPropertyChanging();
					this._TransporterName = value;
					this.SendPropertyChanged("TransporterName");
					this.OnTransporterNameChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[InvTypeID - Notusing]", Storage="_InvTypeID___Notusing", DbType="SmallInt")]
		public System.Nullable<short> InvTypeID___Notusing
		{
			get
			{
				return this._InvTypeID___Notusing;
			}
			set
			{
				if ((this._InvTypeID___Notusing != value))
				{
					this.OnInvTypeID___NotusingChanging(value);
					this.SendPropertyChanging();
					this._InvTypeID___Notusing = value;
					this.SendPropertyChanged("InvTypeID___Notusing");
					this.OnInvTypeID___NotusingChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[TypeNo - Notusing]", Storage="_TypeNo___Notusing", DbType="VarChar(50)")]
		public string TypeNo___Notusing
		{
			get
			{
				return this._TypeNo___Notusing;
			}
			set
			{
				if ((this._TypeNo___Notusing != value))
				{
					this.OnTypeNo___NotusingChanging(value);
					this.SendPropertyChanging();
					this._TypeNo___Notusing = value;
					this.SendPropertyChanged("TypeNo___Notusing");
					this.OnTypeNo___NotusingChanged();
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Invoiced", DbType="Bit")]
		public System.Nullable<bool> Invoiced
		{
			get
			{
				return this._Invoiced;
			}
			set
			{
				if ((this._Invoiced != value))
				{
					this.OnInvoicedChanging(value);
					this.SendPropertyChanging();
					this._Invoiced = value;
					this.SendPropertyChanged("Invoiced");
					this.OnInvoicedChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InvoicedTo_OLD", DbType="VarChar(10)")]
		public string InvoicedTo_OLD
		{
			get
			{
				return this._InvoicedTo_OLD;
			}
			set
			{
				if ((this._InvoicedTo_OLD != value))
				{
					this.OnInvoicedTo_OLDChanging(value);
					this.SendPropertyChanging();
					this._InvoicedTo_OLD = value;
					this.SendPropertyChanged("InvoicedTo_OLD");
					this.OnInvoicedTo_OLDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InActive", DbType="Bit")]
		public System.Nullable<bool> InActive
		{
			get
			{
				return this._InActive;
			}
			set
			{
				if ((this._InActive != value))
				{
					this.OnInActiveChanging(value);
					this.SendPropertyChanging();
					this._InActive = value;
					this.SendPropertyChanged("InActive");
					this.OnInActiveChanged();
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_JAddByID", DbType="SmallInt")]
		public System.Nullable<short> JAddByID
		{
			get
			{
				return this._JAddByID;
			}
			set
			{
				if ((this._JAddByID != value))
				{
					this.OnJAddByIDChanging(value);
					this.SendPropertyChanging();
					this._JAddByID = value;
					this.SendPropertyChanged("JAddByID");
					this.OnJAddByIDChanged();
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_JEditByID", DbType="SmallInt")]
		public System.Nullable<short> JEditByID
		{
			get
			{
				return this._JEditByID;
			}
			set
			{
				if ((this._JEditByID != value))
				{
					this.OnJEditByIDChanging(value);
					this.SendPropertyChanging();
					this._JEditByID = value;
					this.SendPropertyChanged("JEditByID");
					this.OnJEditByIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OldJobRef", DbType="VarChar(25)")]
		public string OldJobRef
		{
			get
			{
				return this._OldJobRef;
			}
			set
			{
				if ((this._OldJobRef != value))
				{
					this.OnOldJobRefChanging(value);
					this.SendPropertyChanging();
					this._OldJobRef = value;
					this.SendPropertyChanged("OldJobRef");
					this.OnOldJobRefChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InvoiceTo", DbType="Int")]
		public System.Nullable<int> InvoiceTo
		{
			get
			{
				return this._InvoiceTo;
			}
			set
			{
				if ((this._InvoiceTo != value))
				{
					this.OnInvoiceToChanging(value);
					this.SendPropertyChanging();
					this._InvoiceTo = value;
					this.SendPropertyChanged("InvoiceTo");
					this.OnInvoiceToChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_JobId", DbType="Int")]
		public System.Nullable<int> JobId
		{
			get
			{
				return this._JobId;
			}
			set
			{
				if ((this._JobId != value))
				{
					this.OnJobIdChanging(value);
					this.SendPropertyChanging();
					this._JobId = value;
					this.SendPropertyChanged("JobId");
					this.OnJobIdChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_JobRefPrefix", DbType="VarChar(10)")]
		public string JobRefPrefix
		{
			get
			{
				return this._JobRefPrefix;
			}
			set
			{
				if ((this._JobRefPrefix != value))
				{
					this.OnJobRefPrefixChanging(value);
					this.SendPropertyChanging();
					this._JobRefPrefix = value;
					this.SendPropertyChanged("JobRefPrefix");
					this.OnJobRefPrefixChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_JobRef", DbType="VarChar(10)")]
		public string JobRef
		{
			get
			{
				return this._JobRef;
			}
			set
			{
				if ((this._JobRef != value))
				{
					this.OnJobRefChanging(value);
					this.SendPropertyChanging();
					this._JobRef = value;
					this.SendPropertyChanged("JobRef");
					this.OnJobRefChanged();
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_HasInactiveInvoice", DbType="Bit")]
		public System.Nullable<bool> HasInactiveInvoice
		{
			get
			{
				return this._HasInactiveInvoice;
			}
			set
			{
				if ((this._HasInactiveInvoice != value))
				{
					this.OnHasInactiveInvoiceChanging(value);
					this.SendPropertyChanging();
					this._HasInactiveInvoice = value;
					this.SendPropertyChanged("HasInactiveInvoice");
					this.OnHasInactiveInvoiceChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_JobTypeDesc", DbType="VarChar(4)")]
		public string JobTypeDesc
		{
			get
			{
				return this._JobTypeDesc;
			}
			set
			{
				if ((this._JobTypeDesc != value))
				{
					this.OnJobTypeDescChanging(value);
					this.SendPropertyChanging();
					this._JobTypeDesc = value;
					this.SendPropertyChanged("JobTypeDesc");
					this.OnJobTypeDescChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CargoTypeDesc", DbType="VarChar(15)")]
		public string CargoTypeDesc
		{
			get
			{
				return this._CargoTypeDesc;
			}
			set
			{
				if ((this._CargoTypeDesc != value))
				{
					this.OnCargoTypeDescChanging(value);
					this.SendPropertyChanging();
					this._CargoTypeDesc = value;
					this.SendPropertyChanged("CargoTypeDesc");
					this.OnCargoTypeDescChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StorageLocDesc", DbType="VarChar(50)")]
		public string StorageLocDesc
		{
			get
			{
				return this._StorageLocDesc;
			}
			set
			{
				if ((this._StorageLocDesc != value))
				{
					this.OnStorageLocDescChanging(value);
					this.SendPropertyChanging();
					this._StorageLocDesc = value;
					this.SendPropertyChanged("StorageLocDesc");
					this.OnStorageLocDescChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ImExDesc", DbType="VarChar(50)")]
		public string ImExDesc
		{
			get
			{
				return this._ImExDesc;
			}
			set
			{
				if ((this._ImExDesc != value))
				{
					this.OnImExDescChanging(value);
					this.SendPropertyChanging();
					this._ImExDesc = value;
					this.SendPropertyChanged("ImExDesc");
					this.OnImExDescChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ImExTypeDesc", DbType="VarChar(50)")]
		public string ImExTypeDesc
		{
			get
			{
				return this._ImExTypeDesc;
			}
			set
			{
				if ((this._ImExTypeDesc != value))
				{
					this.OnImExTypeDescChanging(value);
					this.SendPropertyChanging();
					this._ImExTypeDesc = value;
					this.SendPropertyChanged("ImExTypeDesc");
					this.OnImExTypeDescChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ImExTypeModeDesc", DbType="VarChar(50)")]
		public string ImExTypeModeDesc
		{
			get
			{
				return this._ImExTypeModeDesc;
			}
			set
			{
				if ((this._ImExTypeModeDesc != value))
				{
					this.OnImExTypeModeDescChanging(value);
					this.SendPropertyChanging();
					this._ImExTypeModeDesc = value;
					this.SendPropertyChanged("ImExTypeModeDesc");
					this.OnImExTypeModeDescChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CountryName", DbType="VarChar(50)")]
		public string CountryName
		{
			get
			{
				return this._CountryName;
			}
			set
			{
				if ((this._CountryName != value))
				{
					this.OnCountryNameChanging(value);
					this.SendPropertyChanging();
					this._CountryName = value;
					this.SendPropertyChanged("CountryName");
					this.OnCountryNameChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CountryNameDestination", DbType="VarChar(50)")]
		public string CountryNameDestination
		{
			get
			{
				return this._CountryNameDestination;
			}
			set
			{
				if ((this._CountryNameDestination != value))
				{
					this.OnCountryNameDestinationChanging(value);
					this.SendPropertyChanging();
					this._CountryNameDestination = value;
					this.SendPropertyChanged("CountryNameDestination");
					this.OnCountryNameDestinationChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CarrierDesc", DbType="VarChar(50)")]
		public string CarrierDesc
		{
			get
			{
				return this._CarrierDesc;
			}
			set
			{
				if ((this._CarrierDesc != value))
				{
					this.OnCarrierDescChanging(value);
					this.SendPropertyChanging();
					this._CarrierDesc = value;
					this.SendPropertyChanged("CarrierDesc");
					this.OnCarrierDescChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_JobNumber", DbType="VarChar(60)")]
		public string JobNumber
		{
			get
			{
				return this._JobNumber;
			}
			set
			{
				if ((this._JobNumber != value))
				{
					this.OnJobNumberChanging(value);
					this.SendPropertyChanging();
					this._JobNumber = value;
					this.SendPropertyChanged("JobNumber");
					this.OnJobNumberChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_JobLocation", DbType="VarChar(20)")]
		public string JobLocation
		{
			get
			{
				return this._JobLocation;
			}
			set
			{
				if ((this._JobLocation != value))
				{
					this.OnJobLocationChanging(value);
					this.SendPropertyChanging();
					this._JobLocation = value;
					this.SendPropertyChanged("JobLocation");
					this.OnJobLocationChanged();
				}
			}
		}
		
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
