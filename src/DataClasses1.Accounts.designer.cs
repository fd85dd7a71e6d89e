#pragma warning disable 1591

namespace NorroRel
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System;
	
	public partial class sp_Accounts_ValidateDuplicateCRPNOResult
	{
		
		private System.Nullable<int> _Count;
		
		public sp_Accounts_ValidateDuplicateCRPNOResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Count", DbType="Int")]
		public System.Nullable<int> Count
		{
			get
			{
				return this._Count;
			}
			set
			{
				if ((this._Count != value))
				{
					this._Count = value;
				}
			}
		}
	}
	
	public partial class sp_Accounts_ValidateDuplicateCRPNOResult1
	{
		
		private System.Nullable<int> _Count;
		
		public sp_Accounts_ValidateDuplicateCRPNOResult1()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Count", DbType="Int")]
		public System.Nullable<int> Count
		{
			get
			{
				return this._Count;
			}
			set
			{
				if ((this._Count != value))
				{
					this._Count = value;
				}
			}
		}
	}
	
	public partial class sp_GetAccountSearchDetailsResult
	{
		
		private string _Account_name;
		
		private string _Account_type;
		
		private string _Area;
		
		private string _CR_no;
		
		private string _CPR_no;
		
		private string _Email;
		
		private System.Nullable<bool> _Inactive;
		
		private string _Add_by;
		
		private System.Nullable<System.DateTime> _Add_date;
		
		private string _Edit_by;
		
		private System.Nullable<System.DateTime> _Edit_date;
		
		private int _GenInfoId;
		
		public sp_GetAccountSearchDetailsResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[Account name]", Storage="_Account_name", DbType="VarChar(50)")]
		public string Account_name
		{
			get
			{
				return this._Account_name;
			}
			set
			{
				if ((this._Account_name != value))
				{
					this._Account_name = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[Account type]", Storage="_Account_type", DbType="VarChar(15)")]
		public string Account_type
		{
			get
			{
				return this._Account_type;
			}
			set
			{
				if ((this._Account_type != value))
				{
					this._Account_type = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Area", DbType="VarChar(50)")]
		public string Area
		{
			get
			{
				return this._Area;
			}
			set
			{
				if ((this._Area != value))
				{
					this._Area = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[CR no]", Storage="_CR_no", DbType="VarChar(15)")]
		public string CR_no
		{
			get
			{
				return this._CR_no;
			}
			set
			{
				if ((this._CR_no != value))
				{
					this._CR_no = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[CPR no]", Storage="_CPR_no", DbType="VarChar(15)")]
		public string CPR_no
		{
			get
			{
				return this._CPR_no;
			}
			set
			{
				if ((this._CPR_no != value))
				{
					this._CPR_no = value;
				}
			}
		}
		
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
					this._Email = value;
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
					this._Inactive = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[Add by]", Storage="_Add_by", DbType="VarChar(50)")]
		public string Add_by
		{
			get
			{
				return this._Add_by;
			}
			set
			{
				if ((this._Add_by != value))
				{
					this._Add_by = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[Add date]", Storage="_Add_date", DbType="DateTime")]
		public System.Nullable<System.DateTime> Add_date
		{
			get
			{
				return this._Add_date;
			}
			set
			{
				if ((this._Add_date != value))
				{
					this._Add_date = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[Edit by]", Storage="_Edit_by", DbType="VarChar(50)")]
		public string Edit_by
		{
			get
			{
				return this._Edit_by;
			}
			set
			{
				if ((this._Edit_by != value))
				{
					this._Edit_by = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[Edit date]", Storage="_Edit_date", DbType="DateTime")]
		public System.Nullable<System.DateTime> Edit_date
		{
			get
			{
				return this._Edit_date;
			}
			set
			{
				if ((this._Edit_date != value))
				{
					this._Edit_date = value;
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
					this._GenInfoId = value;
				}
			}
		}
	}
	
	public partial class sp_GetDuplicateJobDocDetailsResult
	{
		
		private string _Number;
		
		private string _HAWB;
		
		private string _Job_ref;
		
		private System.Nullable<System.DateTime> _Job_date;
		
		private string _Customer;
		
		private int _JobId;
		
		public sp_GetDuplicateJobDocDetailsResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Number", DbType="VarChar(50)")]
		public string Number
		{
			get
			{
				return this._Number;
			}
			set
			{
				if ((this._Number != value))
				{
					this._Number = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_HAWB", DbType="VarChar(50)")]
		public string HAWB
		{
			get
			{
				return this._HAWB;
			}
			set
			{
				if ((this._HAWB != value))
				{
					this._HAWB = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[Job ref]", Storage="_Job_ref", DbType="VarChar(60)")]
		public string Job_ref
		{
			get
			{
				return this._Job_ref;
			}
			set
			{
				if ((this._Job_ref != value))
				{
					this._Job_ref = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[Job date]", Storage="_Job_date", DbType="SmallDateTime")]
		public System.Nullable<System.DateTime> Job_date
		{
			get
			{
				return this._Job_date;
			}
			set
			{
				if ((this._Job_date != value))
				{
					this._Job_date = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer", DbType="VarChar(50)")]
		public string Customer
		{
			get
			{
				return this._Customer;
			}
			set
			{
				if ((this._Customer != value))
				{
					this._Customer = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_JobId", DbType="Int NOT NULL")]
		public int JobId
		{
			get
			{
				return this._JobId;
			}
			set
			{
				if ((this._JobId != value))
				{
					this._JobId = value;
				}
			}
		}
	}
	
	public partial class sp_GetJobByIdResult
	{
		
		private string _Customer;
		
		private string _InvoiceToName;
		
		private int _JobId;
		
		private string _JobNumber;
		
		private string _JobRefPrefix;
		
		private string _JobRef;
		
		private System.Nullable<System.DateTime> _JobDate;
		
		private System.Nullable<short> _JobTypeID;
		
		private string _JobTypeDesc;
		
		private System.Nullable<int> _GenInfoId;
		
		private System.Nullable<int> _InvoiceTo;
		
		private System.Nullable<short> _CargoTypeID;
		
		private string _CargoTypeDesc;
		
		private System.Nullable<short> _StorageLocID;
		
		private string _StorageLocDesc;
		
		private string _BOL;
		
		private string _JobPKG;
		
		private string _JobWT;
		
		private string _JobVol;
		
		private System.Nullable<short> _ImExID;
		
		private string _ImExDesc;
		
		private System.Nullable<short> _ImExTypeID;
		
		private string _ImExTypeDesc;
		
		private System.Nullable<short> _ImExTypeModeID;
		
		private string _ImExTypeModeDesc;
		
		private System.Nullable<short> _CountryID;
		
		private string _CountryName;
		
		private System.Nullable<short> _CountryDestID;
		
		private string _CountryNameDestination;
		
		private System.Nullable<short> _CarrierID;
		
		private string _CarrierDesc;
		
		private string _TransporterName;
		
		private System.Nullable<System.DateTime> _ArrivalDate;
		
		private System.Nullable<System.DateTime> _DeliveryDate;
		
		private string _JobShipDetail;
		
		private string _JobRemarks;
		
		private string _ImpDocNo;
		
		private string _JobLocation;
		
		private System.Nullable<bool> _Invoiced;
		
		private System.Nullable<bool> _HasInactiveInvoice;
		
		private System.Nullable<bool> _InActive;
		
		private string _AddBy;
		
		private System.Nullable<System.DateTime> _AddDt;
		
		private string _EditBy;
		
		private System.Nullable<System.DateTime> _EditDt;
		
		public sp_GetJobByIdResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer", DbType="VarChar(50)")]
		public string Customer
		{
			get
			{
				return this._Customer;
			}
			set
			{
				if ((this._Customer != value))
				{
					this._Customer = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InvoiceToName", DbType="VarChar(50)")]
		public string InvoiceToName
		{
			get
			{
				return this._InvoiceToName;
			}
			set
			{
				if ((this._InvoiceToName != value))
				{
					this._InvoiceToName = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_JobId", DbType="Int NOT NULL")]
		public int JobId
		{
			get
			{
				return this._JobId;
			}
			set
			{
				if ((this._JobId != value))
				{
					this._JobId = value;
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
					this._JobNumber = value;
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
					this._JobRefPrefix = value;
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
					this._JobRef = value;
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
					this._JobDate = value;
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
					this._JobTypeID = value;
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
					this._JobTypeDesc = value;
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
					this._GenInfoId = value;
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
					this._InvoiceTo = value;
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
					this._CargoTypeID = value;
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
					this._CargoTypeDesc = value;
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
					this._StorageLocID = value;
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
					this._StorageLocDesc = value;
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
					this._BOL = value;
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
					this._JobPKG = value;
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
					this._JobWT = value;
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
					this._JobVol = value;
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
					this._ImExID = value;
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
					this._ImExDesc = value;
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
					this._ImExTypeID = value;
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
					this._ImExTypeDesc = value;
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
					this._ImExTypeModeID = value;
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
					this._ImExTypeModeDesc = value;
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
					this._CountryID = value;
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
					this._CountryName = value;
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
					this._CountryDestID = value;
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
					this._CountryNameDestination = value;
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
					this._CarrierID = value;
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
					this._CarrierDesc = value;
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
					this._TransporterName = value;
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
					this._ArrivalDate = value;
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
					this._DeliveryDate = value;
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
					this._JobShipDetail = value;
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
					this._JobRemarks = value;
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
					this._ImpDocNo = value;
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
					this._JobLocation = value;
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
					this._Invoiced = value;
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
					this._HasInactiveInvoice = value;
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
					this._InActive = value;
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
					this._AddBy = value;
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
					this._AddDt = value;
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
					this._EditBy = value;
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
					this._EditDt = value;
				}
			}
		}
	}
	
	public partial class sp_GetJobDetailByJobIdResult
	{
		
		private string _ContainerNo;
		
		private string _ManifestNo;
		
		private string _AirwayBillNo;
		
		private string _HAWBNo;
		
		public sp_GetJobDetailByJobIdResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ContainerNo", DbType="VarChar(50)")]
		public string ContainerNo
		{
			get
			{
				return this._ContainerNo;
			}
			set
			{
				if ((this._ContainerNo != value))
				{
					this._ContainerNo = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ManifestNo", DbType="VarChar(50)")]
		public string ManifestNo
		{
			get
			{
				return this._ManifestNo;
			}
			set
			{
				if ((this._ManifestNo != value))
				{
					this._ManifestNo = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AirwayBillNo", DbType="VarChar(50)")]
		public string AirwayBillNo
		{
			get
			{
				return this._AirwayBillNo;
			}
			set
			{
				if ((this._AirwayBillNo != value))
				{
					this._AirwayBillNo = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_HAWBNo", DbType="VarChar(50)")]
		public string HAWBNo
		{
			get
			{
				return this._HAWBNo;
			}
			set
			{
				if ((this._HAWBNo != value))
				{
					this._HAWBNo = value;
				}
			}
		}
	}
	
	public partial class sp_GetJobSearchDetailsResult
	{
		
		private System.Nullable<bool> _Inactive;
		
		private System.Nullable<System.DateTime> _Job_date;
		
		private string _Job_type;
		
		private string _JobLocation;
		
		private string _Job_ref;
		
		private System.Nullable<System.DateTime> _Invoice_date;
		
		private string _Invoice_ref;
		
		private string _Customer;
		
		private string _Storage_location;
		
		private string _Cargo_type;
		
		private string _Number;
		
		private string _Package;
		
		private string _Shipment;
		
		private string _Origin;
		
		private string _Destination;
		
		private System.Nullable<bool> _Invoiced;
		
		private string _Add_by;
		
		private System.Nullable<System.DateTime> _Add_date;
		
		private string _Edit_by;
		
		private System.Nullable<System.DateTime> _Edit_date;
		
		private int _JobId;
		
		public sp_GetJobSearchDetailsResult()
		{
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
					this._Inactive = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[Job date]", Storage="_Job_date", DbType="SmallDateTime")]
		public System.Nullable<System.DateTime> Job_date
		{
			get
			{
				return this._Job_date;
			}
			set
			{
				if ((this._Job_date != value))
				{
					this._Job_date = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[Job type]", Storage="_Job_type", DbType="VarChar(4)")]
		public string Job_type
		{
			get
			{
				return this._Job_type;
			}
			set
			{
				if ((this._Job_type != value))
				{
					this._Job_type = value;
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
					this._JobLocation = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[Job ref]", Storage="_Job_ref", DbType="VarChar(60)")]
		public string Job_ref
		{
			get
			{
				return this._Job_ref;
			}
			set
			{
				if ((this._Job_ref != value))
				{
					this._Job_ref = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[Invoice date]", Storage="_Invoice_date", DbType="SmallDateTime")]
		public System.Nullable<System.DateTime> Invoice_date
		{
			get
			{
				return this._Invoice_date;
			}
			set
			{
				if ((this._Invoice_date != value))
				{
					this._Invoice_date = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[Invoice ref]", Storage="_Invoice_ref", DbType="VarChar(60)")]
		public string Invoice_ref
		{
			get
			{
				return this._Invoice_ref;
			}
			set
			{
				if ((this._Invoice_ref != value))
				{
					this._Invoice_ref = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer", DbType="VarChar(50)")]
		public string Customer
		{
			get
			{
				return this._Customer;
			}
			set
			{
				if ((this._Customer != value))
				{
					this._Customer = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[Storage location]", Storage="_Storage_location", DbType="VarChar(50)")]
		public string Storage_location
		{
			get
			{
				return this._Storage_location;
			}
			set
			{
				if ((this._Storage_location != value))
				{
					this._Storage_location = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[Cargo type]", Storage="_Cargo_type", DbType="VarChar(15)")]
		public string Cargo_type
		{
			get
			{
				return this._Cargo_type;
			}
			set
			{
				if ((this._Cargo_type != value))
				{
					this._Cargo_type = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Number", DbType="VarChar(MAX)")]
		public string Number
		{
			get
			{
				return this._Number;
			}
			set
			{
				if ((this._Number != value))
				{
					this._Number = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Package", DbType="VarChar(100)")]
		public string Package
		{
			get
			{
				return this._Package;
			}
			set
			{
				if ((this._Package != value))
				{
					this._Package = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Shipment", DbType="VarChar(255)")]
		public string Shipment
		{
			get
			{
				return this._Shipment;
			}
			set
			{
				if ((this._Shipment != value))
				{
					this._Shipment = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Origin", DbType="VarChar(50)")]
		public string Origin
		{
			get
			{
				return this._Origin;
			}
			set
			{
				if ((this._Origin != value))
				{
					this._Origin = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Destination", DbType="VarChar(50)")]
		public string Destination
		{
			get
			{
				return this._Destination;
			}
			set
			{
				if ((this._Destination != value))
				{
					this._Destination = value;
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
					this._Invoiced = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[Add by]", Storage="_Add_by", DbType="VarChar(50)")]
		public string Add_by
		{
			get
			{
				return this._Add_by;
			}
			set
			{
				if ((this._Add_by != value))
				{
					this._Add_by = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[Add date]", Storage="_Add_date", DbType="SmallDateTime")]
		public System.Nullable<System.DateTime> Add_date
		{
			get
			{
				return this._Add_date;
			}
			set
			{
				if ((this._Add_date != value))
				{
					this._Add_date = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[Edit by]", Storage="_Edit_by", DbType="VarChar(50)")]
		public string Edit_by
		{
			get
			{
				return this._Edit_by;
			}
			set
			{
				if ((this._Edit_by != value))
				{
					this._Edit_by = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[Edit date]", Storage="_Edit_date", DbType="SmallDateTime")]
		public System.Nullable<System.DateTime> Edit_date
		{
			get
			{
				return this._Edit_date;
			}
			set
			{
				if ((this._Edit_date != value))
				{
					this._Edit_date = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_JobId", DbType="Int NOT NULL")]
		public int JobId
		{
			get
			{
				return this._JobId;
			}
			set
			{
				if ((this._JobId != value))
				{
					this._JobId = value;
				}
			}
		}
	}
	
	public partial class sp_PrintJobByIdResult
	{
		
		private int _JobId;
		
		private string _JobNumber;
		
		private System.Nullable<System.DateTime> _JobDate;
		
		private string _JobTypeDesc;
		
		private string _Customer;
		
		private string _Address;
		
		private string _POBox;
		
		private string _InvoiceToName;
		
		private string _CargoTypeDesc;
		
		private string _StorageLocDesc;
		
		private string _BOL;
		
		private string _JobPKG;
		
		private string _JobWT;
		
		private string _JobVol;
		
		private string _ImExDesc;
		
		private string _ImExTypeDesc;
		
		private string _ImExTypeModeDesc;
		
		private string _CountryName;
		
		private string _CountryNameDestination;
		
		private string _CarrierDesc;
		
		private string _TransporterName;
		
		private System.Nullable<System.DateTime> _ArrivalDate;
		
		private System.Nullable<System.DateTime> _DeliveryDate;
		
		private string _ImpDocNo;
		
		private string _JobShipDetail;
		
		private string _JobRemarks;
		
		private string _JobLocation;
		
		private string _Number;
		
		private string _HAWB;
		
		private System.Nullable<int> _DisplayLogo;
		
		public sp_PrintJobByIdResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_JobId", DbType="Int NOT NULL")]
		public int JobId
		{
			get
			{
				return this._JobId;
			}
			set
			{
				if ((this._JobId != value))
				{
					this._JobId = value;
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
					this._JobNumber = value;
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
					this._JobDate = value;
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
					this._JobTypeDesc = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer", DbType="VarChar(50)")]
		public string Customer
		{
			get
			{
				return this._Customer;
			}
			set
			{
				if ((this._Customer != value))
				{
					this._Customer = value;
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
					this._Address = value;
				}
			}
		}
		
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
					this._POBox = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InvoiceToName", DbType="VarChar(50)")]
		public string InvoiceToName
		{
			get
			{
				return this._InvoiceToName;
			}
			set
			{
				if ((this._InvoiceToName != value))
				{
					this._InvoiceToName = value;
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
					this._CargoTypeDesc = value;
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
					this._StorageLocDesc = value;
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
					this._BOL = value;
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
					this._JobPKG = value;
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
					this._JobWT = value;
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
					this._JobVol = value;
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
					this._ImExDesc = value;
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
					this._ImExTypeDesc = value;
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
					this._ImExTypeModeDesc = value;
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
					this._CountryName = value;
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
					this._CountryNameDestination = value;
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
					this._CarrierDesc = value;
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
					this._TransporterName = value;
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
					this._ArrivalDate = value;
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
					this._DeliveryDate = value;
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
					this._ImpDocNo = value;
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
					this._JobShipDetail = value;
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
					this._JobRemarks = value;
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
					this._JobLocation = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Number", DbType="VarChar(50)")]
		public string Number
		{
			get
			{
				return this._Number;
			}
			set
			{
				if ((this._Number != value))
				{
					this._Number = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_HAWB", DbType="VarChar(50)")]
		public string HAWB
		{
			get
			{
				return this._HAWB;
			}
			set
			{
				if ((this._HAWB != value))
				{
					this._HAWB = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DisplayLogo", DbType="Int")]
		public System.Nullable<int> DisplayLogo
		{
			get
			{
				return this._DisplayLogo;
			}
			set
			{
				if ((this._DisplayLogo != value))
				{
					this._DisplayLogo = value;
				}
			}
		}
	}
	
	public partial class sp_GetExpenseGridByIdResult
	{
		
		private int _JobExpenseId;
		
		private System.Nullable<int> _JobID;
		
		private System.Nullable<System.DateTime> _JExpDate;
		
		private System.Nullable<int> _GenInfoID_AccountName;
		
		private string _ExpenseAccountName;
		
		private string _TypeName;
		
		private System.Nullable<short> _JobIncTypeID;
		
		private string _JobIncTypeDesc;
		
		private System.Nullable<decimal> _ExpAmount;
		
		private string _ChequeNo;
		
		private System.Nullable<System.DateTime> _ChequeDate;
		
		private string _Remarks;
		
		private System.Nullable<bool> _IsChqCancelled;
		
		private System.Nullable<bool> _InActive;
		
		private System.Nullable<bool> _IsExpensePaid;
		
		private string _AddBy;
		
		private System.Nullable<System.DateTime> _AddDT;
		
		private string _EditBy;
		
		private System.Nullable<System.DateTime> _EditDT;
		
		public sp_GetExpenseGridByIdResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_JobExpenseId", DbType="Int NOT NULL")]
		public int JobExpenseId
		{
			get
			{
				return this._JobExpenseId;
			}
			set
			{
				if ((this._JobExpenseId != value))
				{
					this._JobExpenseId = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_JobID", DbType="Int")]
		public System.Nullable<int> JobID
		{
			get
			{
				return this._JobID;
			}
			set
			{
				if ((this._JobID != value))
				{
					this._JobID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_JExpDate", DbType="SmallDateTime")]
		public System.Nullable<System.DateTime> JExpDate
		{
			get
			{
				return this._JExpDate;
			}
			set
			{
				if ((this._JExpDate != value))
				{
					this._JExpDate = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GenInfoID_AccountName", DbType="Int")]
		public System.Nullable<int> GenInfoID_AccountName
		{
			get
			{
				return this._GenInfoID_AccountName;
			}
			set
			{
				if ((this._GenInfoID_AccountName != value))
				{
					this._GenInfoID_AccountName = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ExpenseAccountName", DbType="VarChar(50)")]
		public string ExpenseAccountName
		{
			get
			{
				return this._ExpenseAccountName;
			}
			set
			{
				if ((this._ExpenseAccountName != value))
				{
					this._ExpenseAccountName = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TypeName", DbType="VarChar(50)")]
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
					this._TypeName = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_JobIncTypeID", DbType="SmallInt")]
		public System.Nullable<short> JobIncTypeID
		{
			get
			{
				return this._JobIncTypeID;
			}
			set
			{
				if ((this._JobIncTypeID != value))
				{
					this._JobIncTypeID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_JobIncTypeDesc", DbType="VarChar(255)")]
		public string JobIncTypeDesc
		{
			get
			{
				return this._JobIncTypeDesc;
			}
			set
			{
				if ((this._JobIncTypeDesc != value))
				{
					this._JobIncTypeDesc = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ExpAmount", DbType="Money")]
		public System.Nullable<decimal> ExpAmount
		{
			get
			{
				return this._ExpAmount;
			}
			set
			{
				if ((this._ExpAmount != value))
				{
					this._ExpAmount = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ChequeNo", DbType="VarChar(50)")]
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
					this._ChequeNo = value;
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
					this._ChequeDate = value;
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
					this._Remarks = value;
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
					this._IsChqCancelled = value;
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
					this._InActive = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsExpensePaid", DbType="Bit")]
		public System.Nullable<bool> IsExpensePaid
		{
			get
			{
				return this._IsExpensePaid;
			}
			set
			{
				if ((this._IsExpensePaid != value))
				{
					this._IsExpensePaid = value;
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
					this._AddBy = value;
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
					this._AddDT = value;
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
					this._EditBy = value;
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
					this._EditDT = value;
				}
			}
		}
	}
	
	public partial class sp_GetExpenseSearchDetailResult
	{
		
		private System.Nullable<bool> _Inactive;
		
		private System.Nullable<System.DateTime> _Exp_date;
		
		private string _Expense;
		
		private string _Exp_type;
		
		private string _Customer;
		
		private string _Job_ref;
		
		private string _Inv_ref;
		
		private System.Nullable<decimal> _Exp_amount;
		
		private string _Exp_account;
		
		private string _Cheque_no;
		
		private System.Nullable<System.DateTime> _Cheque_date;
		
		private string _Remarks;
		
		private string _Add_by;
		
		private System.Nullable<System.DateTime> _Add_date;
		
		private string _Edit_by;
		
		private System.Nullable<System.DateTime> _Edit_date;
		
		private int _JobExpenseId;
		
		private System.Nullable<int> _JobID;
		
		public sp_GetExpenseSearchDetailResult()
		{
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
					this._Inactive = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[Exp date]", Storage="_Exp_date", DbType="SmallDateTime")]
		public System.Nullable<System.DateTime> Exp_date
		{
			get
			{
				return this._Exp_date;
			}
			set
			{
				if ((this._Exp_date != value))
				{
					this._Exp_date = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Expense", DbType="VarChar(255)")]
		public string Expense
		{
			get
			{
				return this._Expense;
			}
			set
			{
				if ((this._Expense != value))
				{
					this._Expense = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[Exp type]", Storage="_Exp_type", DbType="VarChar(50)")]
		public string Exp_type
		{
			get
			{
				return this._Exp_type;
			}
			set
			{
				if ((this._Exp_type != value))
				{
					this._Exp_type = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer", DbType="VarChar(50)")]
		public string Customer
		{
			get
			{
				return this._Customer;
			}
			set
			{
				if ((this._Customer != value))
				{
					this._Customer = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[Job ref]", Storage="_Job_ref", DbType="VarChar(60)")]
		public string Job_ref
		{
			get
			{
				return this._Job_ref;
			}
			set
			{
				if ((this._Job_ref != value))
				{
					this._Job_ref = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[Inv ref]", Storage="_Inv_ref", DbType="VarChar(60)")]
		public string Inv_ref
		{
			get
			{
				return this._Inv_ref;
			}
			set
			{
				if ((this._Inv_ref != value))
				{
					this._Inv_ref = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[Exp amount]", Storage="_Exp_amount", DbType="Money")]
		public System.Nullable<decimal> Exp_amount
		{
			get
			{
				return this._Exp_amount;
			}
			set
			{
				if ((this._Exp_amount != value))
				{
					this._Exp_amount = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[Exp account]", Storage="_Exp_account", DbType="VarChar(50)")]
		public string Exp_account
		{
			get
			{
				return this._Exp_account;
			}
			set
			{
				if ((this._Exp_account != value))
				{
					this._Exp_account = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[Cheque no]", Storage="_Cheque_no", DbType="VarChar(50)")]
		public string Cheque_no
		{
			get
			{
				return this._Cheque_no;
			}
			set
			{
				if ((this._Cheque_no != value))
				{
					this._Cheque_no = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[Cheque date]", Storage="_Cheque_date", DbType="SmallDateTime")]
		public System.Nullable<System.DateTime> Cheque_date
		{
			get
			{
				return this._Cheque_date;
			}
			set
			{
				if ((this._Cheque_date != value))
				{
					this._Cheque_date = value;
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
					this._Remarks = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[Add by]", Storage="_Add_by", DbType="VarChar(50)")]
		public string Add_by
		{
			get
			{
				return this._Add_by;
			}
			set
			{
				if ((this._Add_by != value))
				{
					this._Add_by = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[Add date]", Storage="_Add_date", DbType="DateTime")]
		public System.Nullable<System.DateTime> Add_date
		{
			get
			{
				return this._Add_date;
			}
			set
			{
				if ((this._Add_date != value))
				{
					this._Add_date = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[Edit by]", Storage="_Edit_by", DbType="VarChar(50)")]
		public string Edit_by
		{
			get
			{
				return this._Edit_by;
			}
			set
			{
				if ((this._Edit_by != value))
				{
					this._Edit_by = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[Edit date]", Storage="_Edit_date", DbType="DateTime")]
		public System.Nullable<System.DateTime> Edit_date
		{
			get
			{
				return this._Edit_date;
			}
			set
			{
				if ((this._Edit_date != value))
				{
					this._Edit_date = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_JobExpenseId", DbType="Int NOT NULL")]
		public int JobExpenseId
		{
			get
			{
				return this._JobExpenseId;
			}
			set
			{
				if ((this._JobExpenseId != value))
				{
					this._JobExpenseId = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_JobID", DbType="Int")]
		public System.Nullable<int> JobID
		{
			get
			{
				return this._JobID;
			}
			set
			{
				if ((this._JobID != value))
				{
					this._JobID = value;
				}
			}
		}
	}
	
	public partial class sp_IsExpensePaidResult
	{
		
		private bool _IsExpensePaid;
		
		public sp_IsExpensePaidResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsExpensePaid", DbType="Bit NOT NULL")]
		public bool IsExpensePaid
		{
			get
			{
				return this._IsExpensePaid;
			}
			set
			{
				if ((this._IsExpensePaid != value))
				{
					this._IsExpensePaid = value;
				}
			}
		}
	}
	
	public partial class sp_GetDuplicateExpChequeNumberResult
	{
		
		private System.Nullable<System.DateTime> _Exp_date;
		
		private string _Job_ref;
		
		private string _Customer;
		
		private System.Nullable<System.DateTime> _Cheque_date;
		
		private string _Cheque_no;
		
		private decimal _Amount;
		
		private string _Account_name;
		
		private string _Used_in;
		
		private int _JobExpenseId;
		
		private System.Nullable<int> _GenInfoId;
		
		public sp_GetDuplicateExpChequeNumberResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[Exp date]", Storage="_Exp_date", DbType="SmallDateTime")]
		public System.Nullable<System.DateTime> Exp_date
		{
			get
			{
				return this._Exp_date;
			}
			set
			{
				if ((this._Exp_date != value))
				{
					this._Exp_date = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[Job ref]", Storage="_Job_ref", DbType="VarChar(60)")]
		public string Job_ref
		{
			get
			{
				return this._Job_ref;
			}
			set
			{
				if ((this._Job_ref != value))
				{
					this._Job_ref = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer", DbType="VarChar(50)")]
		public string Customer
		{
			get
			{
				return this._Customer;
			}
			set
			{
				if ((this._Customer != value))
				{
					this._Customer = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[Cheque date]", Storage="_Cheque_date", DbType="SmallDateTime")]
		public System.Nullable<System.DateTime> Cheque_date
		{
			get
			{
				return this._Cheque_date;
			}
			set
			{
				if ((this._Cheque_date != value))
				{
					this._Cheque_date = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[Cheque no]", Storage="_Cheque_no", DbType="VarChar(50)")]
		public string Cheque_no
		{
			get
			{
				return this._Cheque_no;
			}
			set
			{
				if ((this._Cheque_no != value))
				{
					this._Cheque_no = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Amount", DbType="Money NOT NULL")]
		public decimal Amount
		{
			get
			{
				return this._Amount;
			}
			set
			{
				if ((this._Amount != value))
				{
					this._Amount = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[Account name]", Storage="_Account_name", DbType="VarChar(50)")]
		public string Account_name
		{
			get
			{
				return this._Account_name;
			}
			set
			{
				if ((this._Account_name != value))
				{
					this._Account_name = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[Used in]", Storage="_Used_in", DbType="VarChar(30)")]
		public string Used_in
		{
			get
			{
				return this._Used_in;
			}
			set
			{
				if ((this._Used_in != value))
				{
					this._Used_in = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_JobExpenseId", DbType="Int NOT NULL")]
		public int JobExpenseId
		{
			get
			{
				return this._JobExpenseId;
			}
			set
			{
				if ((this._JobExpenseId != value))
				{
					this._JobExpenseId = value;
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
					this._GenInfoId = value;
				}
			}
		}
	}
}
#pragma warning restore 1591
