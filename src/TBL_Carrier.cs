/*
 * Maps each row of the dbo.TBL_Carrier table to an object that a LINQ to SQL DataContext can load,
 * track and save. Each setter first compares the new value with the stored field. Only on a real
 * change does it raise PropertyChanging, write the field, and then raise PropertyChanged with the
 * property name, so any tracker hears of the change before the old value is overwritten.
 */
namespace NorroRel
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.TBL_Carrier")]
	public class TBL_Carrier : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// A single static instance with an empty property name is reused for every
		/// PropertyChanging event, so no allocation happens per change; listeners cannot tell from
		/// it which property is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private short _CarrierID;
		
		private string _CarrierDesc;
		
		private bool _inactive;
				
		public TBL_Carrier()
		{
		}
		
		/// <summary>
		/// CarrierID is the sole primary key, so LINQ to SQL identifies this row by it when it
		/// issues updates and deletes.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CarrierID", DbType="SmallInt NOT NULL", IsPrimaryKey=true)]
		public short CarrierID
		{
			get
			{
				return this._CarrierID;
			}
			set
			{
				// Assigning the value already held raises no events, so writing the same ID twice
				// does not mark the entity as changed.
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
