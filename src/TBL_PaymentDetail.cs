/*
 * Maps rows of dbo.TBL_PaymentDetail as plain objects whose setters store a value only when it
 * differs and raise no change events. No column is marked IsPrimaryKey, so LINQ to SQL can query
 * these rows but refuses to insert, update or delete them through a Table<TBL_PaymentDetail>.
 */
namespace NorroRel
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.TBL_PaymentDetail")]
	public class TBL_PaymentDetail
	{
		
		private string _PVID_OLD;
		
		private string _JobID_OLD;
		
		private System.Nullable<short> _JobIncTypeID;
		
		private System.Nullable<decimal> _Amount;
		
		private System.Nullable<bool> _IsCancelled;
		
		private System.Nullable<int> _PvId;
		
		private System.Nullable<int> _JobId;
		
		private System.Nullable<decimal> _ExpAmount;

		#region Constructor
		public TBL_PaymentDetail()
		{
		}
		#endregion

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PVID_OLD", DbType="VarChar(15)")]
		public string PVID_OLD
		{
			get
			{
				return this._PVID_OLD;
			}
			set
			{
				// The inequality check only skips a redundant assignment. Nothing is notified
				// either way, so a UI bound to this object does not refresh.
				if ((this._PVID_OLD != value))
				{
					this._PVID_OLD = value;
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
					this._JobID_OLD = value;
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
		
		/// <summary>
		/// Amount and ExpAmount are separate Money columns with four decimal places, and neither
		/// setter reads or adjusts the other.
		/// </summary>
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
		
		/// <summary>
		/// A nullable int with no AssociationAttribute, so nothing loads related rows
		/// automatically, and any join on PvId must be written in the query.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PvId", DbType="Int")]
		public System.Nullable<int> PvId
		{
			get
			{
				return this._PvId;
			}
			set
			{
				if ((this._PvId != value))
				{
					this._PvId = value;
				}
			}
		}
		
		/// <summary>
		/// JobId and the text column JobID_OLD are independent, and setting one leaves the other
		/// unchanged.
		/// </summary>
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
}
