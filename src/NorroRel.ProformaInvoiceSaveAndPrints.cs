using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
namespace NorroRel
{
public partial class NorroRel : IPCFS
{
	/// <summary>
	/// Inserts the proforma invoice when no row has inv.InvId, otherwise updates it, then copies
	/// job fields and writes the detail lines. Each SubmitChanges commits on its own, so a failure
	/// part way leaves the earlier steps saved.
	/// </summary>
	public bool SaveProformaInvoice(TBL_ProformaInvoice inv, TBL_Job job, List<TBL_ProformaInvoiceDetail> idetails)
	{
		checked
		{
			TBL_ProformaInvoice tBL_ProformaInvoice;
			try
			{
				tBL_ProformaInvoice = db.TBL_ProformaInvoices.Where((TBL_ProformaInvoice m) => m.InvId.Equals(inv.InvId)).FirstOrDefault();
				if (tBL_ProformaInvoice == null)
				{
					db.TBL_ProformaInvoices.InsertOnSubmit(inv);
					db.SubmitChanges();
					TBL_Job tBL_Job = db.TBL_Jobs.Where((TBL_Job m) => m.JobId.Equals(job.JobId)).FirstOrDefault();
					tBL_Job.CarrierID = job.CarrierID;
					tBL_Job.CarrierDesc = job.CarrierDesc;
					tBL_Job.ArrivalDate = job.ArrivalDate;
					tBL_Job.DeliveryDate = job.DeliveryDate;
					tBL_Job.TransporterName = job.TransporterName;
					tBL_Job.HasInactiveInvoice = job.HasInactiveInvoice;
					// ProformaInvoiced is copied only when the invoice is first inserted; the
					// update path leaves it as stored.
					tBL_Job.ProformaInvoiced = job.ProformaInvoiced;
					tBL_Job.InvoiceTo = job.InvoiceTo;
					db.SubmitChanges();
				}
				else
				{
					tBL_ProformaInvoice.InvDate = inv.InvDate;
					tBL_ProformaInvoice.InvTypeID = inv.InvTypeID;
					tBL_ProformaInvoice.InvTypeDesc = inv.InvTypeDesc;
					tBL_ProformaInvoice.TypeNo = inv.TypeNo;
					tBL_ProformaInvoice.IsActive = inv.IsActive;
					tBL_ProformaInvoice.Remarks = inv.Remarks;
					tBL_ProformaInvoice.InvMarkup = inv.InvMarkup;
					tBL_ProformaInvoice.EditDT = inv.EditDT;
					tBL_ProformaInvoice.InvEditByID = inv.InvEditByID;
					tBL_ProformaInvoice.EditBy = inv.EditBy;
					tBL_ProformaInvoice.IsTemporary = inv.IsTemporary;
					tBL_ProformaInvoice.ShipmentID = inv.ShipmentID;
					tBL_ProformaInvoice.IsInvoiceCreated = inv.IsInvoiceCreated;
					db.SubmitChanges();
					TBL_Job tBL_Job2 = db.TBL_Jobs.Where((TBL_Job m) => m.JobId.Equals(job.JobId)).FirstOrDefault();
					tBL_Job2.InvoiceTo = job.InvoiceTo;
					tBL_Job2.CarrierID = job.CarrierID;
					tBL_Job2.CarrierDesc = job.CarrierDesc;
					tBL_Job2.ArrivalDate = job.ArrivalDate;
					tBL_Job2.DeliveryDate = job.DeliveryDate;
					tBL_Job2.TransporterName = job.TransporterName;
					tBL_Job2.HasInactiveInvoice = job.HasInactiveInvoice;
					db.SubmitChanges();
					// Old detail lines are removed only when new ones are sent, so an empty list
					// keeps the stored lines and never deletes them.
					if (idetails.Count() > 0)
					{
						db.sp_DeleteProformaInvoiceDetails(inv.InvId);
					}
				}
				if (idetails.Count() > 0)
				{
					foreach (TBL_ProformaInvoiceDetail idetail in idetails)
					{
						// Every line is saved under inv.InvId, whatever invoice id the detail
						// object carries. On the insert path this is the value inv holds after the
						// first SubmitChanges.
						db.sp_SaveProformaInvoiceDetails(idetail.JobIncTypeID, idetail.InvNarration, idetail.InvMarkup, idetail.InvAmount, inv.InvId, idetail.VAT_, idetail.VATAmount, idetail.InvAmtIncVAT);
					}
				}
				return true;
			}
			catch (Exception ex)
			{
				// The client receives the original message and stack trace as a typed fault.
				throw new FaultException<MyFaultException>(new MyFaultException
				{
					ErrorMessage = ex.Message,
					StackTraceMessage = ex.StackTrace
				});
			}
		}
	}

