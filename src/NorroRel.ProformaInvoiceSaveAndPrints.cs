/*
 * Service operations for proforma invoices, invoice status flags, print data and lookup lists, all
 * working through the shared `db` data context. Save methods change tracked rows or call stored
 * procedures, and call SubmitChanges after each group of changes. Print methods call one stored
 * procedure per job id, merge the rows and sort them by job id. Every method wraps its work in
 * try/catch and rethrows any exception as a FaultException<MyFaultException> carrying the message
 * and stack trace.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
namespace NorroRel
{
public partial class NorroRel : IPCFS
{
	/// <summary>
	/// Looks up the header by InvId to choose between insert and update, copies job fields onto the
	/// stored job, then writes detail rows through stored procedures; returns true, and any failure
	/// becomes a fault instead of false.
	/// </summary>
	public bool SaveProformaInvoice(TBL_ProformaInvoice inv, TBL_Job job, List<TBL_ProformaInvoiceDetail> idetails)
	{
		TBL_ProformaInvoice oldInv;
		try
		{
			oldInv = db.TBL_ProformaInvoices.Where(m => m.InvId.Equals(inv.InvId)).FirstOrDefault();
			if (oldInv == null)
			{
				db.TBL_ProformaInvoices.InsertOnSubmit(inv);
				db.SubmitChanges();
				// If no job row matches job.JobId, the next line throws and the caller gets a
				// fault, but the invoice insert above has already been submitted.
				TBL_Job storedJob = db.TBL_Jobs.Where(m => m.JobId.Equals(job.JobId)).FirstOrDefault();
				storedJob.CarrierID = job.CarrierID;
				storedJob.CarrierDesc = job.CarrierDesc;
				storedJob.ArrivalDate = job.ArrivalDate;
				storedJob.DeliveryDate = job.DeliveryDate;
				storedJob.TransporterName = job.TransporterName;
				storedJob.HasInactiveInvoice = job.HasInactiveInvoice;
				// ProformaInvoiced is copied only on insert; the update path leaves the stored
				// value as it is.
				storedJob.ProformaInvoiced = job.ProformaInvoiced;
				storedJob.InvoiceTo = job.InvoiceTo;
				db.SubmitChanges();
			}
			else
			{
				// Only the listed fields are copied; any other column of the stored invoice keeps
				// its current value.
				oldInv.InvDate = inv.InvDate;
				oldInv.InvTypeID = inv.InvTypeID;
				oldInv.InvTypeDesc = inv.InvTypeDesc;
				oldInv.TypeNo = inv.TypeNo;
				oldInv.IsActive = inv.IsActive;
				oldInv.Remarks = inv.Remarks;
				oldInv.InvMarkup = inv.InvMarkup;
				oldInv.EditDT = inv.EditDT;
				oldInv.InvEditByID = inv.InvEditByID;
				oldInv.EditBy = inv.EditBy;
				oldInv.IsTemporary = inv.IsTemporary;
				oldInv.ShipmentID = inv.ShipmentID;
				oldInv.IsInvoiceCreated = inv.IsInvoiceCreated;
				db.SubmitChanges();
				TBL_Job storedJob = db.TBL_Jobs.Where(m => m.JobId.Equals(job.JobId)).FirstOrDefault();
				storedJob.InvoiceTo = job.InvoiceTo;
				storedJob.CarrierID = job.CarrierID;
				storedJob.CarrierDesc = job.CarrierDesc;
				storedJob.ArrivalDate = job.ArrivalDate;
				storedJob.DeliveryDate = job.DeliveryDate;
				storedJob.TransporterName = job.TransporterName;
				storedJob.HasInactiveInvoice = job.HasInactiveInvoice;
				db.SubmitChanges();
				// Old details are deleted only when new ones are supplied, so an empty list keeps
				// the existing detail rows rather than clearing them.
				if (idetails.Count() > 0)
				{
					db.sp_DeleteProformaInvoiceDetails(inv.InvId);
				}
			}
			if (idetails.Count() > 0)
			{
				foreach (TBL_ProformaInvoiceDetail idetail in idetails)
				{
					// Every detail is saved under the header's InvId, whatever InvId the detail
					// object itself carries.
					db.sp_SaveProformaInvoiceDetails(idetail.JobIncTypeID, idetail.InvNarration, idetail.InvMarkup, idetail.InvAmount, inv.InvId, idetail.VAT_, idetail.VATAmount, idetail.InvAmtIncVAT);
				}
			}
			return true;
		}
		catch (Exception ex)
		{
			throw new FaultException<MyFaultException>(new MyFaultException
			{
				ErrorMessage = ex.Message,
				StackTraceMessage = ex.StackTrace
			});
		}
	}

	/// <summary>
	/// Handles three independent id lists in order: on-hold ids toggle IsActive, temporary ids set
	/// IsTemporary to true, and permanent ids set it to false. An id in both the temporary and
	/// permanent lists ends up false, because the permanent list runs last.
	/// </summary>
	public bool SaveInvoicesOnHoldStatus(List<int> OnHoldInvs, List<int> TemporaryInv, List<int> PermanentInv)
	{
		bool result;
		try
		{
			if (OnHoldInvs.Count() > 0)
			{
				List<TBL_Invoice> onHoldInvoices = (from i in db.TBL_Invoices
				where OnHoldInvs.Contains(i.InvId)
				select i).ToList();
				if (onHoldInvoices.Count() > 0)
				{
					foreach (TBL_Invoice inv in onHoldInvoices)
					{
						bool? isActive = inv.IsActive;
						// A null IsActive counts as active. For example, null gives wasActive
						// true, so IsActive becomes false, and false becomes true.
						bool wasActive = (!isActive.HasValue) || isActive.GetValueOrDefault();
						if (OnHoldInvs.Contains(inv.InvId))
						{
							inv.IsActive = !wasActive;
						}
						db.SubmitChanges();
						isActive = inv.IsActive;
						// Null is treated as active here too, matching the rule used for
						// wasActive.
						bool isActiveNow = (isActive.HasValue && isActive.GetValueOrDefault()) || !isActive.HasValue;
						// If a job whose JobId equals this invoice's InvId exists, its
						// HasInactiveInvoice is set to the opposite of the new active state; with
						// no match, it is skipped.
						TBL_Job job = db.TBL_Jobs.Where(m => m.JobId.Equals(inv.InvId)).FirstOrDefault();
						if (job != null)
						{
							job.HasInactiveInvoice = !isActiveNow;
							db.SubmitChanges();
						}
					}
				}
			}
			if (TemporaryInv.Count() > 0)
			{
				List<TBL_Invoice> temporaryInvoices = (from i in db.TBL_Invoices
				where TemporaryInv.Contains(i.InvId)
				select i).ToList();
				if (temporaryInvoices.Count() > 0)
				{
					foreach (TBL_Invoice inv in temporaryInvoices)
					{
						inv.IsTemporary = true;
						db.SubmitChanges();
					}
				}
			}
			if (PermanentInv.Count() > 0)
			{
				foreach (int InvId in PermanentInv)
				{
					// Each permanent id is looked up on its own; ids with no invoice row are
					// skipped silently.
					TBL_Invoice inv = db.TBL_Invoices.Where(x => x.InvId == InvId).FirstOrDefault();
					if (inv != null)
					{
						inv.IsTemporary = false;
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

	/// <summary>
	/// Calls the print procedure once per job id and passes DisplayLogo through unchanged. OrderBy
	/// is stable, so rows of one job keep the procedure's order, and a job id listed twice yields
	/// its rows twice. An empty JobIds list returns an empty list.
	/// </summary>
	public List<sp_GetInvoicePrintDetailsResult> GenerateInvoicePrint(List<int> JobIds, int DisplayLogo)
	{
		List<sp_GetInvoicePrintDetailsResult> result;
		try
		{
			List<sp_GetInvoicePrintDetailsResult> list = new List<sp_GetInvoicePrintDetailsResult>();
			foreach (int JobId in JobIds)
			{
				List<sp_GetInvoicePrintDetailsResult> jobRows = db.sp_GetInvoicePrintDetails(JobId, DisplayLogo).ToList();
				list.AddRange(jobRows);
			}
			result = list.OrderBy(m => m.JobId).ToList();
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

	/// <summary>
	/// Same merge-and-sort flow as GenerateInvoicePrint, but using the proforma print procedure.
	/// </summary>
	public List<sp_GetProformaInvoicePrintDetailsResult> GenerateProformaInvoicePrint(List<int> JobIds, int DisplayLogo)
	{
		List<sp_GetProformaInvoicePrintDetailsResult> result;
		try
		{
			List<sp_GetProformaInvoicePrintDetailsResult> list = new List<sp_GetProformaInvoicePrintDetailsResult>();
			foreach (int JobId in JobIds)
			{
				List<sp_GetProformaInvoicePrintDetailsResult> jobRows = db.sp_GetProformaInvoicePrintDetails(JobId, DisplayLogo).ToList();
				list.AddRange(jobRows);
			}
			result = list.OrderBy(m => m.JobId).ToList();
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

	/// <summary>
	/// Gathers cheque print rows per job; this procedure takes no logo flag.
	/// </summary>
	public List<sp_GetInvoicePrintChqDetailsResult> GetInvoiceChqPrint(List<int> JobIds)
	{
		List<sp_GetInvoicePrintChqDetailsResult> result;
		try
		{
			List<sp_GetInvoicePrintChqDetailsResult> list = new List<sp_GetInvoicePrintChqDetailsResult>();
			foreach (int JobId in JobIds)
			{
				List<sp_GetInvoicePrintChqDetailsResult> jobRows = db.sp_GetInvoicePrintChqDetails(JobId).ToList();
				list.AddRange(jobRows);
			}
			result = list.OrderBy(m => m.JobId).ToList();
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

	public List<sp_PaymentPrintChqDetailsResult> GetPaymentChqPrint(List<int> JobIds)
	{
		List<sp_PaymentPrintChqDetailsResult> result;
		try
		{
			List<sp_PaymentPrintChqDetailsResult> list = new List<sp_PaymentPrintChqDetailsResult>();
			foreach (int JobId in JobIds)
			{
				List<sp_PaymentPrintChqDetailsResult> jobRows = db.sp_PaymentPrintChqDetails(JobId).ToList();
				list.AddRange(jobRows);
			}
			// This result type exposes JobID, so the sort key is spelled differently from the
			// other print methods.
			result = list.OrderBy(m => m.JobID).ToList();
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

	public List<TBL_Shipment> GetShipment()
	{
		List<TBL_Shipment> result;
		try
		{
			// Filtering and sorting run in the database. AsEnumerable moves the projection into
			// memory, because LINQ to SQL does not allow constructing entity types inside a query.
			// The new objects have only Id and Shipment set.
			result = (from a in db.TBL_Shipments
			where a.Active == true
			select a).OrderBy(a => a.Shipment).AsEnumerable().Select(a => new TBL_Shipment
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

	public List<TBL_ReceiptBy> GetReceiptBy()
	{
		List<TBL_ReceiptBy> result;
		try
		{
			// Returns every receipt-by row, with no filter, ordered by description.
			result = db.TBL_ReceiptBies.OrderBy(m => m.RByDesc).ToList();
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

	public List<TBL_AccountType> GetAccTypes()
	{
		List<TBL_AccountType> result;
		try
		{
			int[] typeIds = new[]
			{
				0,
				4,
				5
			};
			// Only these three type ids are returned, sorted ascending by TypeId.
			result = db.TBL_AccountTypes.Where(a => typeIds.Contains(a.TypeId)).OrderBy(a => a.TypeId).ToList();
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

	public List<Account> GetCustomerAccounts()
	{
		List<Account> result;
		try
		{
			int[] typeIds = new[]
			{
				1,
				2,
				3,
				6
			};
			// A null TypeId maps to 0, which is not in typeIds, so an account with no type is
			// included only through the GenInfoId 0 condition. Null TypeId and BankId are also
			// returned as 0.
			result = (from a in db.TBL_Accounts
			where typeIds.Contains(a.TypeId ?? 0) || a.GenInfoId.Equals(0)
			select a).OrderBy(a => a.FirstName).Select(a => new Account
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

	public string GetAccountArea(int id)
	{
		IQueryable<string> query;
		try
		{
			// This only builds the query; it runs at FirstOrDefault below, outside the try, so
			// database errors there are not wrapped in FaultException.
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
		// Returns the first matching area name, or null when the account is missing or the inner
		// join finds no area.
		return query.FirstOrDefault();
	}
}
}
