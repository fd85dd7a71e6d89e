/*
 * Maps the dbo.TBL_SEC_Group table as a LINQ to SQL entity: each column attribute binds a property
 * to the private field named in Storage, and every setter reports edits through the two
 * change-notification interfaces. A setter does nothing when the new value equals the stored one;
 * otherwise it raises PropertyChanging, writes the field, then raises PropertyChanged with the
 * property name. A listener on PropertyChanging can therefore capture the old value before it is
 * overwritten, and a listener on PropertyChanged sees the new one.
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
	/// Because each column names a Storage field, LINQ to SQL fills these fields directly when
	/// loading rows, so materializing an entity raises no change events.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.TBL_SEC_Group")]
	public class TBL_SEC_Group : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// A single shared instance with an empty property name serves every PropertyChanging
		/// notification, so handlers of that event cannot tell which property is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private short _GID;
		
		private string _GName;
		
		/// <summary>
		/// Nullable bool fields back the Bit columns that allow NULL, so null stays distinct from
		/// false.
		/// </summary>
		private System.Nullable<bool> _GIsActive;
		
		private System.Nullable<bool> _GAdmin;
		
		private System.Nullable<bool> _GWillExpire;
		
		private System.Nullable<System.DateTime> _GDateFrom;
		
		private System.Nullable<System.DateTime> _GDateTo;
		
		private string _GRemarks;
		
		private System.Nullable<short> _GAddByID;
		
		private System.Nullable<System.DateTime> _GAddDate;
		
		private System.Nullable<short> _GEditByID;
		
		private System.Nullable<System.DateTime> _GEditDate;
		
		private System.Nullable<bool> _ShowInCombo;

		public TBL_SEC_Group()
		{
		}
		
		/// <summary>
		/// GID is the only member marked IsPrimaryKey, so entity identity rests on this SmallInt
		/// value.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GID", DbType="SmallInt NOT NULL", IsPrimaryKey=true)]
		public short GID
		{
			get
			{
				return this._GID;
			}
			set
			{
				// An unchanged value raises no events, so assigning the current GID again is a
				// no-op.
				if ((this._GID != value))
				{
					// PropertyChanging must fire before the field is written so listeners still
					// observe the old value.
					this.SendPropertyChanging();
					this._GID = value;
					this.SendPropertyChanged("GID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GName", DbType="VarChar(50)")]
		public string GName
		{
			get
			{
				return this._GName;
			}
			set
			{
				// String inequality compares contents, so null and an empty string count as
				// different and switching between them raises both events.
				if ((this._GName != value))
				{
					this.SendPropertyChanging();
					this._GName = value;
					this.SendPropertyChanged("GName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GIsActive", DbType="Bit")]
		public System.Nullable<bool> GIsActive
		{
			get
			{
				return this._GIsActive;
			}
			set
			{
				// Lifted nullable comparison: null against null is equal and raises nothing, while
				// null against false counts as a change.
				if ((this._GIsActive != value))
				{
					this.SendPropertyChanging();
					this._GIsActive = value;
					this.SendPropertyChanged("GIsActive");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GAdmin", DbType="Bit")]
		public System.Nullable<bool> GAdmin
		{
			get
			{
				return this._GAdmin;
			}
			set
			{
				if ((this._GAdmin != value))
				{
					this.SendPropertyChanging();
					this._GAdmin = value;
					this.SendPropertyChanged("GAdmin");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GWillExpire", DbType="Bit")]
		public System.Nullable<bool> GWillExpire
		{
			get
			{
				return this._GWillExpire;
			}
			set
			{
				if ((this._GWillExpire != value))
				{
					this.SendPropertyChanging();
					this._GWillExpire = value;
					this.SendPropertyChanged("GWillExpire");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GDateFrom", DbType="DateTime")]
		public System.Nullable<System.DateTime> GDateFrom
		{
			get
			{
				return this._GDateFrom;
			}
			set
			{
				// Two nullable DateTime values are equal only when both are null or both hold the
				// same ticks.
				if ((this._GDateFrom != value))
				{
					this.SendPropertyChanging();
					this._GDateFrom = value;
					this.SendPropertyChanged("GDateFrom");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GDateTo", DbType="DateTime")]
		public System.Nullable<System.DateTime> GDateTo
		{
			get
			{
				return this._GDateTo;
			}
			set
			{
				if ((this._GDateTo != value))
				{
					this.SendPropertyChanging();
					this._GDateTo = value;
					this.SendPropertyChanged("GDateTo");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GRemarks", DbType="VarChar(255)")]
		public string GRemarks
		{
			get
			{
				return this._GRemarks;
			}
			set
			{
				if ((this._GRemarks != value))
				{
					this.SendPropertyChanging();
					this._GRemarks = value;
					this.SendPropertyChanged("GRemarks");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GAddByID", DbType="SmallInt")]
		public System.Nullable<short> GAddByID
		{
			get
			{
				return this._GAddByID;
			}
			set
			{
				if ((this._GAddByID != value))
				{
					this.SendPropertyChanging();
					this._GAddByID = value;
					this.SendPropertyChanged("GAddByID");
				}
			}
		}
		
		/// <summary>
		/// SmallDateTime stores values only to the minute in SQL Server, so seconds held here do
		/// not survive a database round trip.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GAddDate", DbType="SmallDateTime")]
		public System.Nullable<System.DateTime> GAddDate
		{
			get
			{
				return this._GAddDate;
			}
			set
			{
				if ((this._GAddDate != value))
				{
					this.SendPropertyChanging();
					this._GAddDate = value;
					this.SendPropertyChanged("GAddDate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GEditByID", DbType="SmallInt")]
		public System.Nullable<short> GEditByID
		{
			get
			{
				return this._GEditByID;
			}
			set
			{
				if ((this._GEditByID != value))
				{
					this.SendPropertyChanging();
					this._GEditByID = value;
					this.SendPropertyChanged("GEditByID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GEditDate", DbType="SmallDateTime")]
		public System.Nullable<System.DateTime> GEditDate
		{
			get
			{
				return this._GEditDate;
			}
			set
			{
				if ((this._GEditDate != value))
				{
					this.SendPropertyChanging();
					this._GEditDate = value;
					this.SendPropertyChanged("GEditDate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ShowInCombo", DbType="Bit")]
		public System.Nullable<bool> ShowInCombo
		{
			get
			{
				return this._ShowInCombo;
			}
			set
			{
				if ((this._ShowInCombo != value))
				{
					this.SendPropertyChanging();
					this._ShowInCombo = value;
					this.SendPropertyChanged("ShowInCombo");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Virtual, so a subclass can change how the pre-change notice is sent; with no subscribers
		/// it does nothing.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				// Passes the shared empty-name args rather than a new instance on each call.
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Called by every setter after the field write, with the property name as a literal string
		/// matching the property.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				// A new args object is created per call so each notification carries its own
				// property name.
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}

#pragma warning restore 1591
