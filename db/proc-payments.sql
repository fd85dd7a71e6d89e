-- Stored procedures of payments (J11), cheques (J12), reports (J14) and DBRefresh (J15), as
-- PL/pgSQL functions standing in for the SQL Server procedures that DBDataContext.cs calls.
--
-- Row results are SETOF a composite type dbo.<procedure>_result whose field names are the
-- ColumnAttribute names of the result class (PL/pgSQL refuses RETURNS TABLE when a result column
-- is named like a parameter, as PvId, GenInfoId, BankId and DisplayLogo are here).
--
-- "No filter" values: the service converts null list items to 0 (ints) and 0001-01-01 (dates),
-- so 0 means "all" for ids and a date before 1900 means "no bound". Text filters: null or '' means
-- "all", otherwise a case-insensitive "contains". TopN 0 means no limit. Flag filters
-- (IsCancelled): 0 all, 1 only set, 2 only not set.
--
-- Paid state of an expense is derived from the payment lines: a TBL_PaymentDetail row with the
-- same JobId and JobIncTypeID, not cancelled, on a payment that is not cancelled. sp_SavePaymentDetail
-- and sp_DeletePaymentDetail also keep TBL_JobExpense.IsExpensePaid equal to that.

-- helpers ------------------------------------------------------------------------------------

CREATE OR REPLACE FUNCTION dbo.pay_has_date(d date) RETURNS boolean
LANGUAGE sql IMMUTABLE AS $$ SELECT d IS NOT NULL AND d >= date '1900-01-01' $$;

CREATE OR REPLACE FUNCTION dbo.pay_has_text(t varchar) RETURNS boolean
LANGUAGE sql IMMUTABLE AS $$ SELECT t IS NOT NULL AND btrim(t) <> '' $$;

-- Amount paid so far on the expenses of one job and income account.
CREATE OR REPLACE FUNCTION dbo.pay_paid_amount(p_jobid integer, p_jobinctypeid integer) RETURNS numeric
LANGUAGE sql STABLE AS $$
	SELECT coalesce(sum(pd.amount), 0)::numeric
	FROM dbo.tbl_paymentdetail pd
	JOIN dbo.tbl_payment p ON p.pvid = pd.pvid
	WHERE pd.jobid = p_jobid AND pd.jobinctypeid = p_jobinctypeid
	  AND coalesce(pd.iscancelled, false) = false AND coalesce(p.iscancelled, false) = false
$$;

-- Creditor lines: the expenses booked to an account that is not a bank (4) or cash (5) account,
-- per account, job and income account, with what is still to pay.
DROP FUNCTION IF EXISTS dbo.pay_creditor_lines(integer);
CREATE OR REPLACE FUNCTION dbo.pay_creditor_lines(p_geninfoid integer)
RETURNS TABLE(geninfoid integer, jobid integer, jobinctypeid smallint, expamount numeric, outstanding numeric)
LANGUAGE sql STABLE AS $$
	SELECT x.geninfoid, x.jobid, x.jobinctypeid, x.expamount,
	       x.expamount - dbo.pay_paid_amount(x.jobid, x.jobinctypeid)
	FROM (SELECT e.geninfoid_accountname AS geninfoid, e.jobid, e.jobinctypeid::smallint AS jobinctypeid,
	             coalesce(sum(e.expamount), 0)::numeric AS expamount
	      FROM dbo.tbl_jobexpense e
	      JOIN dbo.tbl_account a ON a.geninfoid = e.geninfoid_accountname
	      WHERE coalesce(e.inactive, false) = false AND e.jobid IS NOT NULL
	        AND coalesce(a.typeid, 0) NOT IN (4, 5) AND a.geninfoid <> 0
	        AND (p_geninfoid IS NULL OR e.geninfoid_accountname = p_geninfoid)
	      GROUP BY e.geninfoid_accountname, e.jobid, e.jobinctypeid) x
	WHERE x.expamount - dbo.pay_paid_amount(x.jobid, x.jobinctypeid) > 0
$$;

-- Invoiced total of a job's invoice (InvId = JobId), including VAT.
CREATE OR REPLACE FUNCTION dbo.pay_invoice_total(p_invid integer) RETURNS numeric
LANGUAGE sql STABLE AS $$
	SELECT coalesce(sum(coalesce(d.invamtincvat::numeric, d.invamount, 0)), 0)::numeric
	FROM dbo.tbl_invoice i JOIN dbo.tbl_invoicedetail d ON d.invid = i.invid
	WHERE i.invid = p_invid AND coalesce(i.istemporary, false) = false
$$;

-- Debtor lines: per paying account and job, what it paid in (receipts) beyond the job's invoice
-- and beyond what was already paid back to it.
DROP FUNCTION IF EXISTS dbo.pay_debtor_lines(integer);
CREATE OR REPLACE FUNCTION dbo.pay_debtor_lines(p_geninfoid integer)
RETURNS TABLE(geninfoid integer, jobid integer, invamount numeric, received numeric, paidback numeric, outstanding numeric)
LANGUAGE sql STABLE AS $$
	SELECT x.geninfoid, x.jobid, x.invamount, x.received, x.paidback, x.received - x.invamount - x.paidback
	FROM (SELECT r.geninfoid_rvinvoiceto AS geninfoid, rd.jobid,
	             dbo.pay_invoice_total(rd.jobid) AS invamount,
	             coalesce(sum(rd.amount), 0)::numeric AS received,
	             (SELECT coalesce(sum(pd.amount), 0)::numeric FROM dbo.tbl_paymentdetail pd
	              JOIN dbo.tbl_payment p ON p.pvid = pd.pvid
	              WHERE pd.jobid = rd.jobid AND p.geninfoid_paytoaccount = r.geninfoid_rvinvoiceto
	                AND coalesce(pd.iscancelled, false) = false AND coalesce(p.iscancelled, false) = false) AS paidback
	      FROM dbo.tbl_receipt r JOIN dbo.tbl_receiptdetail rd ON rd.rvid = r.rvid
	      WHERE coalesce(r.iscancelled, false) = false AND coalesce(rd.iscancelled, false) = false
	        AND rd.jobid IS NOT NULL AND r.geninfoid_rvinvoiceto IS NOT NULL AND r.geninfoid_rvinvoiceto <> 0
	        AND (p_geninfoid IS NULL OR r.geninfoid_rvinvoiceto = p_geninfoid)
	      GROUP BY r.geninfoid_rvinvoiceto, rd.jobid) x
	WHERE x.received - x.invamount - x.paidback > 0
$$;

-- Sets TBL_JobExpense.IsExpensePaid of one job and income account from the payment lines
-- (only where it changes, so the expense history trigger records real changes only).
CREATE OR REPLACE FUNCTION dbo.pay_mark_expense(p_jobid integer, p_jobinctypeid integer) RETURNS void
LANGUAGE sql AS $$
	UPDATE dbo.tbl_jobexpense e SET isexpensepaid = x.paid
	FROM (SELECT EXISTS (SELECT 1 FROM dbo.tbl_paymentdetail pd JOIN dbo.tbl_payment p ON p.pvid = pd.pvid
	                     WHERE pd.jobid = p_jobid AND pd.jobinctypeid = p_jobinctypeid
	                       AND coalesce(pd.iscancelled, false) = false AND coalesce(p.iscancelled, false) = false) AS paid) x
	WHERE e.jobid = p_jobid AND e.jobinctypeid = p_jobinctypeid AND e.isexpensepaid IS DISTINCT FROM x.paid
$$;

-- J11 payments -------------------------------------------------------------------------------

DROP FUNCTION IF EXISTS dbo.sp_paymentbycreditor();
DROP TYPE IF EXISTS dbo.sp_paymentbycreditor_result;
CREATE TYPE dbo.sp_paymentbycreditor_result AS (geninfoid integer, firstname varchar);
CREATE OR REPLACE FUNCTION dbo.sp_paymentbycreditor()
RETURNS SETOF dbo.sp_paymentbycreditor_result
LANGUAGE plpgsql AS $$
BEGIN
	RETURN QUERY
	SELECT a.geninfoid, a.firstname::varchar FROM dbo.tbl_account a
	WHERE a.geninfoid IN (SELECT l.geninfoid FROM dbo.pay_creditor_lines(NULL) l)
	ORDER BY a.firstname;
END $$;

DROP FUNCTION IF EXISTS dbo.sp_paymentbydebtor();
DROP TYPE IF EXISTS dbo.sp_paymentbydebtor_result;
CREATE TYPE dbo.sp_paymentbydebtor_result AS (geninfoid integer, firstname varchar);
CREATE OR REPLACE FUNCTION dbo.sp_paymentbydebtor()
RETURNS SETOF dbo.sp_paymentbydebtor_result
LANGUAGE plpgsql AS $$
BEGIN
	RETURN QUERY
	SELECT a.geninfoid, a.firstname::varchar FROM dbo.tbl_account a
	WHERE a.geninfoid IN (SELECT l.geninfoid FROM dbo.pay_debtor_lines(NULL) l)
	ORDER BY a.firstname;
END $$;

