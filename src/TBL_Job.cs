/*
 * Maps one job row so LINQ to SQL can load, insert and update it. Each setter compares, raises
 * PropertyChanging, assigns the backing field and raises PropertyChanged, and each
 * ColumnAttribute's Storage lets LINQ to SQL fill the fields directly on load. No column sets
 * UpdateCheck or IsVersion, so an update checks the original value of every mapped column in its
 * WHERE clause and throws a change conflict if another writer changed the row since it was read.
 * Many lookups are stored twice, as a SmallInt ID and a text description, and nothing here keeps
 * the two in step.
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
	/// Maps dbo.TBL_Job. Column types follow TBL_Job_History, which the database fills from this
	/// table through a trigger. JobId is assigned by the caller (GetJobId), not by the database.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.TBL_Job")]
	public class TBL_Job : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Every PropertyChanging raise reuses this instance. The empty name signals only that this
		/// job is about to change, which is enough for a change tracker to copy its original
		/// values.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _JobId;
		
		private string _JobNumber;
		
		private string _JobRef;
		
		private System.Nullable<System.DateTime> _JobDate;
		
		private System.Nullable<short> _JobTypeID;
		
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
		
		private string _JobShipDetail;
		
		private string _JobRemarks;
		
		private string _ImpDocNo;
		
		private System.Nullable<System.DateTime> _ArrivalDate;
		
		private System.Nullable<short> _CarrierID;
		
		private string _CarrierDesc;
		
		private System.Nullable<System.DateTime> _DeliveryDate;
		
		private string _TransporterName;
		
		private string _JobLocation;
		
		private System.Nullable<bool> _Invoiced;
		
		private System.Nullable<bool> _HasInactiveInvoice;
		
		private System.Nullable<bool> _ProformaInvoiced;
		
		private System.Nullable<bool> _InActive;
		
		private System.Nullable<System.DateTime> _EditDt;
		
		private System.Nullable<short> _JEditByID;
		
		private string _EditBy;
		
		private System.Nullable<System.DateTime> _AddDt;
		
		private string _AddBy;
		
		public TBL_Job()
		{
		}
		
		/// <summary>
		/// IsPrimaryKey without IsDbGenerated: the value set here is inserted as it stands and also
		/// identifies the row in every update's WHERE clause. A new instance starts at 0, so two
		/// inserts that both leave it unset collide on the key.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_JobId", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int JobId
		{
			get
			{
				return this._JobId;
			}
			set
			{
				// A plain int comparison, so setting JobId to the value it already has raises
				// nothing and leaves the entity unmodified in the tracker.
				if ((this._JobId != value))
				{
					// Raised before the field changes so a tracking DataContext can snapshot the
					// row's original values. Without it, the change would go unnoticed and
					// SubmitChanges would not write it.
					this.SendPropertyChanging();
					this._JobId = value;
					// Listeners match on this exact text, so it has to change together with the
					// property name.
					this.SendPropertyChanged("JobId");
				}
			}
		}
		
		/// <summary>
		/// Up to sixty characters of text. This class neither generates nor formats the number, so
		/// whatever the caller builds is stored as given, within the column width.
		/// </summary>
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
					this.SendPropertyChanging();
					this._JobNumber = value;
					this.SendPropertyChanged("JobNumber");
				}
			}
		}
		
		/// <summary>
		/// JobRef is limited to ten characters, far narrower than JobNumber, and the setter neither
		/// trims nor checks it.
		/// </summary>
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
					this.SendPropertyChanging();
					this._JobRef = value;
					this.SendPropertyChanged("JobRef");
				}
			}
		}
		
		/// <summary>
		/// SmallDateTime keeps whole minutes, so a JobDate set to 09:00:45 reads back as 09:01
		/// after a save and reload.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_JobDate", DbType="SmallDateTime")]
		public System.Nullable<System.DateTime> JobDate
		{
			get
			{
				return this._JobDate;
			}
			set
			{
				// The comparison is lifted: assigning null when the field is already null, or the
				// same date and time again, raises no events.
				if ((this._JobDate != value))
				{
					this.SendPropertyChanging();
					this._JobDate = value;
					this.SendPropertyChanged("JobDate");
				}
			}
		}
		
		/// <summary>
		/// SmallInt maps to short, so IDs above 32767 cannot be held here, although GenInfoId below
		/// is a full Int.
		/// </summary>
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
					this.SendPropertyChanging();
					this._JobTypeID = value;
					this.SendPropertyChanged("JobTypeID");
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
					this.SendPropertyChanging();
					this._GenInfoId = value;
					this.SendPropertyChanged("GenInfoId");
				}
			}
		}
		
		/// <summary>
		/// InvoiceTo is an Int like GenInfoId; the two are independent nullable columns, and
		/// setting one leaves the other unchanged.
		/// </summary>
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
					this.SendPropertyChanging();
					this._InvoiceTo = value;
					this.SendPropertyChanged("InvoiceTo");
				}
			}
		}
		
		/// <summary>
		/// CargoTypeID and CargoTypeDesc form an ID-and-text pair. Setting one raises events for
		/// that property only and leaves the other as it was.
		/// </summary>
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
					this.SendPropertyChanging();
					this._CargoTypeID = value;
					this.SendPropertyChanged("CargoTypeID");
				}
			}
		}
		
		/// <summary>
		/// This description is VarChar(15), narrower than the 50 used by the other description
		/// columns in this class.
		/// </summary>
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
					this.SendPropertyChanging();
					this._CargoTypeDesc = value;
					this.SendPropertyChanged("CargoTypeDesc");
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
					this.SendPropertyChanging();
					this._StorageLocID = value;
					this.SendPropertyChanged("StorageLocID");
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
					this.SendPropertyChanging();
					this._StorageLocDesc = value;
					this.SendPropertyChanged("StorageLocDesc");
				}
			}
		}
		
		/// <summary>
		/// BOL is capped at 25 characters. Like every text column here it is nullable, so an unset
		/// value inserts NULL, not an empty string.
		/// </summary>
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
					this.SendPropertyChanging();
					this._BOL = value;
					this.SendPropertyChanged("BOL");
				}
			}
		}
		
		/// <summary>
		/// JobPKG, JobWT and JobVol are VarChar, not numeric: "12" and "12.0" are different strings
		/// to the setter's comparison and to SQL ordering, and any arithmetic needs parsing first.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_JobPKG", DbType="VarChar(100)")]
		public string JobPKG
		{
			get
			{
				return this._JobPKG;
			}
			set
			{
				// String inequality compares characters ordinally and case-sensitively, so
				// changing "abc" to "ABC" raises events and marks the row as changed.
				if ((this._JobPKG != value))
				{
					this.SendPropertyChanging();
					this._JobPKG = value;
					this.SendPropertyChanged("JobPKG");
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
					this.SendPropertyChanging();
					this._JobWT = value;
					this.SendPropertyChanged("JobWT");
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
					this.SendPropertyChanging();
					this._JobVol = value;
					this.SendPropertyChanged("JobVol");
				}
			}
		}
		
		/// <summary>
		/// ImExID, ImExTypeID and ImExTypeModeID each pair with a description column. The three
		/// levels are separate columns, and nothing here checks that they agree.
		/// </summary>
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
					this.SendPropertyChanging();
					this._ImExID = value;
					this.SendPropertyChanged("ImExID");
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
					this.SendPropertyChanging();
					this._ImExDesc = value;
					this.SendPropertyChanged("ImExDesc");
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
					this.SendPropertyChanging();
					this._ImExTypeID = value;
					this.SendPropertyChanged("ImExTypeID");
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
					this.SendPropertyChanging();
					this._ImExTypeDesc = value;
					this.SendPropertyChanged("ImExTypeDesc");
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
					this.SendPropertyChanging();
					this._ImExTypeModeID = value;
					this.SendPropertyChanged("ImExTypeModeID");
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
					this.SendPropertyChanging();
					this._ImExTypeModeDesc = value;
					this.SendPropertyChanged("ImExTypeModeDesc");
				}
			}
		}
		
		/// <summary>
		/// CountryID pairs with CountryName, and CountryDestID with CountryNameDestination; each
		/// pair is filled independently.
		/// </summary>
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
					this.SendPropertyChanging();
					this._CountryID = value;
					this.SendPropertyChanged("CountryID");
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
					this.SendPropertyChanging();
					this._CountryName = value;
					this.SendPropertyChanged("CountryName");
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
					this.SendPropertyChanging();
					this._CountryDestID = value;
					this.SendPropertyChanged("CountryDestID");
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
					this.SendPropertyChanging();
					this._CountryNameDestination = value;
					this.SendPropertyChanged("CountryNameDestination");
				}
			}
		}
		
		/// <summary>
		/// VarChar(255) is the widest text in this class, shared with JobRemarks.
		/// </summary>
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
					this.SendPropertyChanging();
					this._JobShipDetail = value;
					this.SendPropertyChanged("JobShipDetail");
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
					this.SendPropertyChanging();
					this._JobRemarks = value;
					this.SendPropertyChanged("JobRemarks");
				}
			}
		}
		
		/// <summary>
		/// ImpDocNo allows 100 characters, the same as JobPKG.
		/// </summary>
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
					this.SendPropertyChanging();
					this._ImpDocNo = value;
					this.SendPropertyChanged("ImpDocNo");
				}
			}
		}
		
		/// <summary>
		/// ArrivalDate and DeliveryDate are separate SmallDateTime values, and nothing here
		/// requires delivery to come after arrival.
		/// </summary>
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
					this.SendPropertyChanging();
					this._ArrivalDate = value;
					this.SendPropertyChanged("ArrivalDate");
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
					this.SendPropertyChanging();
					this._CarrierID = value;
					this.SendPropertyChanged("CarrierID");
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
					this.SendPropertyChanging();
					this._CarrierDesc = value;
					this.SendPropertyChanged("CarrierDesc");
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
					this.SendPropertyChanging();
					this._DeliveryDate = value;
					this.SendPropertyChanged("DeliveryDate");
				}
			}
		}
		
		/// <summary>
		/// TransporterName is free text with no ID column, so the same transporter typed two ways
		/// is stored as two different values.
		/// </summary>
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
					this.SendPropertyChanging();
					this._TransporterName = value;
					this.SendPropertyChanged("TransporterName");
				}
			}
		}
		
		/// <summary>
		/// JobLocation is 20 characters of text with no ID column beside it, unlike the
		/// StorageLocID and StorageLocDesc pair.
		/// </summary>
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
					this.SendPropertyChanging();
					this._JobLocation = value;
					this.SendPropertyChanged("JobLocation");
				}
			}
		}
		
		/// <summary>
		/// Invoiced, HasInactiveInvoice, ProformaInvoiced and InActive are nullable bits. A query
		/// testing == false leaves out rows where the value is null, so null and false are not
		/// interchangeable.
		/// </summary>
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
					this.SendPropertyChanging();
					this._Invoiced = value;
					this.SendPropertyChanged("Invoiced");
				}
			}
		}
		
		/// <summary>
		/// HasInactiveInvoice is stored on the job itself; this class does not derive it from any
		/// invoice rows.
		/// </summary>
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
					this.SendPropertyChanging();
					this._HasInactiveInvoice = value;
					this.SendPropertyChanged("HasInactiveInvoice");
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
					this.SendPropertyChanging();
					this._ProformaInvoiced = value;
					this.SendPropertyChanged("ProformaInvoiced");
				}
			}
		}
		
		/// <summary>
		/// InActive is only a column value; rows marked this way are still loaded by any query that
		/// does not filter on it.
		/// </summary>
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
					this.SendPropertyChanging();
					this._InActive = value;
					this.SendPropertyChanged("InActive");
				}
			}
		}
		
		/// <summary>
		/// EditDt and AddDt are SmallDateTime here, so edit and add times keep whole minutes only.
		/// </summary>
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
		
		/// <summary>
		/// JEditByID is a SmallInt while EditBy is text, and setting one does not fill the other.
		/// </summary>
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
					this.SendPropertyChanging();
					this._JEditByID = value;
					this.SendPropertyChanged("JEditByID");
				}
			}
		}
		
		/// <summary>
		/// EditBy holds up to 50 characters of text and, like AddBy, this class does not fill it in
		/// when the row is updated.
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
		
		/// <summary>
		/// A job inserted without AddDt set stores NULL. LINQ to SQL sends every non-generated
		/// column in the INSERT, so a column default would not apply.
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
		
		/// <summary>
		/// AddBy is free text of up to 50 characters, and nothing here fills it on insert.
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
		
		/// <summary>
		/// A tracking DataContext subscribes to this event. With no subscriber, the setters still
		/// assign values but raise nothing.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Overridable, but an override that does not raise the event keeps the tracker from
		/// noticing edits on this job.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Each call creates new args carrying the changed property's name, so listeners can react
		/// to a single column.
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