	/// <summary>
	/// Toggles the active flag of on-hold invoices, then marks invoices temporary, then permanent.
	/// An id in both TemporaryInv and PermanentInv ends up not temporary because the permanent step
	/// runs last.
	/// </summary>
	public bool SaveInvoicesOnHoldStatus(List<int> OnHoldInvs, List<int> TemporaryInv, List<int> PermanentInv)
	{
		checked
		{
			bool result;
			try
			{
				if (OnHoldInvs.Count() > 0)
				{
					List<TBL_Invoice> list = (from i in db.TBL_Invoices
					where OnHoldInvs.Contains(i.InvId)
					select i).ToList();
					if (list.Count() > 0)
					{
						foreach (TBL_Invoice inv2 in list)
						{
							bool? isActive = inv2.IsActive;
							// A null IsActive counts as active, so the toggle turns null or true
							// into false and false into true.
							bool val = (!isActive.HasValue) || isActive.GetValueOrDefault();
							// The list was already filtered by OnHoldInvs, so this test always
							// holds here.
							if (OnHoldInvs.Contains(inv2.InvId))
							{
								inv2.IsActive = !val;
							}
							db.SubmitChanges();
							isActive = inv2.IsActive;
							// Null is again read as active, so HasInactiveInvoice is set only when
							// the invoice ends up explicitly false.
							bool IsActiveInv = (isActive.HasValue && isActive.GetValueOrDefault()) || !isActive.HasValue;
							TBL_Job tBL_Job = db.TBL_Jobs.Where((TBL_Job m) => m.JobId.Equals(inv2.InvId)).FirstOrDefault();
							if (tBL_Job != null)
							{
								tBL_Job.HasInactiveInvoice = !IsActiveInv;
								db.SubmitChanges();
							}
						}
					}
				}
				if (TemporaryInv.Count() > 0)
				{
					List<TBL_Invoice> list2 = (from i in db.TBL_Invoices
					where TemporaryInv.Contains(i.InvId)
					select i).ToList();
					if (list2.Count() > 0)
					{
						foreach (TBL_Invoice tBL_Invoice in list2)
						{
							TBL_Invoice item = tBL_Invoice;
							item.IsTemporary = true;
							db.SubmitChanges();
						}
					}
				}
				if (PermanentInv.Count() > 0)
				{
					foreach (int InvId in PermanentInv)
					{
						// Ids with no matching invoice are skipped without error.
						TBL_Invoice tBL_Invoice2 = db.TBL_Invoices.Where((TBL_Invoice x) => x.InvId == InvId).FirstOrDefault();
						if (tBL_Invoice2 != null)
						{
							tBL_Invoice2.IsTemporary = false;
							db.SubmitChanges();
						}
					}
				}
				result = true;
			}
			catch (Exception ex)
			{
				throw new FaultException<MyFaultException>(new MyFaultException
				{
					ErrorMessage = ex.Message,
					StackTraceMessage = ex.StackTrace
				});
			}
			return result;
		}
	}