-- Lines of creditor @GenInfoId still to pay: Amount is what is left, ExpAmount the expense.
DROP FUNCTION IF EXISTS dbo.sp_getpaymentdetailbycreditor(integer);
DROP TYPE IF EXISTS dbo.sp_getpaymentdetailbycreditor_result;
CREATE TYPE dbo.sp_getpaymentdetailbycreditor_result AS (jobid integer, "job date" timestamp, "job ref" varchar,
	customer varchar, jobinctypeid smallint, "job expense" varchar, expamount numeric, amount numeric);
CREATE OR REPLACE FUNCTION dbo.sp_getpaymentdetailbycreditor(geninfoid integer)
RETURNS SETOF dbo.sp_getpaymentdetailbycreditor_result
LANGUAGE plpgsql AS $$
BEGIN
	RETURN QUERY
	SELECT l.jobid, j.jobdate::timestamp, j.jobnumber::varchar, c.firstname::varchar, l.jobinctypeid,
	       ia.jobinctypedesc::varchar, l.expamount, l.outstanding
	FROM dbo.pay_creditor_lines(coalesce(sp_getpaymentdetailbycreditor.geninfoid, 0)) l
	LEFT JOIN dbo.tbl_job j ON j.jobid = l.jobid
	LEFT JOIN dbo.tbl_account c ON c.geninfoid = j.geninfoid
	LEFT JOIN dbo.tbl_jobincomeaccounts ia ON ia.jobinctypeid = l.jobinctypeid
	ORDER BY j.jobdate, l.jobid, l.jobinctypeid;
END $$;

-- Lines of saved payment @PvId (creditor form).
DROP FUNCTION IF EXISTS dbo.sp_getcreditorbyid(integer);
DROP TYPE IF EXISTS dbo.sp_getcreditorbyid_result;
CREATE TYPE dbo.sp_getcreditorbyid_result AS (jobid integer, "job date" timestamp, "job ref" varchar,
	customer varchar, jobinctypeid smallint, "job expense" varchar, expamount numeric, amount numeric);
CREATE OR REPLACE FUNCTION dbo.sp_getcreditorbyid(pvid integer)
RETURNS SETOF dbo.sp_getcreditorbyid_result
LANGUAGE plpgsql AS $$
BEGIN
	RETURN QUERY
	SELECT pd.jobid, j.jobdate::timestamp, j.jobnumber::varchar, c.firstname::varchar, pd.jobinctypeid::smallint,
	       ia.jobinctypedesc::varchar, pd.expamount::numeric, pd.amount::numeric
	FROM dbo.tbl_paymentdetail pd
	LEFT JOIN dbo.tbl_job j ON j.jobid = pd.jobid
	LEFT JOIN dbo.tbl_account c ON c.geninfoid = j.geninfoid
	LEFT JOIN dbo.tbl_jobincomeaccounts ia ON ia.jobinctypeid = pd.jobinctypeid
	WHERE pd.pvid = sp_getcreditorbyid.pvid AND pd.jobid IS NOT NULL
	ORDER BY j.jobdate, pd.jobid, pd.jobinctypeid;
END $$;

-- Lines of debtor @GenInfoId still to pay back: ExpAmount and Amount are what is left.
DROP FUNCTION IF EXISTS dbo.sp_getpaymentdetailbydebtor(integer);
DROP TYPE IF EXISTS dbo.sp_getpaymentdetailbydebtor_result;
CREATE TYPE dbo.sp_getpaymentdetailbydebtor_result AS (jobid integer, "job date" timestamp, "job ref" varchar,
	"inv ref" varchar, jobinctypeid smallint, "inv amount" numeric, received numeric, expamount numeric, amount numeric);
CREATE OR REPLACE FUNCTION dbo.sp_getpaymentdetailbydebtor(geninfoid integer)
RETURNS SETOF dbo.sp_getpaymentdetailbydebtor_result
LANGUAGE plpgsql AS $$
BEGIN
	RETURN QUERY
	SELECT l.jobid, j.jobdate::timestamp, j.jobnumber::varchar, i.invnumber::varchar, 0::smallint,
	       l.invamount, l.received, l.outstanding, l.outstanding
	FROM dbo.pay_debtor_lines(coalesce(sp_getpaymentdetailbydebtor.geninfoid, 0)) l
	LEFT JOIN dbo.tbl_job j ON j.jobid = l.jobid
	LEFT JOIN dbo.tbl_invoice i ON i.invid = l.jobid
	ORDER BY j.jobdate, l.jobid;
END $$;

-- Lines of saved payment @PvId (debtor form).
DROP FUNCTION IF EXISTS dbo.sp_getdebtorbyid(integer);
DROP TYPE IF EXISTS dbo.sp_getdebtorbyid_result;
CREATE TYPE dbo.sp_getdebtorbyid_result AS (jobid integer, "job date" timestamp, "job ref" varchar,
	"inv ref" varchar, jobinctypeid smallint, "inv amount" numeric, received numeric, expamount numeric, amount numeric);
CREATE OR REPLACE FUNCTION dbo.sp_getdebtorbyid(pvid integer)
RETURNS SETOF dbo.sp_getdebtorbyid_result
LANGUAGE plpgsql AS $$
BEGIN
	RETURN QUERY
	SELECT pd.jobid, j.jobdate::timestamp, j.jobnumber::varchar, i.invnumber::varchar, pd.jobinctypeid::smallint,
	       dbo.pay_invoice_total(pd.jobid),
	       (SELECT coalesce(sum(rd.amount), 0)::numeric FROM dbo.tbl_receipt r JOIN dbo.tbl_receiptdetail rd ON rd.rvid = r.rvid
	        WHERE rd.jobid = pd.jobid AND r.geninfoid_rvinvoiceto = p.geninfoid_paytoaccount
	          AND coalesce(r.iscancelled, false) = false AND coalesce(rd.iscancelled, false) = false),
	       pd.expamount::numeric, pd.amount::numeric
	FROM dbo.tbl_paymentdetail pd
	JOIN dbo.tbl_payment p ON p.pvid = pd.pvid
	LEFT JOIN dbo.tbl_job j ON j.jobid = pd.jobid
	LEFT JOIN dbo.tbl_invoice i ON i.invid = pd.jobid
	WHERE pd.pvid = sp_getdebtorbyid.pvid AND pd.jobid IS NOT NULL
	ORDER BY j.jobdate, pd.jobid;
END $$;

CREATE OR REPLACE FUNCTION dbo.sp_savepaymentdetail(pvid integer, jobid integer, amount numeric,
	jobinctypeid integer, iscancelled integer, expamount numeric)
RETURNS integer
LANGUAGE plpgsql AS $$
BEGIN
	INSERT INTO dbo.tbl_paymentdetail(pvid, jobid, amount, jobinctypeid, iscancelled, expamount)
	VALUES (sp_savepaymentdetail.pvid, sp_savepaymentdetail.jobid, sp_savepaymentdetail.amount,
	        sp_savepaymentdetail.jobinctypeid, coalesce(sp_savepaymentdetail.iscancelled, 0) <> 0,
	        sp_savepaymentdetail.expamount);
	PERFORM dbo.pay_mark_expense(sp_savepaymentdetail.jobid, sp_savepaymentdetail.jobinctypeid);
	RETURN 0;
END $$;

CREATE OR REPLACE FUNCTION dbo.sp_deletepaymentdetail(pvid integer)
RETURNS integer
LANGUAGE plpgsql AS $$
DECLARE
	r record;
BEGIN
	FOR r IN DELETE FROM dbo.tbl_paymentdetail pd WHERE pd.pvid = sp_deletepaymentdetail.pvid
	         RETURNING pd.jobid, pd.jobinctypeid LOOP
		PERFORM dbo.pay_mark_expense(r.jobid, r.jobinctypeid);
	END LOOP;
	RETURN 0;
END $$;

-- One row per voucher x line x cheque.
DROP FUNCTION IF EXISTS dbo.sp_getpaymentsearchdetail(date, date, date, date, varchar, integer, integer, varchar,
	varchar, varchar, integer, integer, date, date, date, date, date, date, integer, integer);
DROP TYPE IF EXISTS dbo.sp_getpaymentsearchdetail_result;
CREATE TYPE dbo.sp_getpaymentsearchdetail_result AS (email boolean, iscancelled boolean, "pv date" timestamp,
	"pv ref" varchar, "job date" timestamp, "job ref" varchar, "inv date" timestamp, "inv ref" varchar,
	customer varchar, "pay by account" varchar, "cheque no" varchar, "cheque date" timestamp,
	"cheque amount" numeric, "pay type" varchar, amount numeric, "pay to account" varchar, "job expense" varchar,
	"add by" varchar, "add date" timestamp, "edit by" varchar, "edit date" timestamp, paymodetypeid integer,
	typename varchar, paytotypeid integer, geninfoid_paytoaccount integer, geninfoid_paymodeaccount integer,
	jobinctypeid smallint, pvid integer);
CREATE OR REPLACE FUNCTION dbo.sp_getpaymentsearchdetail(startpaydate date, endpaydate date, startjobdate date,
	endjobdate date, pvref varchar, paymode integer, payto integer, jobref varchar, invref varchar, chequeno varchar,
	paymodeacc integer, paytoacc integer, startpayadddate date, endpayadddate date, startpayeditdate date,
	endpayeditdate date, startchequedate date, endchequedate date, iscancelled integer, topn integer)
