/*
 * Maps each row of the dbo.TBL_Country table to an object that a LINQ to SQL DataContext can load,
 * track and save. Every column is backed by a private field, and the matching property's setter
 * follows one fixed order: compare, raise PropertyChanging, assign, raise PropertyChanged. The two
 * protected virtual Send methods are the only places the events are fired, so a subclass can hook
 * all notifications by overriding them. Only CountryID is marked as primary key; every string
 * column is declared VarChar(50) and may be null.
 */
namespace NorroRel
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.TBL_Country")]
	public class TBL_Country : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Shared by every instance and every setter; its property name is empty, so
		/// PropertyChanging listeners learn only that this object is about to change, not which
		/// member.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private short _CountryID;
		
		private string _CountryDesc;
		
		private string _CountryName;
		
		private string _A2;
		
		private string _A3;
		
		/// <summary>
		/// Nullable because the mapped Int column allows NULL; a row with no value loads as null
		/// rather than zero.
		/// </summary>
		private System.Nullable<int> _Num;
		
		private string _ITU;
		
		private string _FIPS;
		
		private string _IOC;
		
		private string _FIFA;
		
		private string _DS;
		
		private string _WMO;
		
		private string _GAUL;
		
		private string _MARC;
		
		private string _Dial;
		
		private string _Indepandent;
		
		/// <summary>
		/// A plain bool because the mapped column is Bit NOT NULL; a newly constructed object
		/// starts with false until a value is set or loaded.
		/// </summary>
		private bool _inactive;
				
		public TBL_Country()
		{
		}
		
		/// <summary>
		/// The only primary key column, so two instances with the same CountryID refer to the same
		/// database row as far as LINQ to SQL identity is concerned.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CountryID", DbType="SmallInt NOT NULL", IsPrimaryKey=true)]
		public short CountryID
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CountryDesc", DbType="VarChar(50)")]
		public string CountryDesc
		{
			get
			{
				return this._CountryDesc;
			}
			set
			{
				// String != compares contents, not references, so assigning an equal string from
				// another source raises no events; null versus any non-null string counts as a
				// change.
				if ((this._CountryDesc != value))
				{
					this.SendPropertyChanging();
					this._CountryDesc = value;
					this.SendPropertyChanged("CountryDesc");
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_A2", DbType="VarChar(50)")]
		public string A2
		{
			get
			{
				return this._A2;
			}
			set
			{
				if ((this._A2 != value))
				{
					this.SendPropertyChanging();
					this._A2 = value;
					this.SendPropertyChanged("A2");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_A3", DbType="VarChar(50)")]
		public string A3
		{
			get
			{
				return this._A3;
			}
			set
			{
				if ((this._A3 != value))
				{
					this.SendPropertyChanging();
					this._A3 = value;
					this.SendPropertyChanged("A3");
				}
			}
		}
		
		/// <summary>
		/// DbType Int maps to a 32-bit value, so Num accepts the full int range or null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Num", DbType="Int")]
		public System.Nullable<int> Num
		{
			get
			{
				return this._Num;
			}
			set
			{
				// The lifted != on Nullable treats null and a value as different and two nulls as
				// equal, so setting null over null raises nothing, while null to 0 does raise both
				// events.
				if ((this._Num != value))
				{
					this.SendPropertyChanging();
					this._Num = value;
					this.SendPropertyChanged("Num");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ITU", DbType="VarChar(50)")]
		public string ITU
		{
			get
			{
				return this._ITU;
			}
			set
			{
				if ((this._ITU != value))
				{
					this.SendPropertyChanging();
					this._ITU = value;
					this.SendPropertyChanged("ITU");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FIPS", DbType="VarChar(50)")]
		public string FIPS
		{
			get
			{
				return this._FIPS;
			}
			set
			{
				if ((this._FIPS != value))
				{
					this.SendPropertyChanging();
					this._FIPS = value;
					this.SendPropertyChanged("FIPS");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IOC", DbType="VarChar(50)")]
		public string IOC
		{
			get
			{
				return this._IOC;
			}
			set
			{
				if ((this._IOC != value))
				{
					this.SendPropertyChanging();
					this._IOC = value;
					this.SendPropertyChanged("IOC");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FIFA", DbType="VarChar(50)")]
		public string FIFA
		{
			get
			{
				return this._FIFA;
			}
			set
			{
				if ((this._FIFA != value))
				{
					this.SendPropertyChanging();
					this._FIFA = value;
					this.SendPropertyChanged("FIFA");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DS", DbType="VarChar(50)")]
		public string DS
		{
			get
			{
				return this._DS;
			}
			set
			{
				if ((this._DS != value))
				{
					this.SendPropertyChanging();
					this._DS = value;
					this.SendPropertyChanged("DS");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_WMO", DbType="VarChar(50)")]
		public string WMO
		{
			get
			{
				return this._WMO;
			}
			set
			{
				if ((this._WMO != value))
				{
					this.SendPropertyChanging();
					this._WMO = value;
					this.SendPropertyChanged("WMO");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GAUL", DbType="VarChar(50)")]
		public string GAUL
		{
			get
			{
				return this._GAUL;
			}
			set
			{
				if ((this._GAUL != value))
				{
					this.SendPropertyChanging();
					this._GAUL = value;
					this.SendPropertyChanged("GAUL");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MARC", DbType="VarChar(50)")]
		public string MARC
		{
			get
			{
				return this._MARC;
			}
			set
			{
				if ((this._MARC != value))
				{
					this.SendPropertyChanging();
					this._MARC = value;
					this.SendPropertyChanged("MARC");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Dial", DbType="VarChar(50)")]
		public string Dial
		{
			get
			{
				return this._Dial;
			}
			set
			{
				if ((this._Dial != value))
				{
					this.SendPropertyChanging();
					this._Dial = value;
					this.SendPropertyChanged("Dial");
				}
			}
		}
		
		/// <summary>
		/// The column and property keep the name Indepandent exactly as spelled here; queries and
		/// bindings must use this spelling.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Indepandent", DbType="VarChar(50)")]
		public string Indepandent
		{
			get
			{
				return this._Indepandent;
			}
			set
			{
				if ((this._Indepandent != value))
				{
					this.SendPropertyChanging();
					this._Indepandent = value;
					this.SendPropertyChanged("Indepandent");
				}
			}
		}
		
		/// <summary>
		/// No CanBeNull or UpdateCheck is given, so LINQ to SQL's default applies and this column
		/// takes part in the optimistic concurrency check on update, like the other non-key
		/// columns.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_inactive", DbType="Bit NOT NULL")]
		public bool inactive
		{
			get
			{
				return this._inactive;
			}
			set
			{
				if ((this._inactive != value))
				{
					this.SendPropertyChanging();
					this._inactive = value;
					this.SendPropertyChanged("inactive");
				}
			}
		}
				
		public event PropertyChangingEventHandler PropertyChanging;
				
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Called before the field is assigned, so a DataContext listening here can still capture
		/// the original value; the null check skips the call when no handler is attached.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		/// <summary>
		/// Called after the field holds the new value, so handlers reading the property see the
		/// updated state; a new args object is built each time because it carries the property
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
