/*
 * Holds one row of a job's document list as a LINQ to SQL entity. The attributes bind the class to
 * its table, and each property to a column through its private storage field. Each setter stores a
 * changed value between a PropertyChanging and a PropertyChanged notification, so a change tracker
 * or a bound view can react.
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
	/// Maps dbo.TBL_JobDocDetail: the document numbers of a job. Rows are written by
	/// sp_TBL_JobDocDetail_Save and deleted by SaveJob; no member is a key, so the class is read only.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.TBL_JobDocDetail")]
	public class TBL_JobDocDetail : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One instance with no property name is shared by every change on every object of this
		/// class, so a PropertyChanging handler cannot tell which property is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private System.Nullable<int> _JobId;
		
		private string _Number;
		
		private string _HAWB;
		
		public TBL_JobDocDetail()
		{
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
				// Lifted nullable comparison: null against null counts as equal and raises
				// nothing, while null to 5 or 5 to null counts as a change.
				if ((this._JobId != value))
				{
					this.SendPropertyChanging();
					this._JobId = value;
					this.SendPropertyChanged("JobId");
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
					this.SendPropertyChanging();
					this._Number = value;
					this.SendPropertyChanged("Number");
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
					this.SendPropertyChanging();
					this._HAWB = value;
					this.SendPropertyChanged("HAWB");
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