RETURNS SETOF dbo.sp_getpaymentsearchdetail_result
LANGUAGE plpgsql AS $$
BEGIN
	RETURN QUERY
	SELECT false, coalesce(p.iscancelled, false), p.pvdate::timestamp, p.pvref::varchar, j.jobdate::timestamp,
	       j.jobnumber::varchar, i.invdate::timestamp, i.invnumber::varchar, cu.firstname::varchar,
	       ma.firstname::varchar, c.chequeno::varchar, c.chequedate::timestamp, coalesce(c.amount, 0)::numeric,
	       mt.typename::varchar, coalesce(pd.amount, p.amount)::numeric, ta.firstname::varchar,
	       ia.jobinctypedesc::varchar, p.addby::varchar, p.adddt::timestamp, p.editby::varchar, p.editdt::timestamp,
	       ma.typeid, tt.typename::varchar, p.paymenttotypeid::integer, p.geninfoid_paytoaccount,
	       p.geninfoid_paymodeaccount, pd.jobinctypeid::smallint, p.pvid
	FROM dbo.tbl_payment p
	LEFT JOIN dbo.tbl_paymentdetail pd ON pd.pvid = p.pvid
	LEFT JOIN dbo.tbl_job j ON j.jobid = pd.jobid
	LEFT JOIN dbo.tbl_invoice i ON i.invid = pd.jobid
	LEFT JOIN dbo.tbl_account cu ON cu.geninfoid = j.geninfoid
	LEFT JOIN dbo.tbl_jobincomeaccounts ia ON ia.jobinctypeid = pd.jobinctypeid
	LEFT JOIN dbo.tbl_paymentchqdetail c ON c.pvid = p.pvid
	LEFT JOIN dbo.tbl_account ma ON ma.geninfoid = p.geninfoid_paymodeaccount
	LEFT JOIN dbo.tbl_accounttype mt ON mt.typeid = ma.typeid
	LEFT JOIN dbo.tbl_account ta ON ta.geninfoid = p.geninfoid_paytoaccount
	LEFT JOIN dbo.tbl_accounttype tt ON tt.typeid = p.paymenttotypeid
	WHERE (NOT dbo.pay_has_date(sp_getpaymentsearchdetail.startpaydate) OR p.pvdate::date >= sp_getpaymentsearchdetail.startpaydate)
	  AND (NOT dbo.pay_has_date(sp_getpaymentsearchdetail.endpaydate) OR p.pvdate::date <= sp_getpaymentsearchdetail.endpaydate)
	  AND (NOT dbo.pay_has_date(sp_getpaymentsearchdetail.startjobdate) OR j.jobdate::date >= sp_getpaymentsearchdetail.startjobdate)
	  AND (NOT dbo.pay_has_date(sp_getpaymentsearchdetail.endjobdate) OR j.jobdate::date <= sp_getpaymentsearchdetail.endjobdate)
	  AND (NOT dbo.pay_has_text(sp_getpaymentsearchdetail.pvref) OR p.pvref ILIKE '%' || btrim(sp_getpaymentsearchdetail.pvref) || '%')
	  AND (coalesce(sp_getpaymentsearchdetail.paymode, 0) = 0 OR ma.typeid = sp_getpaymentsearchdetail.paymode)
	  AND (coalesce(sp_getpaymentsearchdetail.payto, 0) = 0 OR p.paymenttotypeid = sp_getpaymentsearchdetail.payto)
	  AND (NOT dbo.pay_has_text(sp_getpaymentsearchdetail.jobref) OR j.jobnumber ILIKE '%' || btrim(sp_getpaymentsearchdetail.jobref) || '%')
	  AND (NOT dbo.pay_has_text(sp_getpaymentsearchdetail.invref) OR i.invnumber ILIKE '%' || btrim(sp_getpaymentsearchdetail.invref) || '%')
	  AND (NOT dbo.pay_has_text(sp_getpaymentsearchdetail.chequeno) OR c.chequeno ILIKE '%' || btrim(sp_getpaymentsearchdetail.chequeno) || '%')
	  AND (coalesce(sp_getpaymentsearchdetail.paymodeacc, 0) = 0 OR p.geninfoid_paymodeaccount = sp_getpaymentsearchdetail.paymodeacc)
	  AND (coalesce(sp_getpaymentsearchdetail.paytoacc, 0) = 0 OR p.geninfoid_paytoaccount = sp_getpaymentsearchdetail.paytoacc)
	  AND (NOT dbo.pay_has_date(sp_getpaymentsearchdetail.startpayadddate) OR p.adddt::date >= sp_getpaymentsearchdetail.startpayadddate)
	  AND (NOT dbo.pay_has_date(sp_getpaymentsearchdetail.endpayadddate) OR p.adddt::date <= sp_getpaymentsearchdetail.endpayadddate)
	  AND (NOT dbo.pay_has_date(sp_getpaymentsearchdetail.startpayeditdate) OR p.editdt::date >= sp_getpaymentsearchdetail.startpayeditdate)
	  AND (NOT dbo.pay_has_date(sp_getpaymentsearchdetail.endpayeditdate) OR p.editdt::date <= sp_getpaymentsearchdetail.endpayeditdate)
	  AND (NOT dbo.pay_has_date(sp_getpaymentsearchdetail.startchequedate) OR c.chequedate::date >= sp_getpaymentsearchdetail.startchequedate)
	  AND (NOT dbo.pay_has_date(sp_getpaymentsearchdetail.endchequedate) OR c.chequedate::date <= sp_getpaymentsearchdetail.endchequedate)
	  AND (coalesce(sp_getpaymentsearchdetail.iscancelled, 0) = 0
	       OR (sp_getpaymentsearchdetail.iscancelled = 1 AND coalesce(p.iscancelled, false))
	       OR (sp_getpaymentsearchdetail.iscancelled = 2 AND NOT coalesce(p.iscancelled, false)))
	ORDER BY p.pvid DESC, pd.jobid, pd.jobinctypeid, c.row_id
	LIMIT nullif(coalesce(sp_getpaymentsearchdetail.topn, 0), 0);
END $$;

-- Print data of a voucher: the header on every row, one row per line (creditor and debtor forms);
-- the office-expense form has no job lines, so it is the header alone.
DROP FUNCTION IF EXISTS dbo.sp_printcreditorbyid(integer, integer);
DROP TYPE IF EXISTS dbo.sp_printcreditorbyid_result;
CREATE TYPE dbo.sp_printcreditorbyid_result AS (displaylogo boolean, pvid integer, pvref varchar, pvdate timestamp,
	payto varchar, paymode varchar, typename varchar, remarks varchar, totalamount numeric,
	jobid integer, jobnumber varchar, jobinctypedesc varchar, amount numeric);
CREATE OR REPLACE FUNCTION dbo.sp_printcreditorbyid(pvid integer, displaylogo integer)
RETURNS SETOF dbo.sp_printcreditorbyid_result
LANGUAGE plpgsql AS $$
BEGIN
	RETURN QUERY
	SELECT coalesce(sp_printcreditorbyid.displaylogo, 0) <> 0, p.pvid, p.pvref::varchar, p.pvdate::timestamp,
	       ta.firstname::varchar, ma.firstname::varchar, mt.typename::varchar, p.remarks::varchar, p.amount::numeric,
	       pd.jobid, j.jobnumber::varchar, ia.jobinctypedesc::varchar, pd.amount::numeric
	FROM dbo.tbl_payment p
	LEFT JOIN dbo.tbl_paymentdetail pd ON pd.pvid = p.pvid AND coalesce(pd.iscancelled, false) = false
	LEFT JOIN dbo.tbl_job j ON j.jobid = pd.jobid
	LEFT JOIN dbo.tbl_jobincomeaccounts ia ON ia.jobinctypeid = pd.jobinctypeid
	LEFT JOIN dbo.tbl_account ma ON ma.geninfoid = p.geninfoid_paymodeaccount
	LEFT JOIN dbo.tbl_accounttype mt ON mt.typeid = ma.typeid
	LEFT JOIN dbo.tbl_account ta ON ta.geninfoid = p.geninfoid_paytoaccount
	WHERE p.pvid = sp_printcreditorbyid.pvid
	ORDER BY j.jobdate, pd.jobid, pd.jobinctypeid;
END $$;

DROP FUNCTION IF EXISTS dbo.sp_printdebtorbyid(integer, integer);
DROP TYPE IF EXISTS dbo.sp_printdebtorbyid_result;
CREATE TYPE dbo.sp_printdebtorbyid_result AS (displaylogo boolean, pvid integer, pvref varchar, pvdate timestamp,
	payto varchar, paymode varchar, typename varchar, remarks varchar, totalamount numeric,
	jobid integer, jobnumber varchar, invref varchar, amount numeric);