	/// <summary>
	/// Calls the procedure once per job id and merges the rows. A job id given twice yields its
	/// rows twice, and an empty list returns an empty list.
	/// </summary>
	public List<sp_GetInvoicePrintDetailsResult> GenerateInvoicePrint(List<int> JobIds, int DisplayLogo)
	{
		checked
		{
			List<sp_GetInvoicePrintDetailsResult> result;
			try
			{
				List<sp_GetInvoicePrintDetailsResult> list = new List<sp_GetInvoicePrintDetailsResult>();
				foreach (int JobId in JobIds)
				{
					List<sp_GetInvoicePrintDetailsResult> icoll = db.sp_GetInvoicePrintDetails(JobId, DisplayLogo).ToList();
					list.AddRange(icoll);
				}
				// OrderBy is stable, so rows of one job keep the order the procedure returned them
				// in.
				result = list.OrderBy((sp_GetInvoicePrintDetailsResult m) => m.JobId).ToList();
			}
			catch (Exception ex)
			{
				throw new FaultException<MyFaultException>(new MyFaultException
				{
					ErrorMessage = ex.Message,
					StackTraceMessage = ex.StackTrace
				});
			}
			return result;
		}
	}

	public List<sp_GetProformaInvoicePrintDetailsResult> GenerateProformaInvoicePrint(List<int> JobIds, int DisplayLogo)
	{
		checked
		{
			List<sp_GetProformaInvoicePrintDetailsResult> result;
			try
			{
				List<sp_GetProformaInvoicePrintDetailsResult> list = new List<sp_GetProformaInvoicePrintDetailsResult>();
				foreach (int JobId in JobIds)
				{
					List<sp_GetProformaInvoicePrintDetailsResult> icoll = db.sp_GetProformaInvoicePrintDetails(JobId, DisplayLogo).ToList();
					list.AddRange(icoll);
				}
				result = list.OrderBy((sp_GetProformaInvoicePrintDetailsResult m) => m.JobId).ToList();
			}
			catch (Exception ex)
			{
				throw new FaultException<MyFaultException>(new MyFaultException
				{
					ErrorMessage = ex.Message,
					StackTraceMessage = ex.StackTrace
				});
			}
			return result;
		}
	}

	public List<sp_GetInvoicePrintChqDetailsResult> GetInvoiceChqPrint(List<int> JobIds)
	{
		checked
		{
			List<sp_GetInvoicePrintChqDetailsResult> result;
			try
			{
				List<sp_GetInvoicePrintChqDetailsResult> list = new List<sp_GetInvoicePrintChqDetailsResult>();
				foreach (int JobId in JobIds)
				{
					List<sp_GetInvoicePrintChqDetailsResult> icoll = db.sp_GetInvoicePrintChqDetails(JobId).ToList();
					list.AddRange(icoll);
				}
				result = list.OrderBy((sp_GetInvoicePrintChqDetailsResult m) => m.JobId).ToList();
			}
			catch (Exception ex)
			{
				throw new FaultException<MyFaultException>(new MyFaultException
				{
					ErrorMessage = ex.Message,
					StackTraceMessage = ex.StackTrace
				});
			}
			return result;
		}
	}

	public List<sp_PaymentPrintChqDetailsResult> GetPaymentChqPrint(List<int> JobIds)
	{
		checked
		{
			List<sp_PaymentPrintChqDetailsResult> result;
			try
			{
				List<sp_PaymentPrintChqDetailsResult> list = new List<sp_PaymentPrintChqDetailsResult>();
				foreach (int JobId in JobIds)
				{
					List<sp_PaymentPrintChqDetailsResult> icoll = db.sp_PaymentPrintChqDetails(JobId).ToList();
					list.AddRange(icoll);
				}
				result = list.OrderBy((sp_PaymentPrintChqDetailsResult m) => m.JobID).ToList();
			}
			catch (Exception ex)
			{
				throw new FaultException<MyFaultException>(new MyFaultException
				{
					ErrorMessage = ex.Message,
					StackTraceMessage = ex.StackTrace
				});
			}
			return result;
		}
	}

