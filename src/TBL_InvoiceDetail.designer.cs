namespace NorroRel {
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.TBL_InvoiceDetail")]
	public partial class TBL_InvoiceDetail
	{
		
		private string _InvID_OLD;
		
		private short _JobIncTypeID;
		
		private string _InvNarration;
		
		private System.Nullable<decimal> _InvMarkup;
		
		private System.Nullable<decimal> _InvAmount;
		
		private System.Nullable<int> _InvID;
		
		private System.Nullable<double> _VAT_;
		
		private System.Nullable<double> _VATAmount;
		
		private System.Nullable<double> _InvAmtIncVAT;
		
		private int _InvDetailId;
		
    #region Extensibility Method Definitions
    partial void OnCreated();
    partial void OnInvID_OLDChanging(string value);
    partial void OnInvID_OLDChanged();
    partial void OnJobIncTypeIDChanging(short value);
    partial void OnJobIncTypeIDChanged();
    partial void OnInvNarrationChanging(string value);
    partial void OnInvNarrationChanged();
    partial void OnInvMarkupChanging(System.Nullable<decimal> value);
    partial void OnInvMarkupChanged();
    partial void OnInvAmountChanging(System.Nullable<decimal> value);
    partial void OnInvAmountChanged();
    partial void OnInvIDChanging(System.Nullable<int> value);
    partial void OnInvIDChanged();
    partial void OnVAT_Changing(System.Nullable<double> value);
    partial void OnVAT_Changed();
    partial void OnVATAmountChanging(System.Nullable<double> value);
    partial void OnVATAmountChanged();
    partial void OnInvAmtIncVATChanging(System.Nullable<double> value);
    partial void OnInvAmtIncVATChanged();
    partial void OnInvDetailIdChanging(int value);
    partial void OnInvDetailIdChanged();
    #endregion
		
		public TBL_InvoiceDetail()
		{
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InvID_OLD", DbType="VarChar(15)")]
		public string InvID_OLD
		{
			get
			{
				return this._InvID_OLD;
			}
			set
			{
				if ((this._InvID_OLD != value))
				{
					this.OnInvID_OLDChanging(value);
					this._InvID_OLD = value;
					this.OnInvID_OLDChanged();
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
					this.OnJobIncTypeIDChanging(value);
					this._JobIncTypeID = value;
					this.OnJobIncTypeIDChanged();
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
					this.OnInvNarrationChanging(value);
					this._InvNarration = value;
					this.OnInvNarrationChanged();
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
					this.OnInvMarkupChanging(value);
					this._InvMarkup = value;
					this.OnInvMarkupChanged();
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
					this.OnInvAmountChanging(value);
					this._InvAmount = value;
					this.OnInvAmountChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InvID", DbType="Int")]
		public System.Nullable<int> InvID
		{
			get
			{
				return this._InvID;
			}
			set
			{
				if ((this._InvID != value))
				{
					this.OnInvIDChanging(value);
					this._InvID = value;
					this.OnInvIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[VAT%]", Storage="_VAT_", DbType="Float")]
		public System.Nullable<double> VAT_
		{
			get
			{
				return this._VAT_;
			}
			set
			{
				if ((this._VAT_ != value))
				{
					this.OnVAT_Changing(value);
					this._VAT_ = value;
					this.OnVAT_Changed();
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
					this.OnVATAmountChanging(value);
					this._VATAmount = value;
					this.OnVATAmountChanged();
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
					this.OnInvAmtIncVATChanging(value);
					this._InvAmtIncVAT = value;
					this.OnInvAmtIncVATChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InvDetailId", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int InvDetailId
		{
			get
			{
				return this._InvDetailId;
			}
			set
			{
				if ((this._InvDetailId != value))
				{
					this.OnInvDetailIdChanging(value);
					this._InvDetailId = value;
					this.OnInvDetailIdChanged();
				}
			}
		}
	}
}
#pragma warning restore 1591