CREATE OR REPLACE FUNCTION dbo.sp_printdebtorbyid(pvid integer, displaylogo integer)
RETURNS SETOF dbo.sp_printdebtorbyid_result
LANGUAGE plpgsql AS $$
BEGIN
	RETURN QUERY
	SELECT coalesce(sp_printdebtorbyid.displaylogo, 0) <> 0, p.pvid, p.pvref::varchar, p.pvdate::timestamp,
	       ta.firstname::varchar, ma.firstname::varchar, mt.typename::varchar, p.remarks::varchar, p.amount::numeric,
	       pd.jobid, j.jobnumber::varchar, i.invnumber::varchar, pd.amount::numeric
	FROM dbo.tbl_payment p
	LEFT JOIN dbo.tbl_paymentdetail pd ON pd.pvid = p.pvid AND coalesce(pd.iscancelled, false) = false
	LEFT JOIN dbo.tbl_job j ON j.jobid = pd.jobid
	LEFT JOIN dbo.tbl_invoice i ON i.invid = pd.jobid
	LEFT JOIN dbo.tbl_account ma ON ma.geninfoid = p.geninfoid_paymodeaccount
	LEFT JOIN dbo.tbl_accounttype mt ON mt.typeid = ma.typeid
	LEFT JOIN dbo.tbl_account ta ON ta.geninfoid = p.geninfoid_paytoaccount
	WHERE p.pvid = sp_printdebtorbyid.pvid
	ORDER BY j.jobdate, pd.jobid;
END $$;

DROP FUNCTION IF EXISTS dbo.sp_printofficeexpbyid(integer, integer);
DROP TYPE IF EXISTS dbo.sp_printofficeexpbyid_result;
CREATE TYPE dbo.sp_printofficeexpbyid_result AS (displaylogo boolean, pvid integer, pvref varchar, pvdate timestamp,
	payto varchar, paymode varchar, typename varchar, remarks varchar, totalamount numeric);
CREATE OR REPLACE FUNCTION dbo.sp_printofficeexpbyid(pvid integer, displaylogo integer)
RETURNS SETOF dbo.sp_printofficeexpbyid_result
LANGUAGE plpgsql AS $$
BEGIN
	RETURN QUERY
	SELECT coalesce(sp_printofficeexpbyid.displaylogo, 0) <> 0, p.pvid, p.pvref::varchar, p.pvdate::timestamp,
	       ta.firstname::varchar, ma.firstname::varchar, mt.typename::varchar, p.remarks::varchar, p.amount::numeric
	FROM dbo.tbl_payment p
	LEFT JOIN dbo.tbl_account ma ON ma.geninfoid = p.geninfoid_paymodeaccount
	LEFT JOIN dbo.tbl_accounttype mt ON mt.typeid = ma.typeid
	LEFT JOIN dbo.tbl_account ta ON ta.geninfoid = p.geninfoid_paytoaccount
	WHERE p.pvid = sp_printofficeexpbyid.pvid;
END $$;

-- The voucher's cheques that are not cancelled, with the voucher header.
DROP FUNCTION IF EXISTS dbo.sp_getpaymentvoucherchqdetails(integer);
DROP TYPE IF EXISTS dbo.sp_getpaymentvoucherchqdetails_result;
CREATE TYPE dbo.sp_getpaymentvoucherchqdetails_result AS (pvid integer, pvref varchar, pvdate timestamp,
	payto varchar, paymode varchar, chequeno varchar, chequedate timestamp, amount numeric);
CREATE OR REPLACE FUNCTION dbo.sp_getpaymentvoucherchqdetails(pvid integer)
RETURNS SETOF dbo.sp_getpaymentvoucherchqdetails_result
LANGUAGE plpgsql AS $$
BEGIN
	RETURN QUERY
	SELECT p.pvid, p.pvref::varchar, p.pvdate::timestamp, ta.firstname::varchar, ma.firstname::varchar,
	       c.chequeno::varchar, c.chequedate::timestamp, c.amount::numeric
	FROM dbo.tbl_payment p
	JOIN dbo.tbl_paymentchqdetail c ON c.pvid = p.pvid AND coalesce(c.ischqcancelled, false) = false
	LEFT JOIN dbo.tbl_account ma ON ma.geninfoid = p.geninfoid_paymodeaccount
	LEFT JOIN dbo.tbl_account ta ON ta.geninfoid = p.geninfoid_paytoaccount
	WHERE p.pvid = sp_getpaymentvoucherchqdetails.pvid
	ORDER BY c.row_id;
END $$;

