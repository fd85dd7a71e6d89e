#pragma warning disable 1591

namespace NorroRel
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;


	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.TBL_JobIncomeAccounts")]
	public class TBL_JobIncomeAccount : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance with an empty property name is reused for every changing
		/// notification, so handlers are not told which property is about to change, and no
		/// arguments object is allocated per set.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private short _JobIncTypeID;
		
		private string _JobIncTypeDesc;
		
		private System.Nullable<bool> _Air;
		
		private System.Nullable<bool> _Land;
		
		private System.Nullable<bool> _Sea;
		
		private System.Nullable<bool> _Imp;
		
		private System.Nullable<bool> _Exp;
		
		private System.Nullable<double> _VATForDomestic;
		
		private System.Nullable<double> _VATForInternational;
		
		private System.Nullable<short> _JIncTypeDispOrder;

		public TBL_JobIncomeAccount()
		{
		}
				
		/// <summary>
		/// This is the primary key, and "SmallInt NOT NULL" is why it is a plain short rather than
		/// a nullable one like the other numeric columns.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_JobIncTypeID", DbType="SmallInt NOT NULL", IsPrimaryKey=true)]
		public short JobIncTypeID
		{
			get
			{
				return this._JobIncTypeID;
			}
			set
			{
				// Assigning an equal value raises no events.
				if ((this._JobIncTypeID != value))
				{
					// The changing event must fire before the field is written so listeners still
					// observe the old value.
					this.SendPropertyChanging();
					this._JobIncTypeID = value;
					this.SendPropertyChanged("JobIncTypeID");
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
				// String inequality compares contents, so assigning a different instance holding
				// the same text raises no events.
				if ((this._JobIncTypeDesc != value))
				{
					this.SendPropertyChanging();
					this._JobIncTypeDesc = value;
					this.SendPropertyChanged("JobIncTypeDesc");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Air", DbType="Bit")]
		public System.Nullable<bool> Air
		{
			get
			{
				return this._Air;
			}
			set
			{
				// The lifted nullable comparison treats null and false as different, so changing
				// null to false raises both events, while null to null raises none.
				if ((this._Air != value))
				{
					this.SendPropertyChanging();
					this._Air = value;
					this.SendPropertyChanged("Air");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Land", DbType="Bit")]
		public System.Nullable<bool> Land
		{
			get
			{
				return this._Land;
			}
			set
			{
				if ((this._Land != value))
				{
					this.SendPropertyChanging();
					this._Land = value;
					this.SendPropertyChanged("Land");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Sea", DbType="Bit")]
		public System.Nullable<bool> Sea
		{
			get
			{
				return this._Sea;
			}
			set
			{
				if ((this._Sea != value))
				{
					this.SendPropertyChanging();
					this._Sea = value;
					this.SendPropertyChanged("Sea");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Imp", DbType="Bit")]
		public System.Nullable<bool> Imp
		{
			get
			{
				return this._Imp;
			}
			set
			{
				if ((this._Imp != value))
				{
					this.SendPropertyChanging();
					this._Imp = value;
					this.SendPropertyChanged("Imp");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Exp", DbType="Bit")]
		public System.Nullable<bool> Exp
		{
			get
			{
				return this._Exp;
			}
			set
			{
				if ((this._Exp != value))
				{
					this.SendPropertyChanging();
					this._Exp = value;
					this.SendPropertyChanged("Exp");
				}
			}
		}

		/// <summary>
		/// The Float column maps to double, and the setter compares values exactly, so 0.1 + 0.2
		/// replacing 0.3 counts as a change.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VATForDomestic", DbType="Float")]
		public System.Nullable<double> VATForDomestic
		{
			get
			{
				return this._VATForDomestic;
			}
			set
			{
				if ((this._VATForDomestic != value))
				{
					this.SendPropertyChanging();
					this._VATForDomestic = value;
					this.SendPropertyChanged("VATForDomestic");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VATForInternational", DbType="Float")]
		public System.Nullable<double> VATForInternational
		{
			get
			{
				return this._VATForInternational;
			}
			set
			{
				if ((this._VATForInternational != value))
				{
					this.SendPropertyChanging();
					this._VATForInternational = value;
					this.SendPropertyChanged("VATForInternational");
				}
			}
		}

		/// <summary>
		/// The column allows NULL, so the stored value may be null as well as any short value.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_JIncTypeDispOrder", DbType="SmallInt")]
		public System.Nullable<short> JIncTypeDispOrder
		{
			get
			{
				return this._JIncTypeDispOrder;
			}
			set
			{
				if ((this._JIncTypeDispOrder != value))
				{
					this.SendPropertyChanging();
					this._JIncTypeDispOrder = value;
					this.SendPropertyChanged("JIncTypeDispOrder");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Handlers are checked for null first, so a setter with no subscribers only writes the
		/// field.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// The name passed here is a string literal in each setter, so renaming a property without
		/// updating its literal makes listeners hear the old name.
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
