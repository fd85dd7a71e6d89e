/*
 * Maps each row of the dbo.TBL_AuditTrail table to an object for LINQ to SQL, with one property
 * per column and the column's storage type given in its attribute. Every setter follows the same
 * sequence: it compares the new value with the backing field, raises PropertyChanging, assigns the
 * field, then raises PropertyChanged with the property's name. Through these events a DataContext
 * that tracks the object learns which entities were modified. ID is produced by the database
 * rather than by the caller.
 */
namespace NorroRel {
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;
    
    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.TBL_AuditTrail")]
	public class TBL_AuditTrail : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// A single instance with an empty property name is shared by every PropertyChanging raise,
		/// so setting a property does not allocate event arguments; the empty name does not say
		/// which property is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// The Storage names in the column attributes point LINQ to SQL at these fields, so values
		/// loaded from the database are written straight into them without passing through the
		/// setters or raising events.
		/// </summary>
		private long _ID;
		
		private string _ScreenName;
		
		private string _JobNo;
		
		private string _PrimaryKey;
		
		private string _SubKey1;
		
		private string _SubKey2;
		
		private string _SubLabel;
		
		private string _Action;
		
		private System.DateTime _ActionDate;
		
		private string _FieldName;
		
		private string _ChangeFrom;
		
		private string _ChangeTo;
		
		private string _ChangeBy;
		
    
		public TBL_AuditTrail()
		{
		}
		
		/// <summary>
		/// Because the column is an identity marked IsDbGenerated, SQL Server assigns the value,
		/// and AutoSync.OnInsert copies it back into _ID once SubmitChanges has inserted the row.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", AutoSync=AutoSync.OnInsert, DbType="BigInt NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public long ID
		{
			get
			{
				return this._ID;
			}
			set
			{
				// Assigning the value already held returns without raising any event. For strings,
				// != compares content, so setting "Edit" twice raises events only once.
				if ((this._ID != value))
				{
					// PropertyChanging is raised before the field is overwritten, so a listener
					// can still read the old value at that point.
					this.SendPropertyChanging();
					this._ID = value;
					this.SendPropertyChanged("ID");
				}
			}
		}
		
		/// <summary>
		/// The class checks neither null nor length; the NOT NULL and 100-character limits are
		/// enforced only by the database column when the row is written.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ScreenName", DbType="NVarChar(100) NOT NULL", CanBeNull=false)]
		public string ScreenName
		{
			get
			{
				return this._ScreenName;
			}
			set
			{
				if ((this._ScreenName != value))
				{
					this.SendPropertyChanging();
					this._ScreenName = value;
					this.SendPropertyChanged("ScreenName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_JobNo", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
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
					this.SendPropertyChanging();
					this._JobNo = value;
					this.SendPropertyChanged("JobNo");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PrimaryKey", DbType="NVarChar(100) NOT NULL", CanBeNull=false)]
		public string PrimaryKey
		{
			get
			{
				return this._PrimaryKey;
			}
			set
			{
				if ((this._PrimaryKey != value))
				{
					this.SendPropertyChanging();
					this._PrimaryKey = value;
					this.SendPropertyChanged("PrimaryKey");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SubKey1", DbType="NVarChar(100) NOT NULL", CanBeNull=false)]
		public string SubKey1
		{
			get
			{
				return this._SubKey1;
			}
			set
			{
				if ((this._SubKey1 != value))
				{
					this.SendPropertyChanging();
					this._SubKey1 = value;
					this.SendPropertyChanged("SubKey1");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SubKey2", DbType="NVarChar(100) NOT NULL", CanBeNull=false)]
		public string SubKey2
		{
			get
			{
				return this._SubKey2;
			}
			set
			{
				if ((this._SubKey2 != value))
				{
					this.SendPropertyChanging();
					this._SubKey2 = value;
					this.SendPropertyChanged("SubKey2");
				}
			}
		}
		
		/// <summary>
		/// SubLabel is the only column without NOT NULL, so null is a valid stored value here.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SubLabel", DbType="NVarChar(100)")]
		public string SubLabel
		{
			get
			{
				return this._SubLabel;
			}
			set
			{
				if ((this._SubLabel != value))
				{
					this.SendPropertyChanging();
					this._SubLabel = value;
					this.SendPropertyChanged("SubLabel");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Action", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string Action
		{
			get
			{
				return this._Action;
			}
			set
			{
				if ((this._Action != value))
				{
					this.SendPropertyChanging();
					this._Action = value;
					this.SendPropertyChanged("Action");
				}
			}
		}
		
		/// <summary>
		/// DateTime is a value type, so an ActionDate that was never set holds DateTime.MinValue,
		/// which lies outside the range the SQL datetime type accepts.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ActionDate", DbType="DateTime NOT NULL")]
		public System.DateTime ActionDate
		{
			get
			{
				return this._ActionDate;
			}
			set
			{
				if ((this._ActionDate != value))
				{
					this.SendPropertyChanging();
					this._ActionDate = value;
					this.SendPropertyChanged("ActionDate");
				}
			}
		}
		
		/// <summary>
		/// NVarChar(MAX) puts no practical length limit on FieldName, ChangeFrom and ChangeTo.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FieldName", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
		public string FieldName
		{
			get
			{
				return this._FieldName;
			}
			set
			{
				if ((this._FieldName != value))
				{
					this.SendPropertyChanging();
					this._FieldName = value;
					this.SendPropertyChanged("FieldName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ChangeFrom", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
		public string ChangeFrom
		{
			get
			{
				return this._ChangeFrom;
			}
			set
			{
				if ((this._ChangeFrom != value))
				{
					this.SendPropertyChanging();
					this._ChangeFrom = value;
					this.SendPropertyChanged("ChangeFrom");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ChangeTo", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
		public string ChangeTo
		{
			get
			{
				return this._ChangeTo;
			}
			set
			{
				if ((this._ChangeTo != value))
				{
					this.SendPropertyChanging();
					this._ChangeTo = value;
					this.SendPropertyChanged("ChangeTo");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ChangeBy", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string ChangeBy
		{
			get
			{
				return this._ChangeBy;
			}
			set
			{
				if ((this._ChangeBy != value))
				{
					this.SendPropertyChanging();
					this._ChangeBy = value;
					this.SendPropertyChanged("ChangeBy");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// The null check skips the raise when nothing is subscribed. Because the method is
		/// virtual, a subclass can change how every setter reports changes.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Unlike the changing event, each raise allocates new arguments that carry the property's
		/// name.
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
#pragma warning restore 1591