-- Cheques of the payments (not cancelled) that pay lines of job @InvId (an invoice's InvId is its JobId).
DROP FUNCTION IF EXISTS dbo.sp_paymentprintchqdetails(integer);
DROP TYPE IF EXISTS dbo.sp_paymentprintchqdetails_result;
CREATE TYPE dbo.sp_paymentprintchqdetails_result AS (jobid integer, jobnumber varchar, pvid integer, pvref varchar,
	pvdate timestamp, payto varchar, chequeno varchar, chequedate timestamp, amount numeric);
CREATE OR REPLACE FUNCTION dbo.sp_paymentprintchqdetails(invid integer)
RETURNS SETOF dbo.sp_paymentprintchqdetails_result
LANGUAGE plpgsql AS $$
BEGIN
	RETURN QUERY
	SELECT sp_paymentprintchqdetails.invid, j.jobnumber::varchar, p.pvid, p.pvref::varchar, p.pvdate::timestamp,
	       ta.firstname::varchar, c.chequeno::varchar, c.chequedate::timestamp, c.amount::numeric
	FROM dbo.tbl_payment p
	JOIN dbo.tbl_paymentchqdetail c ON c.pvid = p.pvid AND coalesce(c.ischqcancelled, false) = false
	LEFT JOIN dbo.tbl_job j ON j.jobid = sp_paymentprintchqdetails.invid
	LEFT JOIN dbo.tbl_account ta ON ta.geninfoid = p.geninfoid_paytoaccount
	WHERE coalesce(p.iscancelled, false) = false
	  AND EXISTS (SELECT 1 FROM dbo.tbl_paymentdetail pd WHERE pd.pvid = p.pvid
	              AND pd.jobid = sp_paymentprintchqdetails.invid AND coalesce(pd.iscancelled, false) = false)
	ORDER BY p.pvid, c.row_id;
END $$;

-- Cheque @Number already in use on bank account @GenInfoID: payment cheques ("Payments") and
-- expense cheques ("Expense"), cancelled cheques left out. PvId is 0 on expense rows.
DROP FUNCTION IF EXISTS dbo.sp_getduplicatepaychequenumber(varchar, integer);
DROP TYPE IF EXISTS dbo.sp_getduplicatepaychequenumber_result;
CREATE TYPE dbo.sp_getduplicatepaychequenumber_result AS ("pv date" timestamp, "pv ref" varchar, customer varchar,
	"cheque date" timestamp, "cheque no" varchar, amount numeric, "account name" varchar, "used in" varchar,
	pvid integer, geninfoid integer);
CREATE OR REPLACE FUNCTION dbo.sp_getduplicatepaychequenumber(number varchar, geninfoid integer)
RETURNS SETOF dbo.sp_getduplicatepaychequenumber_result
LANGUAGE plpgsql AS $$
BEGIN
	RETURN QUERY
	SELECT p.pvdate::timestamp, p.pvref::varchar, ta.firstname::varchar, c.chequedate::timestamp,
	       c.chequeno::varchar, coalesce(c.amount, 0)::numeric, ma.firstname::varchar, 'Payments'::varchar,
	       p.pvid, p.geninfoid_paymodeaccount
	FROM dbo.tbl_paymentchqdetail c
	JOIN dbo.tbl_payment p ON p.pvid = c.pvid
	LEFT JOIN dbo.tbl_account ma ON ma.geninfoid = p.geninfoid_paymodeaccount
	LEFT JOIN dbo.tbl_account ta ON ta.geninfoid = p.geninfoid_paytoaccount
	WHERE btrim(c.chequeno) = btrim(sp_getduplicatepaychequenumber.number)
	  AND p.geninfoid_paymodeaccount = sp_getduplicatepaychequenumber.geninfoid
	  AND coalesce(c.ischqcancelled, false) = false
	UNION ALL
	SELECT e.jexpdate::timestamp, j.jobnumber::varchar, cu.firstname::varchar, e.chequedate::timestamp,
	       e.chequeno::varchar, coalesce(e.expamount, 0)::numeric, ea.firstname::varchar, 'Expense'::varchar,
	       0, e.geninfoid_accountname
	FROM dbo.tbl_jobexpense e
	LEFT JOIN dbo.tbl_job j ON j.jobid = e.jobid
	LEFT JOIN dbo.tbl_account cu ON cu.geninfoid = j.geninfoid
	LEFT JOIN dbo.tbl_account ea ON ea.geninfoid = e.geninfoid_accountname
	WHERE btrim(e.chequeno) = btrim(sp_getduplicatepaychequenumber.number)
	  AND e.geninfoid_accountname = sp_getduplicatepaychequenumber.geninfoid
	  AND coalesce(e.ischqcancelled, false) = false AND coalesce(e.inactive, false) = false;
END $$;

-- J12 cheques --------------------------------------------------------------------------------

-- Result 1 when cheque number @ChequeNo is used on account @GenInfoId by a payment or an
-- expense (cheque not cancelled), else 0. Numbers are compared as integers (the service passes
-- an int, so leading zeros are lost).
DROP FUNCTION IF EXISTS dbo.sp_getchqused(integer, integer, integer);
CREATE OR REPLACE FUNCTION dbo.sp_getchqused(chequeno integer, geninfoid integer, INOUT result integer)
LANGUAGE plpgsql AS $$
BEGIN
	result := CASE WHEN EXISTS (
		SELECT 1 FROM dbo.tbl_paymentchqdetail c JOIN dbo.tbl_payment p ON p.pvid = c.pvid
		WHERE p.geninfoid_paymodeaccount = sp_getchqused.geninfoid AND coalesce(c.ischqcancelled, false) = false
		  AND btrim(c.chequeno) ~ '^[0-9]{1,9}$' AND btrim(c.chequeno)::integer = sp_getchqused.chequeno)
	  OR EXISTS (
		SELECT 1 FROM dbo.tbl_jobexpense e
		WHERE e.geninfoid_accountname = sp_getchqused.geninfoid AND coalesce(e.ischqcancelled, false) = false
		  AND coalesce(e.inactive, false) = false
		  AND btrim(e.chequeno) ~ '^[0-9]{1,9}$' AND btrim(e.chequeno)::integer = sp_getchqused.chequeno)
	THEN 1 ELSE 0 END;
END $$;

DROP FUNCTION IF EXISTS dbo.sp_getcancelledchequesearch(varchar, integer, integer);
DROP TYPE IF EXISTS dbo.sp_getcancelledchequesearch_result;
CREATE TYPE dbo.sp_getcancelledchequesearch_result AS ("account name" varchar, "cheque no" varchar,
	"cancel date" timestamp, remarks varchar, "add by" varchar, "add date" timestamp, "edit by" varchar,
	"edit date" timestamp, cancelchequeid integer, geninfoid integer);
CREATE OR REPLACE FUNCTION dbo.sp_getcancelledchequesearch(chqno varchar, accid integer, topn integer)
RETURNS SETOF dbo.sp_getcancelledchequesearch_result
LANGUAGE plpgsql AS $$
BEGIN
	RETURN QUERY
	SELECT a.firstname::varchar, cc.chequeno::varchar, cc.canceldt::timestamp, cc.remarks::varchar,
	       cc.addby::varchar, cc.adddt::timestamp, cc.editby::varchar, cc.editdt::timestamp, cc.cancelchequeid, cc.geninfoid
	FROM dbo.tbl_cancelledcheque cc
	LEFT JOIN dbo.tbl_account a ON a.geninfoid = cc.geninfoid
	WHERE (NOT dbo.pay_has_text(sp_getcancelledchequesearch.chqno) OR cc.chequeno ILIKE '%' || btrim(sp_getcancelledchequesearch.chqno) || '%')
	  AND (coalesce(sp_getcancelledchequesearch.accid, 0) = 0 OR cc.geninfoid = sp_getcancelledchequesearch.accid)
	ORDER BY cc.cancelchequeid DESC
	LIMIT nullif(coalesce(sp_getcancelledchequesearch.topn, 0), 0);
END $$;

DROP FUNCTION IF EXISTS dbo.sp_getcancelledchqnumber(varchar, integer);
DROP TYPE IF EXISTS dbo.sp_getcancelledchqnumber_result;
CREATE TYPE dbo.sp_getcancelledchqnumber_result AS ("cancel date" timestamp, "cheque no" varchar,
	"account name" varchar, remarks varchar, "add by" varchar, "add date" timestamp, "edit by" varchar,
	"edit date" timestamp, cancelchequeid integer, geninfoid integer);
CREATE OR REPLACE FUNCTION dbo.sp_getcancelledchqnumber(number varchar, geninfoid integer)
RETURNS SETOF dbo.sp_getcancelledchqnumber_result
LANGUAGE plpgsql AS $$
BEGIN
	RETURN QUERY
	SELECT cc.canceldt::timestamp, cc.chequeno::varchar, a.firstname::varchar, cc.remarks::varchar,
	       cc.addby::varchar, cc.adddt::timestamp, cc.editby::varchar, cc.editdt::timestamp, cc.cancelchequeid, cc.geninfoid
	FROM dbo.tbl_cancelledcheque cc
	LEFT JOIN dbo.tbl_account a ON a.geninfoid = cc.geninfoid
	WHERE btrim(cc.chequeno) = btrim(sp_getcancelledchqnumber.number)
	  AND cc.geninfoid = sp_getcancelledchqnumber.geninfoid;
END $$;

-- Cheques in use: expense cheques ("Expense") and payment cheques ("Payments"), cancelled ones left
-- out. UsedIN '' or null means both.
DROP FUNCTION IF EXISTS dbo.sp_getchequeinusereports(integer, integer, varchar, date, date, date, date, date, date, varchar);
DROP TYPE IF EXISTS dbo.sp_getchequeinusereports_result;
CREATE TYPE dbo.sp_getchequeinusereports_result AS ("account name" varchar, "cheque date" timestamp,
	"cheque no" varchar, "cheque amount" numeric, "job date" timestamp, "job no" varchar, "pv date" timestamp,
	"pv ref" varchar, customer varchar, "paid to" varchar, "used in" varchar, "add by" varchar,
	"add date" timestamp, "edit by" varchar, "edit date" timestamp, geninfoid integer);
CREATE OR REPLACE FUNCTION dbo.sp_getchequeinusereports(topn integer, accountid integer, usedin varchar,
	chequedatefrom date, chequedateto date, addfrom date, addto date, editfrom date, editto date, chequenumber varchar)
RETURNS SETOF dbo.sp_getchequeinusereports_result
LANGUAGE plpgsql AS $$
BEGIN
	RETURN QUERY
	SELECT u.* FROM (
		SELECT ea.firstname::varchar AS acc, e.chequedate::timestamp AS chqdate, e.chequeno::varchar AS chqno,
		       coalesce(e.expamount, 0)::numeric, j.jobdate::timestamp, j.jobnumber::varchar,
		       NULL::timestamp, NULL::varchar, cu.firstname::varchar, ia.jobinctypedesc::varchar,
		       'Expense'::varchar AS usedin, e.addby::varchar, e.adddt::timestamp AS adddate, e.editby::varchar,
		       e.editdt::timestamp AS editdate, e.geninfoid_accountname AS gid
		FROM dbo.tbl_jobexpense e
		LEFT JOIN dbo.tbl_job j ON j.jobid = e.jobid
		LEFT JOIN dbo.tbl_account cu ON cu.geninfoid = j.geninfoid
		LEFT JOIN dbo.tbl_account ea ON ea.geninfoid = e.geninfoid_accountname
		LEFT JOIN dbo.tbl_jobincomeaccounts ia ON ia.jobinctypeid = e.jobinctypeid
		WHERE dbo.pay_has_text(e.chequeno) AND coalesce(e.ischqcancelled, false) = false
		  AND coalesce(e.inactive, false) = false
		UNION ALL
		SELECT ma.firstname::varchar, c.chequedate::timestamp, c.chequeno::varchar, coalesce(c.amount, 0)::numeric,
		       NULL::timestamp, NULL::varchar, p.pvdate::timestamp, p.pvref::varchar, NULL::varchar,
		       ta.firstname::varchar, 'Payments'::varchar, p.addby::varchar, p.adddt::timestamp, p.editby::varchar,
		       p.editdt::timestamp, p.geninfoid_paymodeaccount
		FROM dbo.tbl_paymentchqdetail c
		JOIN dbo.tbl_payment p ON p.pvid = c.pvid
		LEFT JOIN dbo.tbl_account ma ON ma.geninfoid = p.geninfoid_paymodeaccount
		LEFT JOIN dbo.tbl_account ta ON ta.geninfoid = p.geninfoid_paytoaccount
		WHERE coalesce(c.ischqcancelled, false) = false) u
	WHERE u.gid IS NOT NULL
	  AND (coalesce(sp_getchequeinusereports.accountid, 0) = 0 OR u.gid = sp_getchequeinusereports.accountid)
	  AND (NOT dbo.pay_has_text(sp_getchequeinusereports.usedin) OR u.usedin = btrim(sp_getchequeinusereports.usedin))
	  AND (NOT dbo.pay_has_date(sp_getchequeinusereports.chequedatefrom) OR u.chqdate::date >= sp_getchequeinusereports.chequedatefrom)
	  AND (NOT dbo.pay_has_date(sp_getchequeinusereports.chequedateto) OR u.chqdate::date <= sp_getchequeinusereports.chequedateto)
	  AND (NOT dbo.pay_has_date(sp_getchequeinusereports.addfrom) OR u.adddate::date >= sp_getchequeinusereports.addfrom)
	  AND (NOT dbo.pay_has_date(sp_getchequeinusereports.addto) OR u.adddate::date <= sp_getchequeinusereports.addto)
	  AND (NOT dbo.pay_has_date(sp_getchequeinusereports.editfrom) OR u.editdate::date >= sp_getchequeinusereports.editfrom)
	  AND (NOT dbo.pay_has_date(sp_getchequeinusereports.editto) OR u.editdate::date <= sp_getchequeinusereports.editto)
	  AND (NOT dbo.pay_has_text(sp_getchequeinusereports.chequenumber) OR u.chqno ILIKE '%' || btrim(sp_getchequeinusereports.chequenumber) || '%')
	ORDER BY u.chqdate DESC NULLS LAST, u.chqno
	LIMIT nullif(coalesce(sp_getchequeinusereports.topn, 0), 0);
END $$;

-- J14 reports --------------------------------------------------------------------------------

-- Movements of bank accounts (accounts with a BankId, or of type 4): receipts into the account
-- (credit), payment cheques drawn on it and payments without cheques (debit), expenses booked to
-- it (debit). Cancelled documents and cheques are left out.
DROP FUNCTION IF EXISTS dbo.rpt_bank_movements();
CREATE OR REPLACE FUNCTION dbo.rpt_bank_movements()
RETURNS TABLE(geninfoid integer, bankid integer, mdate timestamp, chequeno varchar, details varchar,
	debit numeric, credit numeric, kind integer)
LANGUAGE sql STABLE AS $$
	SELECT m.* FROM (
		SELECT r.geninfoid_rvaccount, 0, r.rvdate::timestamp, r.chequeno::varchar, ('Receipt ' || coalesce(r.rvref, ''))::varchar,
		       0::numeric, coalesce(r.amount, 0)::numeric, 1
		FROM dbo.tbl_receipt r WHERE coalesce(r.iscancelled, false) = false
		UNION ALL
		SELECT p.geninfoid_paymodeaccount, 0, coalesce(c.chequedate, p.pvdate)::timestamp, c.chequeno::varchar,
		       ('Payment ' || coalesce(p.pvref, ''))::varchar, coalesce(c.amount, 0)::numeric, 0::numeric, 2
		FROM dbo.tbl_paymentchqdetail c JOIN dbo.tbl_payment p ON p.pvid = c.pvid
		WHERE coalesce(p.iscancelled, false) = false AND coalesce(c.ischqcancelled, false) = false
		UNION ALL
		SELECT p.geninfoid_paymodeaccount, 0, p.pvdate::timestamp, NULL::varchar,
		       ('Payment ' || coalesce(p.pvref, ''))::varchar, coalesce(p.amount, 0)::numeric, 0::numeric, 2
		FROM dbo.tbl_payment p
		WHERE coalesce(p.iscancelled, false) = false
		  AND NOT EXISTS (SELECT 1 FROM dbo.tbl_paymentchqdetail c WHERE c.pvid = p.pvid)
		UNION ALL
		SELECT e.geninfoid_accountname, 0, coalesce(e.chequedate, e.jexpdate)::timestamp, e.chequeno::varchar,
		       'Expense'::varchar, coalesce(e.expamount, 0)::numeric, 0::numeric, 3
		FROM dbo.tbl_jobexpense e
		WHERE coalesce(e.inactive, false) = false AND coalesce(e.ischqcancelled, false) = false
	) m(geninfoid, bankid, mdate, chequeno, details, debit, credit, kind)
	JOIN dbo.tbl_account a ON a.geninfoid = m.geninfoid
	WHERE coalesce(a.bankid, 0) <> 0 OR a.typeid = 4
$$;

DROP FUNCTION IF EXISTS dbo.sp_getallbankstatements(date, date, integer, integer);
DROP TYPE IF EXISTS dbo.sp_getallbankstatements_result;
CREATE TYPE dbo.sp_getallbankstatements_result AS (orderby integer, chequedate varchar, chequeno varchar,
	details varchar, debit numeric, credit numeric, firstname varchar, bankname varchar, chqdate timestamp,
	bankid integer, geninfoid integer, predebit numeric, precredit numeric, balance numeric);
CREATE OR REPLACE FUNCTION dbo.sp_getallbankstatements(startdate date, enddate date, bankid integer, accid integer)
RETURNS SETOF dbo.sp_getallbankstatements_result
LANGUAGE plpgsql AS $$
BEGIN
	RETURN QUERY
	SELECT (row_number() OVER (PARTITION BY m.geninfoid ORDER BY m.mdate, m.kind, m.chequeno))::integer,
	       to_char(m.mdate, 'DD/MM/YYYY')::varchar, m.chequeno, left(m.details, 17)::varchar, m.debit, m.credit,
	       a.firstname::varchar, b.bankname::varchar, m.mdate, coalesce(a.bankid, 0), m.geninfoid,
	       0::numeric, 0::numeric, 0::numeric
	FROM dbo.rpt_bank_movements() m
	JOIN dbo.tbl_account a ON a.geninfoid = m.geninfoid
	LEFT JOIN dbo.tbl_bank b ON b.bankid = a.bankid
	WHERE (NOT dbo.pay_has_date(sp_getallbankstatements.startdate) OR m.mdate::date >= sp_getallbankstatements.startdate)
	  AND (NOT dbo.pay_has_date(sp_getallbankstatements.enddate) OR m.mdate::date <= sp_getallbankstatements.enddate)
	  AND (coalesce(sp_getallbankstatements.bankid, 0) = 0 OR a.bankid = sp_getallbankstatements.bankid)
	  AND (coalesce(sp_getallbankstatements.accid, 0) = 0 OR m.geninfoid = sp_getallbankstatements.accid)
	ORDER BY coalesce(a.bankid, 0), m.geninfoid, m.mdate, m.kind, m.chequeno;
END $$;

-- Totals before @StartDate per account, with the opening balance (as a credit, when its date is
-- before @StartDate or not set).
DROP FUNCTION IF EXISTS dbo.sp_getallpreviousbankstatements(date, integer, integer);
DROP TYPE IF EXISTS dbo.sp_getallpreviousbankstatements_result;
CREATE TYPE dbo.sp_getallpreviousbankstatements_result AS (predebit numeric, precredit numeric, bankid integer, geninfoid integer);
CREATE OR REPLACE FUNCTION dbo.sp_getallpreviousbankstatements(startdate date, bankid integer, accid integer)
RETURNS SETOF dbo.sp_getallpreviousbankstatements_result
LANGUAGE plpgsql AS $$
BEGIN
	RETURN QUERY
	SELECT coalesce(sum(x.debit), 0)::numeric, coalesce(sum(x.credit), 0)::numeric, coalesce(a.bankid, 0), a.geninfoid
	FROM (SELECT m.geninfoid, m.debit, m.credit FROM dbo.rpt_bank_movements() m
	      WHERE m.mdate::date < sp_getallpreviousbankstatements.startdate
	      UNION ALL
	      SELECT oa.geninfoid, 0::numeric, oa.openingbalamount::numeric FROM dbo.tbl_account oa
	      WHERE coalesce(oa.openingbalamount, 0) <> 0
	        AND (oa.openingbaldt IS NULL OR oa.openingbaldt::date < sp_getallpreviousbankstatements.startdate)
	        AND (coalesce(oa.bankid, 0) <> 0 OR oa.typeid = 4)) x
	JOIN dbo.tbl_account a ON a.geninfoid = x.geninfoid
	WHERE (coalesce(sp_getallpreviousbankstatements.bankid, 0) = 0 OR a.bankid = sp_getallpreviousbankstatements.bankid)
	  AND (coalesce(sp_getallpreviousbankstatements.accid, 0) = 0 OR a.geninfoid = sp_getallpreviousbankstatements.accid)
	GROUP BY coalesce(a.bankid, 0), a.geninfoid;
END $$;

-- Expense report. The date range applies only when @IsDateChecked = 1; every id filter is 0 for
-- all: JobTypeId (job), JobId, ExpTypeId (type of the expense account), ExpAccId (expense
-- account), JobIncTypeId (expense head), AccId (the job's customer). ExpTitle is not used.
DROP FUNCTION IF EXISTS dbo.sp_getallexpenses(varchar, integer, date, date, integer, integer, integer, integer, integer, integer);
DROP TYPE IF EXISTS dbo.sp_getallexpenses_result;
CREATE TYPE dbo.sp_getallexpenses_result AS ("exp date" timestamp, "job date" timestamp, "job ref" varchar,
	customer varchar, "job expense" varchar, "exp account" varchar, "account type" varchar, "cheque no" varchar,
	"cheque date" timestamp, amount numeric, remarks varchar);
CREATE OR REPLACE FUNCTION dbo.sp_getallexpenses(exptitle varchar, isdatechecked integer, startdate date, enddate date,
	jobtypeid integer, jobid integer, exptypeid integer, expaccid integer, jobinctypeid integer, accid integer)
RETURNS SETOF dbo.sp_getallexpenses_result
LANGUAGE plpgsql AS $$
BEGIN
	RETURN QUERY
	SELECT e.jexpdate::timestamp, j.jobdate::timestamp, j.jobnumber::varchar, cu.firstname::varchar,
	       ia.jobinctypedesc::varchar, ea.firstname::varchar, et.typename::varchar, e.chequeno::varchar,
	       e.chequedate::timestamp, e.expamount::numeric, e.remarks::varchar
	FROM dbo.tbl_jobexpense e
	LEFT JOIN dbo.tbl_job j ON j.jobid = e.jobid
	LEFT JOIN dbo.tbl_account cu ON cu.geninfoid = j.geninfoid
	LEFT JOIN dbo.tbl_account ea ON ea.geninfoid = e.geninfoid_accountname
	LEFT JOIN dbo.tbl_accounttype et ON et.typeid = ea.typeid
	LEFT JOIN dbo.tbl_jobincomeaccounts ia ON ia.jobinctypeid = e.jobinctypeid
	WHERE coalesce(e.inactive, false) = false
	  AND (coalesce(sp_getallexpenses.isdatechecked, 0) <> 1
	       OR ((NOT dbo.pay_has_date(sp_getallexpenses.startdate) OR e.jexpdate::date >= sp_getallexpenses.startdate)
	           AND (NOT dbo.pay_has_date(sp_getallexpenses.enddate) OR e.jexpdate::date <= sp_getallexpenses.enddate)))
	  AND (coalesce(sp_getallexpenses.jobtypeid, 0) = 0 OR j.jobtypeid = sp_getallexpenses.jobtypeid)
	  AND (coalesce(sp_getallexpenses.jobid, 0) = 0 OR e.jobid = sp_getallexpenses.jobid)
	  AND (coalesce(sp_getallexpenses.exptypeid, 0) = 0 OR ea.typeid = sp_getallexpenses.exptypeid)
	  AND (coalesce(sp_getallexpenses.expaccid, 0) = 0 OR e.geninfoid_accountname = sp_getallexpenses.expaccid)
	  AND (coalesce(sp_getallexpenses.jobinctypeid, 0) = 0 OR e.jobinctypeid = sp_getallexpenses.jobinctypeid)
	  AND (coalesce(sp_getallexpenses.accid, 0) = 0 OR j.geninfoid = sp_getallexpenses.accid)
	ORDER BY e.jexpdate, j.jobnumber, e.jobexpenseid;
END $$;

-- Invoices (not temporary) with their totals, for the customer reports; the invoiced account is
-- the job's InvoiceTo, else its customer.
DROP FUNCTION IF EXISTS dbo.rpt_invoices();
CREATE OR REPLACE FUNCTION dbo.rpt_invoices()
RETURNS TABLE(invid integer, geninfoid integer, invdate timestamp, invnumber varchar, jobdate timestamp,
	jobnumber varchar, markup numeric, invamount numeric, total numeric)
LANGUAGE sql STABLE AS $$
	SELECT i.invid, coalesce(nullif(j.invoiceto, 0), j.geninfoid), i.invdate::timestamp, i.invnumber::varchar,
	       j.jobdate::timestamp, j.jobnumber::varchar,
	       coalesce((SELECT sum(d.invmarkup) FROM dbo.tbl_invoicedetail d WHERE d.invid = i.invid), 0)::numeric,
	       coalesce((SELECT sum(d.invamount) FROM dbo.tbl_invoicedetail d WHERE d.invid = i.invid), 0)::numeric,
	       dbo.pay_invoice_total(i.invid)
	FROM dbo.tbl_invoice i JOIN dbo.tbl_job j ON j.jobid = i.invid
	WHERE coalesce(i.istemporary, false) = false
$$;

-- Receipt lines (not cancelled) with the amount they settle.
DROP FUNCTION IF EXISTS dbo.rpt_receipt_lines(integer);
CREATE OR REPLACE FUNCTION dbo.rpt_receipt_lines(p_isloss integer)
RETURNS TABLE(rvid integer, geninfoid integer, rvdate timestamp, rvref varchar, jobid integer, settled numeric)
LANGUAGE sql STABLE AS $$
	SELECT r.rvid, r.geninfoid_rvinvoiceto, r.rvdate::timestamp, r.rvref::varchar, rd.jobid,
	       (coalesce(rd.amount, 0) + coalesce(rd.discount, 0)
	        + CASE WHEN coalesce(p_isloss, 1) <> 0 THEN coalesce(rd.loss, 0) ELSE 0 END)::numeric
	FROM dbo.tbl_receipt r JOIN dbo.tbl_receiptdetail rd ON rd.rvid = r.rvid
	WHERE coalesce(r.iscancelled, false) = false AND coalesce(rd.iscancelled, false) = false
$$;

DROP FUNCTION IF EXISTS dbo.sp_getallmarkups(date, date, integer);
DROP TYPE IF EXISTS dbo.sp_getallmarkups_result;
CREATE TYPE dbo.sp_getallmarkups_result AS ("job date" timestamp, "job ref" varchar, "inv date" timestamp,
	"inv ref" varchar, customer varchar, "exp amount" numeric, markup numeric, "inv amount" numeric);
CREATE OR REPLACE FUNCTION dbo.sp_getallmarkups(startdate date, enddate date, accid integer)
RETURNS SETOF dbo.sp_getallmarkups_result
LANGUAGE plpgsql AS $$
BEGIN
	RETURN QUERY
	SELECT v.jobdate, v.jobnumber, v.invdate, v.invnumber, a.firstname::varchar, v.invamount - v.markup, v.markup, v.invamount
	FROM dbo.rpt_invoices() v
	LEFT JOIN dbo.tbl_account a ON a.geninfoid = v.geninfoid
	WHERE (NOT dbo.pay_has_date(sp_getallmarkups.startdate) OR v.invdate::date >= sp_getallmarkups.startdate)
	  AND (NOT dbo.pay_has_date(sp_getallmarkups.enddate) OR v.invdate::date <= sp_getallmarkups.enddate)
	  AND (coalesce(sp_getallmarkups.accid, 0) = 0 OR v.geninfoid = sp_getallmarkups.accid)
	ORDER BY v.invdate, v.invnumber;
END $$;

-- Outstanding per invoiced account as on @AsOn: invoices - receipts (as the detailed form).
-- AccId 0 = all accounts; CustType is the account TypeId (0 = all). "Invoice to" is the invoiced
-- account's name (the summarized report keeps only it, the contact numbers, Balance and Followup by).
DROP FUNCTION IF EXISTS dbo.sp_outstandingstmtsummarized(integer, integer, date);
DROP TYPE IF EXISTS dbo.sp_outstandingstmtsummarized_result;
CREATE TYPE dbo.sp_outstandingstmtsummarized_result AS (geninfoid integer, customer varchar, "invoice to" varchar,
	"phone no" varchar, "mobile no" varchar, "fax no" varchar, "followup by" varchar, "inv amount" numeric,
	received numeric, balance numeric);
CREATE OR REPLACE FUNCTION dbo.sp_outstandingstmtsummarized(accid integer, custtype integer, ason date)
RETURNS SETOF dbo.sp_outstandingstmtsummarized_result
LANGUAGE plpgsql AS $$
BEGIN
	RETURN QUERY
	SELECT x.geninfoid, x.firstname, x.firstname, x.phone, x.mobile, x.fax, x.followupby, x.inv, x.rec, x.inv - x.rec
	FROM (SELECT a.geninfoid, a.firstname::varchar AS firstname,
	             (SELECT string_agg(n.contactnmbr, ', ') FROM dbo.tbl_accountcontactnmbr n WHERE n.geninfoid = a.geninfoid AND n.conatcttype = 'P')::varchar AS phone,
	             (SELECT string_agg(n.contactnmbr, ', ') FROM dbo.tbl_accountcontactnmbr n WHERE n.geninfoid = a.geninfoid AND n.conatcttype = 'M')::varchar AS mobile,
	             (SELECT string_agg(n.contactnmbr, ', ') FROM dbo.tbl_accountcontactnmbr n WHERE n.geninfoid = a.geninfoid AND n.conatcttype = 'F')::varchar AS fax,
	             a.followupby::varchar AS followupby,
	             coalesce((SELECT sum(v.total) FROM dbo.rpt_invoices() v WHERE v.geninfoid = a.geninfoid
	                       AND (NOT dbo.pay_has_date(sp_outstandingstmtsummarized.ason) OR v.invdate::date <= sp_outstandingstmtsummarized.ason)), 0)::numeric AS inv,
	             coalesce((SELECT sum(l.settled) FROM dbo.rpt_receipt_lines(1) l WHERE l.geninfoid = a.geninfoid
	                       AND (NOT dbo.pay_has_date(sp_outstandingstmtsummarized.ason) OR l.rvdate::date <= sp_outstandingstmtsummarized.ason)), 0)::numeric AS rec
	      FROM dbo.tbl_account a
	      WHERE a.geninfoid <> 0
	        AND (coalesce(sp_outstandingstmtsummarized.accid, 0) = 0 OR a.geninfoid = sp_outstandingstmtsummarized.accid)
	        AND (coalesce(sp_outstandingstmtsummarized.custtype, 0) = 0 OR a.typeid = sp_outstandingstmtsummarized.custtype)) x
	WHERE x.inv - x.rec <> 0
	ORDER BY x.firstname;
END $$;

-- One row per invoice with something outstanding on @StatementPeriodTo (invoices dated in
-- From..To when @IsARange = 1, else up to To). Balance is the invoice's outstanding amount; BBF is
-- 0 (the service computes the running figures). Receipt losses count as settled when @IsLoss = 1.
DROP FUNCTION IF EXISTS dbo.sp_getalloutstandingstmtdetailed(integer, integer, date, date, integer, integer, integer);
DROP TYPE IF EXISTS dbo.sp_getalloutstandingstmtdetailed_result;
CREATE TYPE dbo.sp_getalloutstandingstmtdetailed_result AS (geninfoid integer, customer varchar, jobid integer,
	"job date" timestamp, "job ref" varchar, "inv date" timestamp, "inv ref" varchar, "inv amount" numeric,
	received numeric, balance numeric, bbf numeric, runningtotal numeric, displaylogo boolean);
CREATE OR REPLACE FUNCTION dbo.sp_getalloutstandingstmtdetailed(accid integer, custtype integer,
	statementperiodfrom date, statementperiodto date, displaylogo integer, isloss integer, isarange integer)
RETURNS SETOF dbo.sp_getalloutstandingstmtdetailed_result
LANGUAGE plpgsql AS $$
BEGIN
	RETURN QUERY
	SELECT x.geninfoid, x.firstname, x.invid, x.jobdate, x.jobnumber, x.invdate, x.invnumber, x.total, x.rec,
	       x.total - x.rec, 0::numeric, 0::numeric, coalesce(sp_getalloutstandingstmtdetailed.displaylogo, 0) <> 0
	FROM (SELECT v.geninfoid, a.firstname::varchar AS firstname, v.invid, v.jobdate, v.jobnumber, v.invdate,
	             v.invnumber, v.total,
	             coalesce((SELECT sum(l.settled) FROM dbo.rpt_receipt_lines(coalesce(sp_getalloutstandingstmtdetailed.isloss, 0)) l
	                       WHERE l.jobid = v.invid
	                         AND (NOT dbo.pay_has_date(sp_getalloutstandingstmtdetailed.statementperiodto)
	                              OR l.rvdate::date <= sp_getalloutstandingstmtdetailed.statementperiodto)), 0)::numeric AS rec
	      FROM dbo.rpt_invoices() v
	      JOIN dbo.tbl_account a ON a.geninfoid = v.geninfoid
	      WHERE (coalesce(sp_getalloutstandingstmtdetailed.accid, 0) = 0 OR v.geninfoid = sp_getalloutstandingstmtdetailed.accid)
	        AND (coalesce(sp_getalloutstandingstmtdetailed.custtype, 0) = 0 OR a.typeid = sp_getalloutstandingstmtdetailed.custtype)
	        AND (NOT dbo.pay_has_date(sp_getalloutstandingstmtdetailed.statementperiodto)
	             OR v.invdate::date <= sp_getalloutstandingstmtdetailed.statementperiodto)
	        AND (coalesce(sp_getalloutstandingstmtdetailed.isarange, 0) <> 1
	             OR NOT dbo.pay_has_date(sp_getalloutstandingstmtdetailed.statementperiodfrom)
	             OR v.invdate::date >= sp_getalloutstandingstmtdetailed.statementperiodfrom)) x
	WHERE x.total - x.rec <> 0
	ORDER BY x.geninfoid, x.invdate, x.invid;
END $$;

-- Customer ledger in From..To: invoices (debit) and receipts (credit), chronological per customer.
DROP FUNCTION IF EXISTS dbo.sp_getallstatementofaccounts(integer, integer, date, date, integer);
DROP TYPE IF EXISTS dbo.sp_getallstatementofaccounts_result;
CREATE TYPE dbo.sp_getallstatementofaccounts_result AS (customerid integer, customer varchar, "doc date" timestamp,
	"doc type" varchar, "doc ref" varchar, "job ref" varchar, debit numeric, credit numeric, predebit numeric,
	precredit numeric, balance numeric, displaylogo boolean);
CREATE OR REPLACE FUNCTION dbo.sp_getallstatementofaccounts(accid integer, custtype integer, statementfrom date,
	statementto date, displaylogo integer)
RETURNS SETOF dbo.sp_getallstatementofaccounts_result
LANGUAGE plpgsql AS $$
BEGIN
	RETURN QUERY
	SELECT d.gid, a.firstname::varchar, d.ddate, d.dtype, d.dref, d.jref, d.debit, d.credit,
	       0::numeric, 0::numeric, 0::numeric, coalesce(sp_getallstatementofaccounts.displaylogo, 0) <> 0
	FROM (SELECT v.geninfoid AS gid, v.invdate AS ddate, 'Invoice'::varchar AS dtype, v.invnumber AS dref,
	             v.jobnumber AS jref, v.total AS debit, 0::numeric AS credit, 1 AS k, v.invid AS id
	      FROM dbo.rpt_invoices() v
	      UNION ALL
	      SELECT l.geninfoid, l.rvdate, 'Receipt'::varchar, l.rvref, NULL::varchar, 0::numeric, sum(l.settled)::numeric, 2, l.rvid
	      FROM dbo.rpt_receipt_lines(1) l
	      GROUP BY l.geninfoid, l.rvdate, l.rvref, l.rvid) d
	JOIN dbo.tbl_account a ON a.geninfoid = d.gid
	WHERE (coalesce(sp_getallstatementofaccounts.accid, 0) = 0 OR d.gid = sp_getallstatementofaccounts.accid)
	  AND (coalesce(sp_getallstatementofaccounts.custtype, 0) = 0 OR a.typeid = sp_getallstatementofaccounts.custtype)
	  AND (NOT dbo.pay_has_date(sp_getallstatementofaccounts.statementfrom) OR d.ddate::date >= sp_getallstatementofaccounts.statementfrom)
	  AND (NOT dbo.pay_has_date(sp_getallstatementofaccounts.statementto) OR d.ddate::date <= sp_getallstatementofaccounts.statementto)
	ORDER BY d.gid, d.ddate, d.k, d.id;
END $$;

-- Debit (opening balance + invoices) and credit (receipts) before @StatementFrom per customer.
DROP FUNCTION IF EXISTS dbo.sp_getallpreviousstatementofaccounts(integer, integer, date);
DROP TYPE IF EXISTS dbo.sp_getallpreviousstatementofaccounts_result;
CREATE TYPE dbo.sp_getallpreviousstatementofaccounts_result AS (customerid integer, predebit numeric, precredit numeric);
CREATE OR REPLACE FUNCTION dbo.sp_getallpreviousstatementofaccounts(accid integer, custtype integer, statementfrom date)
RETURNS SETOF dbo.sp_getallpreviousstatementofaccounts_result
LANGUAGE plpgsql AS $$
BEGIN
	RETURN QUERY
	SELECT d.gid, coalesce(sum(d.debit), 0)::numeric, coalesce(sum(d.credit), 0)::numeric
	FROM (SELECT v.geninfoid AS gid, v.total AS debit, 0::numeric AS credit, v.invdate AS ddate FROM dbo.rpt_invoices() v
	      UNION ALL
	      SELECT l.geninfoid, 0::numeric, l.settled, l.rvdate FROM dbo.rpt_receipt_lines(1) l
	      UNION ALL
	      SELECT oa.geninfoid, oa.openingbalamount::numeric, 0::numeric, coalesce(oa.openingbaldt, timestamp '1900-01-01')
	      FROM dbo.tbl_account oa WHERE coalesce(oa.openingbalamount, 0) <> 0) d
	JOIN dbo.tbl_account a ON a.geninfoid = d.gid
	WHERE (coalesce(sp_getallpreviousstatementofaccounts.accid, 0) = 0 OR d.gid = sp_getallpreviousstatementofaccounts.accid)
	  AND (coalesce(sp_getallpreviousstatementofaccounts.custtype, 0) = 0 OR a.typeid = sp_getallpreviousstatementofaccounts.custtype)
	  AND dbo.pay_has_date(sp_getallpreviousstatementofaccounts.statementfrom)
	  AND d.ddate::date < sp_getallpreviousstatementofaccounts.statementfrom
	GROUP BY d.gid;
END $$;

-- J15 DBRefresh ------------------------------------------------------------------------------
-- On SQL Server these re-create the procedure a screen is about to use (fresh plans). The
-- PostgreSQL functions above plan afresh per call and read no materialized view, so there is
-- nothing to refresh: each returns 0 and changes no data. A plain scalar function also answers
-- the composable call form (SELECT dbo.sp_AlterGetInvoiceSearch()) that DBDataContext maps.

CREATE OR REPLACE FUNCTION dbo.sp_altergetalloutstandingstmtdetailed() RETURNS integer
LANGUAGE plpgsql AS $$ BEGIN RETURN 0; END $$;
CREATE OR REPLACE FUNCTION dbo.sp_altergetallstatementofaccounts() RETURNS integer
LANGUAGE plpgsql AS $$ BEGIN RETURN 0; END $$;
CREATE OR REPLACE FUNCTION dbo.sp_altergetinvoicesearch() RETURNS integer
LANGUAGE plpgsql AS $$ BEGIN RETURN 0; END $$;
CREATE OR REPLACE FUNCTION dbo.sp_altergetpaymentdetailbycreditor() RETURNS integer
LANGUAGE plpgsql AS $$ BEGIN RETURN 0; END $$;
CREATE OR REPLACE FUNCTION dbo.sp_altergetpaymentdetailbydebtor() RETURNS integer
LANGUAGE plpgsql AS $$ BEGIN RETURN 0; END $$;
CREATE OR REPLACE FUNCTION dbo.sp_altergetpendinginvoicesdetails() RETURNS integer
LANGUAGE plpgsql AS $$ BEGIN RETURN 0; END $$;
CREATE OR REPLACE FUNCTION dbo.sp_alteroutstandingstmtsummarized() RETURNS integer
LANGUAGE plpgsql AS $$ BEGIN RETURN 0; END $$;