	public List<TBL_Shipment> GetShipment()
	{
		checked
		{
			List<TBL_Shipment> result;
			try
			{
				// Filtering and sorting run in SQL. AsEnumerable moves the projection into memory,
				// because a query cannot build new instances of a mapped entity. The returned
				// objects carry only Id and Shipment.
				result = (from a in db.TBL_Shipments
				where a.Active == true
				select a).OrderBy((TBL_Shipment a) => a.Shipment).AsEnumerable().Select((TBL_Shipment a) => new TBL_Shipment
				{
					Id = a.Id,
					Shipment = a.Shipment
				}).ToList();
			}
			catch (Exception ex)
			{
				throw new FaultException<MyFaultException>(new MyFaultException
				{
					ErrorMessage = ex.Message,
					StackTraceMessage = ex.StackTrace
				});
			}
			return result;
		}
	}

	public List<TBL_ReceiptBy> GetReceiptBy()
	{
		checked
		{
			List<TBL_ReceiptBy> result;
			try
			{
				result = db.TBL_ReceiptBies.OrderBy((TBL_ReceiptBy m) => m.RByDesc).ToList();
			}
			catch (Exception ex)
			{
				throw new FaultException<MyFaultException>(new MyFaultException
				{
					ErrorMessage = ex.Message,
					StackTraceMessage = ex.StackTrace
				});
			}
			return result;
		}
	}

	public List<TBL_AccountType> GetAccTypes()
	{
		checked
		{
			List<TBL_AccountType> result;
			try
			{
				// Only account types 0, 4 and 5 are offered, sorted by TypeId.
				int[] Id = new int[3]
				{
					0,
					4,
					5
				};
				result = db.TBL_AccountTypes.Where((TBL_AccountType a) => Id.Contains(a.TypeId)).OrderBy((TBL_AccountType a) => a.TypeId).ToList();
			}
			catch (Exception ex)
			{
				throw new FaultException<MyFaultException>(new MyFaultException
				{
					ErrorMessage = ex.Message,
					StackTraceMessage = ex.StackTrace
				});
			}
			return result;
		}
	}

	public List<Account> GetCustomerAccounts()
	{
		checked
		{
			List<Account> result;
			try
			{
				int[] Id = new int[4]
				{
					1,
					2,
					3,
					6
				};
				// A null TypeId becomes 0, which is not in the list, so such accounts appear only
				// when GenInfoId is 0. BankId null is also returned as 0.
				result = (from a in db.TBL_Accounts
				where Id.Contains(a.TypeId ?? 0) || a.GenInfoId.Equals(0)
				select a).OrderBy((TBL_Account a) => a.FirstName).Select((TBL_Account a) => new Account
				{
					GenInfoId = a.GenInfoId,
					CustomerName = a.FirstName,
					TypeId = a.TypeId ?? 0,
					BankId = a.BankId ?? 0
				}).ToList();
			}
			catch (Exception ex)
			{
				throw new FaultException<MyFaultException>(new MyFaultException
				{
					ErrorMessage = ex.Message,
					StackTraceMessage = ex.StackTrace
				});
			}
			return result;
		}
	}

	/// <summary>
	/// The query runs at FirstOrDefault, outside the try, so database errors here reach the caller
	/// unwrapped. Returns null when the account or its area is not found, and the first match when
	/// several join.
	/// </summary>
	public string GetAccountArea(int id)
	{
		checked
		{
			IQueryable<string> query;
			try
			{
				query = (from a in db.TBL_Accounts
				join ar in db.TBL_Areas on a.AreaId equals ar.AreaId
				where a.GenInfoId == id
				select new Area
				{
					AreaName = ar.AreaName
				}).Select(a => a.AreaName.ToString());
			}
			catch (Exception ex)
			{
				throw new FaultException<MyFaultException>(new MyFaultException
				{
					ErrorMessage = ex.Message,
					StackTraceMessage = ex.StackTrace
				});
			}
			return query.FirstOrDefault();
		}
	}
}
}
