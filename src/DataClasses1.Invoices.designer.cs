#pragma warning disable 1591

namespace NorroRel
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System;
	
	public partial class sp_GetAccountFromInvoiceResult
	{
		
		private int _GenInfoId;
		
		private string _Customer;
		
		public sp_GetAccountFromInvoiceResult()
		{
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
	}
	
	public partial class sp_GetAccountFromJobNInvoiceResult
	{
		
		private int _GenInfoId;
		
		private string _Customer;
		
		public sp_GetAccountFromJobNInvoiceResult()
		{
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
	}
	
	public partial class sp_GetInvoiceDataWhileAddResult
	{
		
		private int _JobId;
		
		private string _JobNumber;
		
		private System.Nullable<System.DateTime> _JobDate;
		
		private System.Nullable<short> _JobTypeID;
		
		private string _JobLocation;
		
		private System.Nullable<int> _GenInfoId;
		
		private string _Customer;
		
		private System.Nullable<int> _InvoiceTo;
		
		private string _InvoiceToName;
		
		private System.Nullable<short> _CarrierID;
		
		private string _CarrierDesc;
		
		private System.Nullable<System.DateTime> _ArrivalDate;
		
		private System.Nullable<System.DateTime> _DeliveryDate;
		
		private string _TransporterName;
		
		private System.Nullable<bool> _HasInactiveInvoice;
		
		private System.Nullable<bool> _Invoiced;
		
		public sp_GetInvoiceDataWhileAddResult()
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
	}
	
	public partial class sp_GetInvoiceDataWhileEditResult
	{
		
		private int _JobId;
		
		private string _JobNumber;
		
		private System.Nullable<System.DateTime> _JobDate;
		
		private System.Nullable<short> _JobTypeID;
		
		private string _JobLocation;
		
		private System.Nullable<int> _GenInfoId;
		
		private string _Customer;
		
		private System.Nullable<int> _InvoiceTo;
		
		private string _InvoiceToName;
		
		private System.Nullable<short> _CarrierID;
		
		private string _CarrierDesc;
		
		private System.Nullable<System.DateTime> _ArrivalDate;
		
		private System.Nullable<System.DateTime> _DeliveryDate;
		
		private string _TransporterName;
		
		private System.Nullable<bool> _HasInactiveInvoice;
		
		private System.Nullable<bool> _Invoiced;
		
		private int _InvId;
		
		private System.Nullable<System.DateTime> _InvDate;
		
		private string _InvPrefix;
		
		private string _InvRef;
		
		private string _InvNumber;
		
		private System.Nullable<short> _InvTypeID;
		
		private string _InvTypeDesc;
		
		private string _TypeNo;
		
		private string _Remarks;
		
		private System.Nullable<bool> _IsActive;
		
		private System.Nullable<bool> _IsTemporary;
		
		private System.Nullable<short> _ShipmentID;
		
		private System.Nullable<decimal> _InvMarkup;
		
		private System.Nullable<System.DateTime> _AddDT;
		
		private System.Nullable<short> _InvAddByID;
		
		private string _AddBy;
		
		private System.Nullable<System.DateTime> _EditDT;
		
		private System.Nullable<short> _InvEditByID;
		
		private string _EditBy;
		
		public sp_GetInvoiceDataWhileEditResult()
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InvId", DbType="Int NOT NULL")]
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
					this._InvId = value;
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
					this._InvDate = value;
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
					this._InvPrefix = value;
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
					this._InvRef = value;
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
					this._InvNumber = value;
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
					this._InvTypeID = value;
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
					this._InvTypeDesc = value;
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
					this._TypeNo = value;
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
					this._IsActive = value;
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
					this._IsTemporary = value;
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
					this._ShipmentID = value;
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
					this._InvMarkup = value;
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
					this._InvAddByID = value;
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
					this._InvEditByID = value;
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
	}
	
	public partial class sp_GetInvoiceDetailsResult
	{
		
		private System.Nullable<int> _InvDetailId;
		
		private short _JobIncTypeID;
		
		private string _JobIncTypeDesc;
		
		private System.Nullable<decimal> _ExpAmount;
		
		private System.Nullable<decimal> _Markup;
		
		private System.Nullable<decimal> _InvAmount;
		
		private string _InvNarration;
		
		private System.Nullable<double> _VATPercent;
		
		private System.Nullable<double> _VATAmount;
		
		private System.Nullable<double> _InvAmtIncVAT;
		
		public sp_GetInvoiceDetailsResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InvDetailId", DbType="Int")]
		public System.Nullable<int> InvDetailId
		{
			get
			{
				return this._InvDetailId;
			}
			set
			{
				if ((this._InvDetailId != value))
				{
					this._InvDetailId = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_JobIncTypeID", DbType="SmallInt NOT NULL")]
		public short JobIncTypeID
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Markup", DbType="Money")]
		public System.Nullable<decimal> Markup
		{
			get
			{
				return this._Markup;
			}
			set
			{
				if ((this._Markup != value))
				{
					this._Markup = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InvAmount", DbType="Money")]
		public System.Nullable<decimal> InvAmount
		{
			get
			{
				return this._InvAmount;
			}
			set
			{
				if ((this._InvAmount != value))
				{
					this._InvAmount = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InvNarration", DbType="VarChar(255)")]
		public string InvNarration
		{
			get
			{
				return this._InvNarration;
			}
			set
			{
				if ((this._InvNarration != value))
				{
					this._InvNarration = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VATPercent", DbType="Float")]
		public System.Nullable<double> VATPercent
		{
			get
			{
				return this._VATPercent;
			}
			set
			{
				if ((this._VATPercent != value))
				{
					this._VATPercent = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VATAmount", DbType="Float")]
		public System.Nullable<double> VATAmount
		{
			get
			{
				return this._VATAmount;
			}
			set
			{
				if ((this._VATAmount != value))
				{
					this._VATAmount = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InvAmtIncVAT", DbType="Float")]
		public System.Nullable<double> InvAmtIncVAT
		{
			get
			{
				return this._InvAmtIncVAT;
			}
			set
			{
				if ((this._InvAmtIncVAT != value))
				{
					this._InvAmtIncVAT = value;
				}
			}
		}
	}
	
	public partial class sp_GetInvoicePrintChqDetailsResult
	{
		
		private int _JobId;
		
		private string _JobNumber;
		
		private string _InvNumber;
		
		private string _JobIncTypeDesc;
		
		private string _AccountName;
		
		private string _ChequeNo;
		
		private System.Nullable<System.DateTime> _ChequeDate;
		
		private string _BankName;
		
		private System.Nullable<decimal> _ExpAmount;
		
		public sp_GetInvoicePrintChqDetailsResult()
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
					this._InvNumber = value;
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
					this._AccountName = value;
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
					this._BankName = value;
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
	}
	
	public partial class sp_GetInvoicePrintDetailsResult
	{
		
		private int _JobId;
		
		private System.Nullable<int> _DisplayLogo;
		
		private System.Nullable<int> _InvId;
		
		private string _InvNumber;
		
		private System.Nullable<System.DateTime> _InvDate;
		
		private string _InvTypeDesc;
		
		private string _TypeNo;
		
		private string _Shipment;
		
		private string _Remarks;
		
		private string _InvoiceToName;
		
		private string _InvoiceToAddress;
		
		private string _InvoiceToPOBox;
		
		private string _InvoiceToVATNo;
		
		private string _JobNumber;
		
		private System.Nullable<System.DateTime> _JobDate;
		
		private string _CarrierDesc;
		
		private System.Nullable<System.DateTime> _ArrivalDate;
		
		private System.Nullable<System.DateTime> _DeliveryDate;
		
		private System.Nullable<short> _JobIncTypeID;
		
		private string _JobIncTypeDesc;
		
		private string _InvNarration;
		
		private System.Nullable<decimal> _InvAmount;
		
		private System.Nullable<double> _VATPercent;
		
		private System.Nullable<double> _VATAmount;
		
		private System.Nullable<double> _InvAmtIncVAT;
		
		public sp_GetInvoicePrintDetailsResult()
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
					this._InvId = value;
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
					this._InvNumber = value;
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
					this._InvDate = value;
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
					this._InvTypeDesc = value;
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
					this._TypeNo = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Shipment", DbType="VarChar(50)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InvoiceToAddress", DbType="VarChar(255)")]
		public string InvoiceToAddress
		{
			get
			{
				return this._InvoiceToAddress;
			}
			set
			{
				if ((this._InvoiceToAddress != value))
				{
					this._InvoiceToAddress = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InvoiceToPOBox", DbType="VarChar(6)")]
		public string InvoiceToPOBox
		{
			get
			{
				return this._InvoiceToPOBox;
			}
			set
			{
				if ((this._InvoiceToPOBox != value))
				{
					this._InvoiceToPOBox = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InvoiceToVATNo", DbType="VarChar(15)")]
		public string InvoiceToVATNo
		{
			get
			{
				return this._InvoiceToVATNo;
			}
			set
			{
				if ((this._InvoiceToVATNo != value))
				{
					this._InvoiceToVATNo = value;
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InvNarration", DbType="VarChar(255)")]
		public string InvNarration
		{
			get
			{
				return this._InvNarration;
			}
			set
			{
				if ((this._InvNarration != value))
				{
					this._InvNarration = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InvAmount", DbType="Money")]
		public System.Nullable<decimal> InvAmount
		{
			get
			{
				return this._InvAmount;
			}
			set
			{
				if ((this._InvAmount != value))
				{
					this._InvAmount = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VATPercent", DbType="Float")]
		public System.Nullable<double> VATPercent
		{
			get
			{
				return this._VATPercent;
			}
			set
			{
				if ((this._VATPercent != value))
				{
					this._VATPercent = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VATAmount", DbType="Float")]
		public System.Nullable<double> VATAmount
		{
			get
			{
				return this._VATAmount;
			}
			set
			{
				if ((this._VATAmount != value))
				{
					this._VATAmount = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InvAmtIncVAT", DbType="Float")]
		public System.Nullable<double> InvAmtIncVAT
		{
			get
			{
				return this._InvAmtIncVAT;
			}
			set
			{
				if ((this._InvAmtIncVAT != value))
				{
					this._InvAmtIncVAT = value;
				}
			}
		}
	}
	
	public partial class sp_GetInvoiceSearchDetailsResult
	{
		
		private bool _Print;
		
		private bool _On_hold;
		
		private bool _IsTemporary;
		
		private string _Shipment;
		
		private System.Nullable<System.DateTime> _Inv_date;
		
		private string _Inv_ref;
		
		private System.Nullable<System.DateTime> _Job_date;
		
		private string _Job_ref;
		
		private string _JobLocation;
		
		private string _Customer;
		
		private string _Invoice_to;
		
		private System.Nullable<decimal> _Exp_amount;
		
		private System.Nullable<decimal> _Markup;
		
		private System.Nullable<decimal> _Inv_amount;
		
		private System.Nullable<double> _VATAmount;
		
		private System.Nullable<double> _Final_Amount;
		
		private System.Nullable<decimal> _Balance;
		
		private System.Nullable<decimal> _Paid;
		
		private System.Nullable<decimal> _Returned;
		
		private System.Nullable<decimal> _Net_balance;
		
		private string _Number;
		
		private string _Inv_type;
		
		private string _Type_no;
		
		private System.Nullable<System.DateTime> _Arrival_on;
		
		private System.Nullable<System.DateTime> _Delivery_on;
		
		private string _Add_by;
		
		private System.Nullable<System.DateTime> _Add_date;
		
		private string _Edit_by;
		
		private System.Nullable<System.DateTime> _Edit_date;
		
		private int _InvId;
		
		public sp_GetInvoiceSearchDetailsResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Print", DbType="Bit NOT NULL")]
		public bool Print
		{
			get
			{
				return this._Print;
			}
			set
			{
				if ((this._Print != value))
				{
					this._Print = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_On_hold", DbType="Bit NOT NULL")]
		public bool On_hold
		{
			get
			{
				return this._On_hold;
			}
			set
			{
				if ((this._On_hold != value))
				{
					this._On_hold = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsTemporary", DbType="Bit NOT NULL")]
		public bool IsTemporary
		{
			get
			{
				return this._IsTemporary;
			}
			set
			{
				if ((this._IsTemporary != value))
				{
					this._IsTemporary = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Shipment", DbType="VarChar(50)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Inv_date", DbType="SmallDateTime")]
		public System.Nullable<System.DateTime> Inv_date
		{
			get
			{
				return this._Inv_date;
			}
			set
			{
				if ((this._Inv_date != value))
				{
					this._Inv_date = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Inv_ref", DbType="VarChar(60)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Job_date", DbType="SmallDateTime")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Job_ref", DbType="VarChar(60)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Invoice_to", DbType="VarChar(50)")]
		public string Invoice_to
		{
			get
			{
				return this._Invoice_to;
			}
			set
			{
				if ((this._Invoice_to != value))
				{
					this._Invoice_to = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Exp_amount", DbType="Money")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Markup", DbType="Money")]
		public System.Nullable<decimal> Markup
		{
			get
			{
				return this._Markup;
			}
			set
			{
				if ((this._Markup != value))
				{
					this._Markup = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Inv_amount", DbType="Money")]
		public System.Nullable<decimal> Inv_amount
		{
			get
			{
				return this._Inv_amount;
			}
			set
			{
				if ((this._Inv_amount != value))
				{
					this._Inv_amount = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VATAmount", DbType="Float")]
		public System.Nullable<double> VATAmount
		{
			get
			{
				return this._VATAmount;
			}
			set
			{
				if ((this._VATAmount != value))
				{
					this._VATAmount = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="Final Amount", Storage="_Final_Amount", DbType="Float")]
		public System.Nullable<double> Final_Amount
		{
			get
			{
				return this._Final_Amount;
			}
			set
			{
				if ((this._Final_Amount != value))
				{
					this._Final_Amount = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Balance", DbType="Money")]
		public System.Nullable<decimal> Balance
		{
			get
			{
				return this._Balance;
			}
			set
			{
				if ((this._Balance != value))
				{
					this._Balance = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Paid", DbType="Money")]
		public System.Nullable<decimal> Paid
		{
			get
			{
				return this._Paid;
			}
			set
			{
				if ((this._Paid != value))
				{
					this._Paid = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Returned", DbType="Money")]
		public System.Nullable<decimal> Returned
		{
			get
			{
				return this._Returned;
			}
			set
			{
				if ((this._Returned != value))
				{
					this._Returned = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Net_balance", DbType="Money")]
		public System.Nullable<decimal> Net_balance
		{
			get
			{
				return this._Net_balance;
			}
			set
			{
				if ((this._Net_balance != value))
				{
					this._Net_balance = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Number", DbType="VarChar(25)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Inv_type", DbType="VarChar(50)")]
		public string Inv_type
		{
			get
			{
				return this._Inv_type;
			}
			set
			{
				if ((this._Inv_type != value))
				{
					this._Inv_type = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Type_no", DbType="VarChar(50)")]
		public string Type_no
		{
			get
			{
				return this._Type_no;
			}
			set
			{
				if ((this._Type_no != value))
				{
					this._Type_no = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Arrival_on", DbType="SmallDateTime")]
		public System.Nullable<System.DateTime> Arrival_on
		{
			get
			{
				return this._Arrival_on;
			}
			set
			{
				if ((this._Arrival_on != value))
				{
					this._Arrival_on = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Delivery_on", DbType="SmallDateTime")]
		public System.Nullable<System.DateTime> Delivery_on
		{
			get
			{
				return this._Delivery_on;
			}
			set
			{
				if ((this._Delivery_on != value))
				{
					this._Delivery_on = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Add_by", DbType="VarChar(50)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Add_date", DbType="DateTime")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Edit_by", DbType="VarChar(50)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Edit_date", DbType="DateTime")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InvId", DbType="Int NOT NULL")]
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
					this._InvId = value;
				}
			}
		}
	}
	
	public partial class sp_GetPendingInvoicesDetailsResult
	{
		
		private int _JobId;
		
		private string _JobNumber;
		
		private System.Nullable<System.DateTime> _JobDate;
		
		private System.Nullable<int> _InvId;
		
		private string _InvNumber;
		
		private System.Nullable<System.DateTime> _InvDate;
		
		private bool _IsInvoiced;
		
		private System.Nullable<decimal> _TotalAmount;
		
		private System.Nullable<decimal> _Received;
		
		private System.Nullable<decimal> _Balance;
		
		public sp_GetPendingInvoicesDetailsResult()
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
					this._InvId = value;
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
					this._InvNumber = value;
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
					this._InvDate = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsInvoiced", DbType="Bit NOT NULL")]
		public bool IsInvoiced
		{
			get
			{
				return this._IsInvoiced;
			}
			set
			{
				if ((this._IsInvoiced != value))
				{
					this._IsInvoiced = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TotalAmount", DbType="Money")]
		public System.Nullable<decimal> TotalAmount
		{
			get
			{
				return this._TotalAmount;
			}
			set
			{
				if ((this._TotalAmount != value))
				{
					this._TotalAmount = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Received", DbType="Money")]
		public System.Nullable<decimal> Received
		{
			get
			{
				return this._Received;
			}
			set
			{
				if ((this._Received != value))
				{
					this._Received = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Balance", DbType="Money")]
		public System.Nullable<decimal> Balance
		{
			get
			{
				return this._Balance;
			}
			set
			{
				if ((this._Balance != value))
				{
					this._Balance = value;
				}
			}
		}
	}
	
	public partial class sp_GetPendingJobsDetailsResult
	{
		
		private int _JobId;
		
		private string _JobNumber;
		
		private System.Nullable<System.DateTime> _JobDate;
		
		private System.Nullable<int> _InvId;
		
		private string _InvNumber;
		
		private System.Nullable<System.DateTime> _InvDate;
		
		private bool _IsInvoiced;
		
		private System.Nullable<decimal> _TotalAmount;
		
		private System.Nullable<decimal> _Received;
		
		private System.Nullable<decimal> _Balance;
		
		public sp_GetPendingJobsDetailsResult()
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
					this._InvId = value;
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
					this._InvNumber = value;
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
					this._InvDate = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsInvoiced", DbType="Bit NOT NULL")]
		public bool IsInvoiced
		{
			get
			{
				return this._IsInvoiced;
			}
			set
			{
				if ((this._IsInvoiced != value))
				{
					this._IsInvoiced = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TotalAmount", DbType="Money")]
		public System.Nullable<decimal> TotalAmount
		{
			get
			{
				return this._TotalAmount;
			}
			set
			{
				if ((this._TotalAmount != value))
				{
					this._TotalAmount = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Received", DbType="Money")]
		public System.Nullable<decimal> Received
		{
			get
			{
				return this._Received;
			}
			set
			{
				if ((this._Received != value))
				{
					this._Received = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Balance", DbType="Money")]
		public System.Nullable<decimal> Balance
		{
			get
			{
				return this._Balance;
			}
			set
			{
				if ((this._Balance != value))
				{
					this._Balance = value;
				}
			}
		}
	}
	
	public partial class sp_GetPendingJobsNInvoicesDetailsResult
	{
		
		private int _JobId;
		
		private string _JobNumber;
		
		private System.Nullable<System.DateTime> _JobDate;
		
		private System.Nullable<int> _InvId;
		
		private string _InvNumber;
		
		private System.Nullable<System.DateTime> _InvDate;
		
		private bool _IsInvoiced;
		
		private System.Nullable<decimal> _TotalAmount;
		
		private System.Nullable<decimal> _Received;
		
		private System.Nullable<decimal> _Balance;
		
		public sp_GetPendingJobsNInvoicesDetailsResult()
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
					this._InvId = value;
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
					this._InvNumber = value;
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
					this._InvDate = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsInvoiced", DbType="Bit NOT NULL")]
		public bool IsInvoiced
		{
			get
			{
				return this._IsInvoiced;
			}
			set
			{
				if ((this._IsInvoiced != value))
				{
					this._IsInvoiced = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TotalAmount", DbType="Money")]
		public System.Nullable<decimal> TotalAmount
		{
			get
			{
				return this._TotalAmount;
			}
			set
			{
				if ((this._TotalAmount != value))
				{
					this._TotalAmount = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Received", DbType="Money")]
		public System.Nullable<decimal> Received
		{
			get
			{
				return this._Received;
			}
			set
			{
				if ((this._Received != value))
				{
					this._Received = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Balance", DbType="Money")]
		public System.Nullable<decimal> Balance
		{
			get
			{
				return this._Balance;
			}
			set
			{
				if ((this._Balance != value))
				{
					this._Balance = value;
				}
			}
		}
	}
	
	public partial class sp_GetProformaInvoiceDataWhileAddResult
	{
		
		private int _JobId;
		
		private string _JobNumber;
		
		private System.Nullable<System.DateTime> _JobDate;
		
		private System.Nullable<short> _JobTypeID;
		
		private string _JobLocation;
		
		private System.Nullable<int> _GenInfoId;
		
		private string _Customer;
		
		private System.Nullable<int> _InvoiceTo;
		
		private string _InvoiceToName;
		
		private System.Nullable<short> _CarrierID;
		
		private string _CarrierDesc;
		
		private System.Nullable<System.DateTime> _ArrivalDate;
		
		private System.Nullable<System.DateTime> _DeliveryDate;
		
		private string _TransporterName;
		
		private System.Nullable<bool> _HasInactiveInvoice;
		
		private System.Nullable<bool> _Invoiced;
		
		private System.Nullable<bool> _ProformaInvoiced;
		
		public sp_GetProformaInvoiceDataWhileAddResult()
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProformaInvoiced", DbType="Bit")]
		public System.Nullable<bool> ProformaInvoiced
		{
			get
			{
				return this._ProformaInvoiced;
			}
			set
			{
				if ((this._ProformaInvoiced != value))
				{
					this._ProformaInvoiced = value;
				}
			}
		}
	}
	
	public partial class sp_GetProformaInvoiceDataWhileEditResult
	{
		
		private int _JobId;
		
		private string _JobNumber;
		
		private System.Nullable<System.DateTime> _JobDate;
		
		private System.Nullable<short> _JobTypeID;
		
		private string _JobLocation;
		
		private System.Nullable<int> _GenInfoId;
		
		private string _Customer;
		
		private System.Nullable<int> _InvoiceTo;
		
		private string _InvoiceToName;
		
		private System.Nullable<short> _CarrierID;
		
		private string _CarrierDesc;
		
		private System.Nullable<System.DateTime> _ArrivalDate;
		
		private System.Nullable<System.DateTime> _DeliveryDate;
		
		private string _TransporterName;
		
		private System.Nullable<bool> _HasInactiveInvoice;
		
		private System.Nullable<bool> _Invoiced;
		
		private System.Nullable<bool> _ProformaInvoiced;
		
		private int _InvId;
		
		private System.Nullable<System.DateTime> _InvDate;
		
		private string _InvPrefix;
		
		private string _InvRef;
		
		private string _InvNumber;
		
		private System.Nullable<short> _InvTypeID;
		
		private string _InvTypeDesc;
		
		private string _TypeNo;
		
		private string _Remarks;
		
		private System.Nullable<bool> _IsActive;
		
		private System.Nullable<bool> _IsTemporary;
		
		private System.Nullable<short> _ShipmentID;
		
		private System.Nullable<decimal> _InvMarkup;
		
		private System.Nullable<System.DateTime> _AddDT;
		
		private System.Nullable<short> _InvAddByID;
		
		private string _AddBy;
		
		private System.Nullable<System.DateTime> _EditDT;
		
		private System.Nullable<short> _InvEditByID;
		
		private string _EditBy;
		
		private bool _IsInvoiceCreated;
		
		public sp_GetProformaInvoiceDataWhileEditResult()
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProformaInvoiced", DbType="Bit")]
		public System.Nullable<bool> ProformaInvoiced
		{
			get
			{
				return this._ProformaInvoiced;
			}
			set
			{
				if ((this._ProformaInvoiced != value))
				{
					this._ProformaInvoiced = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InvId", DbType="Int NOT NULL")]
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
					this._InvId = value;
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
					this._InvDate = value;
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
					this._InvPrefix = value;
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
					this._InvRef = value;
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
					this._InvNumber = value;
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
					this._InvTypeID = value;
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
					this._InvTypeDesc = value;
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
					this._TypeNo = value;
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
					this._IsActive = value;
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
					this._IsTemporary = value;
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
					this._ShipmentID = value;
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
					this._InvMarkup = value;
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
					this._InvAddByID = value;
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
					this._InvEditByID = value;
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
					this._IsInvoiceCreated = value;
				}
			}
		}
	}
	
	public partial class sp_GetProformaInvoiceDetailsResult
	{
		
		private short _JobIncTypeID;
		
		private string _JobIncTypeDesc;
		
		private System.Nullable<decimal> _ExpAmount;
		
		private System.Nullable<decimal> _Markup;
		
		private System.Nullable<decimal> _InvAmount;
		
		private string _InvNarration;
		
		private System.Nullable<double> _VATPercent;
		
		private System.Nullable<double> _VATAmount;
		
		private System.Nullable<double> _InvAmtIncVAT;
		
		public sp_GetProformaInvoiceDetailsResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_JobIncTypeID", DbType="SmallInt NOT NULL")]
		public short JobIncTypeID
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Markup", DbType="Money")]
		public System.Nullable<decimal> Markup
		{
			get
			{
				return this._Markup;
			}
			set
			{
				if ((this._Markup != value))
				{
					this._Markup = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InvAmount", DbType="Money")]
		public System.Nullable<decimal> InvAmount
		{
			get
			{
				return this._InvAmount;
			}
			set
			{
				if ((this._InvAmount != value))
				{
					this._InvAmount = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InvNarration", DbType="VarChar(255)")]
		public string InvNarration
		{
			get
			{
				return this._InvNarration;
			}
			set
			{
				if ((this._InvNarration != value))
				{
					this._InvNarration = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VATPercent", DbType="Float")]
		public System.Nullable<double> VATPercent
		{
			get
			{
				return this._VATPercent;
			}
			set
			{
				if ((this._VATPercent != value))
				{
					this._VATPercent = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VATAmount", DbType="Float")]
		public System.Nullable<double> VATAmount
		{
			get
			{
				return this._VATAmount;
			}
			set
			{
				if ((this._VATAmount != value))
				{
					this._VATAmount = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InvAmtIncVAT", DbType="Float")]
		public System.Nullable<double> InvAmtIncVAT
		{
			get
			{
				return this._InvAmtIncVAT;
			}
			set
			{
				if ((this._InvAmtIncVAT != value))
				{
					this._InvAmtIncVAT = value;
				}
			}
		}
	}
	
	public partial class sp_GetProformaInvoicePrintDetailsResult
	{
		
		private int _JobId;
		
		private System.Nullable<int> _DisplayLogo;
		
		private System.Nullable<int> _InvId;
		
		private string _InvNumber;
		
		private System.Nullable<System.DateTime> _InvDate;
		
		private string _InvTypeDesc;
		
		private string _TypeNo;
		
		private string _Shipment;
		
		private string _Remarks;
		
		private string _InvoiceToName;
		
		private string _InvoiceToAddress;
		
		private string _InvoiceToPOBox;
		
		private string _InvoiceToVATNo;
		
		private string _JobNumber;
		
		private System.Nullable<System.DateTime> _JobDate;
		
		private string _CarrierDesc;
		
		private System.Nullable<System.DateTime> _ArrivalDate;
		
		private System.Nullable<System.DateTime> _DeliveryDate;
		
		private System.Nullable<short> _JobIncTypeID;
		
		private string _JobIncTypeDesc;
		
		private string _InvNarration;
		
		private System.Nullable<decimal> _InvAmount;
		
		private System.Nullable<double> _VATPercent;
		
		private System.Nullable<double> _VATAmount;
		
		private System.Nullable<double> _InvAmtIncVAT;
		
		public sp_GetProformaInvoicePrintDetailsResult()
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
					this._InvId = value;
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
					this._InvNumber = value;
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
					this._InvDate = value;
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
					this._InvTypeDesc = value;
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
					this._TypeNo = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Shipment", DbType="VarChar(50)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InvoiceToAddress", DbType="VarChar(255)")]
		public string InvoiceToAddress
		{
			get
			{
				return this._InvoiceToAddress;
			}
			set
			{
				if ((this._InvoiceToAddress != value))
				{
					this._InvoiceToAddress = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InvoiceToPOBox", DbType="VarChar(6)")]
		public string InvoiceToPOBox
		{
			get
			{
				return this._InvoiceToPOBox;
			}
			set
			{
				if ((this._InvoiceToPOBox != value))
				{
					this._InvoiceToPOBox = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InvoiceToVATNo", DbType="VarChar(15)")]
		public string InvoiceToVATNo
		{
			get
			{
				return this._InvoiceToVATNo;
			}
			set
			{
				if ((this._InvoiceToVATNo != value))
				{
					this._InvoiceToVATNo = value;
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InvNarration", DbType="VarChar(255)")]
		public string InvNarration
		{
			get
			{
				return this._InvNarration;
			}
			set
			{
				if ((this._InvNarration != value))
				{
					this._InvNarration = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InvAmount", DbType="Money")]
		public System.Nullable<decimal> InvAmount
		{
			get
			{
				return this._InvAmount;
			}
			set
			{
				if ((this._InvAmount != value))
				{
					this._InvAmount = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VATPercent", DbType="Float")]
		public System.Nullable<double> VATPercent
		{
			get
			{
				return this._VATPercent;
			}
			set
			{
				if ((this._VATPercent != value))
				{
					this._VATPercent = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VATAmount", DbType="Float")]
		public System.Nullable<double> VATAmount
		{
			get
			{
				return this._VATAmount;
			}
			set
			{
				if ((this._VATAmount != value))
				{
					this._VATAmount = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InvAmtIncVAT", DbType="Float")]
		public System.Nullable<double> InvAmtIncVAT
		{
			get
			{
				return this._InvAmtIncVAT;
			}
			set
			{
				if ((this._InvAmtIncVAT != value))
				{
					this._InvAmtIncVAT = value;
				}
			}
		}
	}
	
	public partial class sp_GetProformaInvoiceSearchDetailsResult
	{
		
		private bool _Print;
		
		private string _Shipment;
		
		private System.Nullable<System.DateTime> _Inv_date;
		
		private string _Inv_ref;
		
		private System.Nullable<System.DateTime> _Job_date;
		
		private string _Job_ref;
		
		private string _JobLocation;
		
		private string _Customer;
		
		private string _Invoice_to;
		
		private System.Nullable<decimal> _Exp_amount;
		
		private System.Nullable<decimal> _Markup;
		
		private System.Nullable<decimal> _Inv_amount;
		
		private System.Nullable<double> _VATAmount;
		
		private System.Nullable<double> _Final_Amount;
		
		private System.Nullable<decimal> _Balance;
		
		private System.Nullable<decimal> _Paid;
		
		private System.Nullable<decimal> _Returned;
		
		private System.Nullable<decimal> _Net_balance;
		
		private string _Number;
		
		private string _Inv_type;
		
		private string _Type_no;
		
		private System.Nullable<System.DateTime> _Arrival_on;
		
		private System.Nullable<System.DateTime> _Delivery_on;
		
		private string _Add_by;
		
		private System.Nullable<System.DateTime> _Add_date;
		
		private string _Edit_by;
		
		private System.Nullable<System.DateTime> _Edit_date;
		
		private int _InvId;
		
		public sp_GetProformaInvoiceSearchDetailsResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Print", DbType="Bit NOT NULL")]
		public bool Print
		{
			get
			{
				return this._Print;
			}
			set
			{
				if ((this._Print != value))
				{
					this._Print = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Shipment", DbType="VarChar(50)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Inv_date", DbType="SmallDateTime")]
		public System.Nullable<System.DateTime> Inv_date
		{
			get
			{
				return this._Inv_date;
			}
			set
			{
				if ((this._Inv_date != value))
				{
					this._Inv_date = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Inv_ref", DbType="VarChar(60)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Job_date", DbType="SmallDateTime")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Job_ref", DbType="VarChar(60)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Invoice_to", DbType="VarChar(50)")]
		public string Invoice_to
		{
			get
			{
				return this._Invoice_to;
			}
			set
			{
				if ((this._Invoice_to != value))
				{
					this._Invoice_to = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Exp_amount", DbType="Money")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Markup", DbType="Money")]
		public System.Nullable<decimal> Markup
		{
			get
			{
				return this._Markup;
			}
			set
			{
				if ((this._Markup != value))
				{
					this._Markup = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Inv_amount", DbType="Money")]
		public System.Nullable<decimal> Inv_amount
		{
			get
			{
				return this._Inv_amount;
			}
			set
			{
				if ((this._Inv_amount != value))
				{
					this._Inv_amount = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VATAmount", DbType="Float")]
		public System.Nullable<double> VATAmount
		{
			get
			{
				return this._VATAmount;
			}
			set
			{
				if ((this._VATAmount != value))
				{
					this._VATAmount = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="Final Amount", Storage="_Final_Amount", DbType="Float")]
		public System.Nullable<double> Final_Amount
		{
			get
			{
				return this._Final_Amount;
			}
			set
			{
				if ((this._Final_Amount != value))
				{
					this._Final_Amount = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Balance", DbType="Money")]
		public System.Nullable<decimal> Balance
		{
			get
			{
				return this._Balance;
			}
			set
			{
				if ((this._Balance != value))
				{
					this._Balance = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Paid", DbType="Money")]
		public System.Nullable<decimal> Paid
		{
			get
			{
				return this._Paid;
			}
			set
			{
				if ((this._Paid != value))
				{
					this._Paid = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Returned", DbType="Money")]
		public System.Nullable<decimal> Returned
		{
			get
			{
				return this._Returned;
			}
			set
			{
				if ((this._Returned != value))
				{
					this._Returned = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Net_balance", DbType="Money")]
		public System.Nullable<decimal> Net_balance
		{
			get
			{
				return this._Net_balance;
			}
			set
			{
				if ((this._Net_balance != value))
				{
					this._Net_balance = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Number", DbType="VarChar(25)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Inv_type", DbType="VarChar(50)")]
		public string Inv_type
		{
			get
			{
				return this._Inv_type;
			}
			set
			{
				if ((this._Inv_type != value))
				{
					this._Inv_type = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Type_no", DbType="VarChar(50)")]
		public string Type_no
		{
			get
			{
				return this._Type_no;
			}
			set
			{
				if ((this._Type_no != value))
				{
					this._Type_no = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Arrival_on", DbType="SmallDateTime")]
		public System.Nullable<System.DateTime> Arrival_on
		{
			get
			{
				return this._Arrival_on;
			}
			set
			{
				if ((this._Arrival_on != value))
				{
					this._Arrival_on = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Delivery_on", DbType="SmallDateTime")]
		public System.Nullable<System.DateTime> Delivery_on
		{
			get
			{
				return this._Delivery_on;
			}
			set
			{
				if ((this._Delivery_on != value))
				{
					this._Delivery_on = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Add_by", DbType="VarChar(50)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Add_date", DbType="DateTime")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Edit_by", DbType="VarChar(50)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Edit_date", DbType="DateTime")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InvId", DbType="Int NOT NULL")]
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
					this._InvId = value;
				}
			}
		}
	}
	
	public partial class sp_GetReceiptDetailResult
	{
		
		private int _RvId;
		
		private int _JobId;
		
		private string _JobNumber;
		
		private System.Nullable<System.DateTime> _JobDate;
		
		private System.Nullable<int> _InvId;
		
		private string _InvNumber;
		
		private System.Nullable<System.DateTime> _InvDate;
		
		private System.Nullable<bool> _IsInvoiced;
		
		private System.Nullable<bool> _IsCancelled;
		
		private System.Nullable<decimal> _Amount;
		
		private System.Nullable<decimal> _Discount;
		
		private System.Nullable<decimal> _Loss;
		
		private System.Nullable<decimal> _TotalAmount;
		
		private System.Nullable<decimal> _Balance;
		
		public sp_GetReceiptDetailResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RvId", DbType="Int NOT NULL")]
		public int RvId
		{
			get
			{
				return this._RvId;
			}
			set
			{
				if ((this._RvId != value))
				{
					this._RvId = value;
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
					this._InvId = value;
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
					this._InvNumber = value;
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
					this._InvDate = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsInvoiced", DbType="Bit")]
		public System.Nullable<bool> IsInvoiced
		{
			get
			{
				return this._IsInvoiced;
			}
			set
			{
				if ((this._IsInvoiced != value))
				{
					this._IsInvoiced = value;
				}
			}
		}
		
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
					this._IsCancelled = value;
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
					this._Amount = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Discount", DbType="Money")]
		public System.Nullable<decimal> Discount
		{
			get
			{
				return this._Discount;
			}
			set
			{
				if ((this._Discount != value))
				{
					this._Discount = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Loss", DbType="Money")]
		public System.Nullable<decimal> Loss
		{
			get
			{
				return this._Loss;
			}
			set
			{
				if ((this._Loss != value))
				{
					this._Loss = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TotalAmount", DbType="Money")]
		public System.Nullable<decimal> TotalAmount
		{
			get
			{
				return this._TotalAmount;
			}
			set
			{
				if ((this._TotalAmount != value))
				{
					this._TotalAmount = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Balance", DbType="Money")]
		public System.Nullable<decimal> Balance
		{
			get
			{
				return this._Balance;
			}
			set
			{
				if ((this._Balance != value))
				{
					this._Balance = value;
				}
			}
		}
	}
	
	public partial class sp_GetReceiptPrintResult
	{
		
		private int _RvId;
		
		private System.Nullable<int> _DisplayLogo;
		
		private string _RVRef;
		
		private System.Nullable<System.DateTime> _RVDate;
		
		private string _ReceivedFrom;
		
		private string _ReceivedIn;
		
		private string _RByDesc;
		
		private string _TypeName;
		
		private string _ChequeNo;
		
		private System.Nullable<System.DateTime> _ChequeDate;
		
		private string _Bank;
		
		private System.Nullable<decimal> _TotalAmount;
		
		private string _Remarks;
		
		private System.Nullable<bool> _IsCancelled;
		
		private System.Nullable<int> _JobId;
		
		private string _JobNumber;
		
		private string _InvNumber;
		
		private System.Nullable<decimal> _Amount;
		
		private System.Nullable<decimal> _Discount;
		
		private System.Nullable<decimal> _Loss;
		
		public sp_GetReceiptPrintResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RvId", DbType="Int NOT NULL")]
		public int RvId
		{
			get
			{
				return this._RvId;
			}
			set
			{
				if ((this._RvId != value))
				{
					this._RvId = value;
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RVRef", DbType="VarChar(30)")]
		public string RVRef
		{
			get
			{
				return this._RVRef;
			}
			set
			{
				if ((this._RVRef != value))
				{
					this._RVRef = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RVDate", DbType="SmallDateTime")]
		public System.Nullable<System.DateTime> RVDate
		{
			get
			{
				return this._RVDate;
			}
			set
			{
				if ((this._RVDate != value))
				{
					this._RVDate = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ReceivedFrom", DbType="VarChar(50)")]
		public string ReceivedFrom
		{
			get
			{
				return this._ReceivedFrom;
			}
			set
			{
				if ((this._ReceivedFrom != value))
				{
					this._ReceivedFrom = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ReceivedIn", DbType="VarChar(50)")]
		public string ReceivedIn
		{
			get
			{
				return this._ReceivedIn;
			}
			set
			{
				if ((this._ReceivedIn != value))
				{
					this._ReceivedIn = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RByDesc", DbType="VarChar(50)")]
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
					this._RByDesc = value;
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
					this._Bank = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TotalAmount", DbType="Money")]
		public System.Nullable<decimal> TotalAmount
		{
			get
			{
				return this._TotalAmount;
			}
			set
			{
				if ((this._TotalAmount != value))
				{
					this._TotalAmount = value;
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
					this._IsCancelled = value;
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
					this._InvNumber = value;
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
					this._Amount = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Discount", DbType="Money")]
		public System.Nullable<decimal> Discount
		{
			get
			{
				return this._Discount;
			}
			set
			{
				if ((this._Discount != value))
				{
					this._Discount = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Loss", DbType="Money")]
		public System.Nullable<decimal> Loss
		{
			get
			{
				return this._Loss;
			}
			set
			{
				if ((this._Loss != value))
				{
					this._Loss = value;
				}
			}
		}
	}
	
	public partial class sp_GetReceiptSearchDetailsResult
	{
		
		private bool _Email;
		
		private System.Nullable<bool> _Is_cancelled;
		
		private System.Nullable<System.DateTime> _Rv_date;
		
		private string _RV_ref;
		
		private System.Nullable<System.DateTime> _Job_date;
		
		private string _Job_ref;
		
		private System.Nullable<System.DateTime> _Inv_date;
		
		private string _Inv_ref;
		
		private string _Customer;
		
		private string _Invoice_to;
		
		private System.Nullable<decimal> _Amount;
		
		private System.Nullable<decimal> _Inv_amount;
		
		private string _Account;
		
		private string _Account_bank;
		
		private string _Type_name;
		
		private System.Nullable<bool> _Is_transfer;
		
		private string _Cheque_no;
		
		private System.Nullable<System.DateTime> _Cheque_date;
		
		private string _Cheque_bank;
		
		private System.Nullable<decimal> _Total_amount;
		
		private string _Add_by;
		
		private System.Nullable<System.DateTime> _Add_date;
		
		private string _Edit_by;
		
		private System.Nullable<System.DateTime> _Edit_date;
		
		private int _RvId;
		
		public sp_GetReceiptSearchDetailsResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Email", DbType="Bit NOT NULL")]
		public bool Email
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Is_cancelled", DbType="Bit")]
		public System.Nullable<bool> Is_cancelled
		{
			get
			{
				return this._Is_cancelled;
			}
			set
			{
				if ((this._Is_cancelled != value))
				{
					this._Is_cancelled = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Rv_date", DbType="SmallDateTime")]
		public System.Nullable<System.DateTime> Rv_date
		{
			get
			{
				return this._Rv_date;
			}
			set
			{
				if ((this._Rv_date != value))
				{
					this._Rv_date = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RV_ref", DbType="VarChar(30)")]
		public string RV_ref
		{
			get
			{
				return this._RV_ref;
			}
			set
			{
				if ((this._RV_ref != value))
				{
					this._RV_ref = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Job_date", DbType="SmallDateTime")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Job_ref", DbType="VarChar(60)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Inv_date", DbType="SmallDateTime")]
		public System.Nullable<System.DateTime> Inv_date
		{
			get
			{
				return this._Inv_date;
			}
			set
			{
				if ((this._Inv_date != value))
				{
					this._Inv_date = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Inv_ref", DbType="VarChar(60)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Invoice_to", DbType="VarChar(50)")]
		public string Invoice_to
		{
			get
			{
				return this._Invoice_to;
			}
			set
			{
				if ((this._Invoice_to != value))
				{
					this._Invoice_to = value;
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
					this._Amount = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Inv_amount", DbType="Money")]
		public System.Nullable<decimal> Inv_amount
		{
			get
			{
				return this._Inv_amount;
			}
			set
			{
				if ((this._Inv_amount != value))
				{
					this._Inv_amount = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Account", DbType="VarChar(50)")]
		public string Account
		{
			get
			{
				return this._Account;
			}
			set
			{
				if ((this._Account != value))
				{
					this._Account = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Account_bank", DbType="VarChar(50)")]
		public string Account_bank
		{
			get
			{
				return this._Account_bank;
			}
			set
			{
				if ((this._Account_bank != value))
				{
					this._Account_bank = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Type_name", DbType="VarChar(50)")]
		public string Type_name
		{
			get
			{
				return this._Type_name;
			}
			set
			{
				if ((this._Type_name != value))
				{
					this._Type_name = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Is_transfer", DbType="Bit")]
		public System.Nullable<bool> Is_transfer
		{
			get
			{
				return this._Is_transfer;
			}
			set
			{
				if ((this._Is_transfer != value))
				{
					this._Is_transfer = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Cheque_no", DbType="VarChar(6)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Cheque_date", DbType="SmallDateTime")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Cheque_bank", DbType="VarChar(50)")]
		public string Cheque_bank
		{
			get
			{
				return this._Cheque_bank;
			}
			set
			{
				if ((this._Cheque_bank != value))
				{
					this._Cheque_bank = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Total_amount", DbType="Money")]
		public System.Nullable<decimal> Total_amount
		{
			get
			{
				return this._Total_amount;
			}
			set
			{
				if ((this._Total_amount != value))
				{
					this._Total_amount = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Add_by", DbType="VarChar(50)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Add_date", DbType="SmallDateTime")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Edit_by", DbType="VarChar(50)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Edit_date", DbType="SmallDateTime")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RvId", DbType="Int NOT NULL")]
		public int RvId
		{
			get
			{
				return this._RvId;
			}
			set
			{
				if ((this._RvId != value))
				{
					this._RvId = value;
				}
			}
		}
	}
}
#pragma warning restore 1591
