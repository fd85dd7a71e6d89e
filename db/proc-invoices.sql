-- Stored procedures of the invoices (J8), proforma invoices (J9) and receipts (J10) groups,
-- as PL/pgSQL functions (PostgreSQL stands in for SQL Server; see the README).
-- An invoice's and a proforma invoice's InvId is its job's JobId.
-- A procedure whose parameters share names with its result columns returns SETOF dbo.<name>_result.
-- Search filters: a date before 1900 (the client's null, DateTime.MinValue) or NULL means any;
-- an int 0 or NULL means any; for the int flags 1 means yes and any other non-zero value no;
-- TopN 0 means no limit; text filters match anywhere in the value, case-insensitively.

-- ---------------------------------------------------------------- helpers

-- Amounts owed per job: invoiced jobs owe their invoice total including VAT, jobs not yet
-- invoiced owe their active expenses. Received counts Amount + Discount + Loss of receipt lines
-- whose receipt and line are not cancelled.
CREATE OR REPLACE FUNCTION dbo.inv_jobbalances()
RETURNS TABLE(geninfoid integer, jobid integer, jobnumber varchar, jobdate timestamp, invid integer,
	invnumber varchar, invdate timestamp, isinvoiced boolean, totalamount numeric, received numeric, balance numeric)
LANGUAGE sql STABLE AS $$
	SELECT coalesce(j.invoiceto, j.geninfoid), j.jobid, j.jobnumber::varchar, j.jobdate::timestamp, i.invid,
		i.invnumber::varchar, i.invdate::timestamp, (i.invid IS NOT NULL),
		t.total, coalesce(r.received, 0)::numeric, (t.total - coalesce(r.received, 0))::numeric
	FROM dbo.tbl_job j
	LEFT JOIN dbo.tbl_invoice i ON i.invid = j.jobid
	CROSS JOIN LATERAL (SELECT CASE WHEN i.invid IS NOT NULL
			THEN (SELECT coalesce(sum(d.invamtincvat), 0) FROM dbo.tbl_invoicedetail d WHERE d.invid = i.invid)::numeric
			ELSE (SELECT coalesce(sum(e.expamount), 0) FROM dbo.tbl_jobexpense e WHERE e.jobid = j.jobid AND coalesce(e.inactive, false) = false)::numeric
		END AS total) t
	LEFT JOIN LATERAL (SELECT sum(coalesce(rd.amount, 0) + coalesce(rd.discount, 0) + coalesce(rd.loss, 0)) AS received
		FROM dbo.tbl_receiptdetail rd JOIN dbo.tbl_receipt rc ON rc.rvid = rd.rvid
		WHERE rd.jobid = j.jobid AND coalesce(rc.iscancelled, false) = false AND coalesce(rd.iscancelled, false) = false) r ON true
	WHERE coalesce(j.inactive, false) = false
$$;

-- ---------------------------------------------------------------- J8 invoices

-- The three table-valued parameters arrive as json: an array with one object per row, keys "c1",
-- "c2", … by column position (the order of the DataTable columns in SaveInvoice).
-- A datetime as a SQL Server datetime column keeps it (1/300 s, read back to the millisecond):
-- the table types of usp_SaveInvoice hold datetime, and LINQ to SQL later compares the stored
-- value with the one it read when it updates the row.
CREATE OR REPLACE FUNCTION dbo.inv_datetime(t timestamp) RETURNS timestamp
LANGUAGE sql IMMUTABLE AS $$
	SELECT date_trunc('second', t) + round(round(extract(microseconds FROM t) % 1000000 * 0.0003) / 0.3) * interval '1 millisecond'
$$;

DROP FUNCTION IF EXISTS dbo.usp_saveinvoice(json, json, json);
CREATE OR REPLACE FUNCTION dbo.usp_saveinvoice(invoice json, invoicedetails json, jobdata json)
RETURNS TABLE(result integer)
LANGUAGE plpgsql AS $$
#variable_conflict use_column
DECLARE
	v record;
	vinvid integer;
BEGIN
	FOR v IN SELECT * FROM json_to_recordset(coalesce(usp_saveinvoice.invoice, '[]'::json)) AS t(c1 timestamp, c2 smallint,
		c3 varchar, c4 boolean, c5 varchar, c6 timestamp, c7 smallint, c8 timestamp, c9 smallint, c10 integer, c11 numeric,
		c12 varchar, c13 varchar, c14 varchar, c15 varchar, c16 varchar, c17 boolean, c18 smallint) LOOP
		vinvid := v.c10;
		IF EXISTS (SELECT 1 FROM dbo.tbl_invoice t WHERE t.invid = vinvid) THEN
			UPDATE dbo.tbl_invoice t SET invdate = dbo.inv_datetime(v.c1), invtypeid = v.c2, typeno = v.c3, isactive = v.c4, remarks = v.c5,
				editdt = dbo.inv_datetime(v.c8), inveditbyid = v.c9, invmarkup = v.c11, editby = v.c15, invtypedesc = v.c16,
				istemporary = v.c17, shipmentid = v.c18
			WHERE t.invid = vinvid;
		ELSE
			INSERT INTO dbo.tbl_invoice (invdate, invtypeid, typeno, isactive, remarks, adddt, invaddbyid, editdt,
				inveditbyid, invid, invmarkup, invprefix, invref, addby, editby, invtypedesc, istemporary, shipmentid)
			VALUES (dbo.inv_datetime(v.c1), v.c2, v.c3, v.c4, v.c5, dbo.inv_datetime(v.c6), v.c7, dbo.inv_datetime(v.c8), v.c9, vinvid, v.c11, v.c12, v.c13, v.c14, v.c15, v.c16, v.c17, v.c18);
		END IF;
	END LOOP;

	FOR v IN SELECT * FROM json_to_recordset(coalesce(usp_saveinvoice.jobdata, '[]'::json)) AS t(c1 integer, c2 smallint,
		c3 varchar, c4 timestamp, c5 timestamp, c6 varchar, c7 boolean, c8 boolean, c9 integer) LOOP
		UPDATE dbo.tbl_job j SET invoiceto = v.c1, carrierid = v.c2, carrierdesc = v.c3, arrivaldate = dbo.inv_datetime(v.c4),
			deliverydate = dbo.inv_datetime(v.c5), transportername = v.c6, hasinactiveinvoice = v.c7, invoiced = v.c8
		WHERE j.jobid = v.c9;
	END LOOP;

	IF vinvid IS NOT NULL THEN
		DELETE FROM dbo.tbl_invoicedetail t WHERE t.invid = vinvid;
	END IF;
	INSERT INTO dbo.tbl_invoicedetail (jobinctypeid, invnarration, invmarkup, invamount, invid, "vat%", vatamount, invamtincvat)
	SELECT d.c1, d.c2, d.c3, d.c4, d.c5, d.c6, d.c7, d.c8
	FROM json_to_recordset(coalesce(usp_saveinvoice.invoicedetails, '[]'::json)) AS d(c1 smallint, c2 varchar, c3 numeric,
		c4 numeric, c5 integer, c6 double precision, c7 double precision, c8 double precision);

	RETURN QUERY SELECT 1;
END $$;

-- Job header to prefill an invoice or proforma invoice.
DROP TYPE IF EXISTS dbo.sp_getinvoicedatawhileadd_result CASCADE;
CREATE TYPE dbo.sp_getinvoicedatawhileadd_result AS (jobid integer, jobnumber varchar, jobdate timestamp, jobtypeid smallint, joblocation varchar,
	geninfoid integer, customer varchar, invoiceto integer, invoicetoname varchar, carrierid smallint,
	carrierdesc varchar, arrivaldate timestamp, deliverydate timestamp, transportername varchar,
	hasinactiveinvoice boolean, invoiced boolean);
CREATE OR REPLACE FUNCTION dbo.sp_getinvoicedatawhileadd(jobid integer)
RETURNS SETOF dbo.sp_getinvoicedatawhileadd_result
LANGUAGE plpgsql STABLE AS $$
#variable_conflict use_column
BEGIN
	RETURN QUERY SELECT j.jobid, j.jobnumber::varchar, j.jobdate::timestamp, j.jobtypeid::smallint, j.joblocation::varchar,
		j.geninfoid, c.firstname::varchar, j.invoiceto, it.firstname::varchar, j.carrierid::smallint,
		j.carrierdesc::varchar, j.arrivaldate::timestamp, j.deliverydate::timestamp, j.transportername::varchar,
		j.hasinactiveinvoice, j.invoiced
	FROM dbo.tbl_job j
	LEFT JOIN dbo.tbl_account c ON c.geninfoid = j.geninfoid
	LEFT JOIN dbo.tbl_account it ON it.geninfoid = j.invoiceto
	WHERE j.jobid = sp_getinvoicedatawhileadd.jobid;
END $$;

DROP TYPE IF EXISTS dbo.sp_getinvoicedatawhileedit_result CASCADE;
CREATE TYPE dbo.sp_getinvoicedatawhileedit_result AS (jobid integer, jobnumber varchar, jobdate timestamp, jobtypeid smallint, joblocation varchar,
	geninfoid integer, customer varchar, invoiceto integer, invoicetoname varchar, carrierid smallint,
	carrierdesc varchar, arrivaldate timestamp, deliverydate timestamp, transportername varchar,
	hasinactiveinvoice boolean, invoiced boolean,
	invid integer, invdate timestamp, invprefix varchar, invref varchar, invnumber varchar, invtypeid smallint,
	invtypedesc varchar, typeno varchar, remarks varchar, isactive boolean, istemporary boolean, shipmentid smallint,
	invmarkup numeric, adddt timestamp, invaddbyid smallint, addby varchar, editdt timestamp, inveditbyid smallint,
	editby varchar);
CREATE OR REPLACE FUNCTION dbo.sp_getinvoicedatawhileedit(invid integer)
RETURNS SETOF dbo.sp_getinvoicedatawhileedit_result
LANGUAGE plpgsql STABLE AS $$
#variable_conflict use_column
BEGIN
	RETURN QUERY SELECT j.jobid, j.jobnumber::varchar, j.jobdate::timestamp, j.jobtypeid::smallint, j.joblocation::varchar,
		j.geninfoid, c.firstname::varchar, j.invoiceto, it.firstname::varchar, j.carrierid::smallint,
		j.carrierdesc::varchar, j.arrivaldate::timestamp, j.deliverydate::timestamp, j.transportername::varchar,
		j.hasinactiveinvoice, j.invoiced,
		i.invid, i.invdate::timestamp, i.invprefix::varchar, i.invref::varchar, i.invnumber::varchar, i.invtypeid::smallint,
		i.invtypedesc::varchar, i.typeno::varchar, i.remarks::varchar, i.isactive, i.istemporary, i.shipmentid::smallint,
		i.invmarkup::numeric, i.adddt::timestamp, i.invaddbyid::smallint, i.addby::varchar, i.editdt::timestamp,
		i.inveditbyid::smallint, i.editby::varchar
	FROM dbo.tbl_invoice i
	JOIN dbo.tbl_job j ON j.jobid = i.invid
	LEFT JOIN dbo.tbl_account c ON c.geninfoid = j.geninfoid
	LEFT JOIN dbo.tbl_account it ON it.geninfoid = j.invoiceto
	WHERE i.invid = sp_getinvoicedatawhileedit.invid;
END $$;

-- One row per income account of the service type (JobTypeId 1 Air, 2 Sea, 3 Exp, 4 Land, as
-- TELSATOR_DLL.CommonFunctions.ServiceID) or already on the invoice, with the invoice's line.
-- A JobLocation starting with "int" takes VATForInternational, any other VATForDomestic.
DROP TYPE IF EXISTS dbo.sp_getinvoicedetails_result CASCADE;
CREATE TYPE dbo.sp_getinvoicedetails_result AS (invdetailid integer, jobinctypeid smallint, jobinctypedesc varchar, expamount numeric, markup numeric,
	invamount numeric, invnarration varchar, vatpercent double precision, vatamount double precision,
	invamtincvat double precision);
CREATE OR REPLACE FUNCTION dbo.sp_getinvoicedetails(invid integer, jobtypeid integer, joblocation varchar)
RETURNS SETOF dbo.sp_getinvoicedetails_result
LANGUAGE plpgsql STABLE AS $$
#variable_conflict use_column
BEGIN
	RETURN QUERY SELECT d.invdetailid, a.jobinctypeid::smallint, a.jobinctypedesc::varchar, coalesce(e.exp, 0)::numeric,
		d.invmarkup::numeric, coalesce(d.invamount, coalesce(e.exp, 0) + coalesce(d.invmarkup, 0))::numeric,
		d.invnarration::varchar,
		coalesce(d."vat%", CASE WHEN lower(sp_getinvoicedetails.joblocation) LIKE 'int%' THEN a.vatforinternational ELSE a.vatfordomestic END)::double precision,
		d.vatamount::double precision, d.invamtincvat::double precision
	FROM dbo.tbl_jobincomeaccounts a
	LEFT JOIN dbo.tbl_invoicedetail d ON d.invid = sp_getinvoicedetails.invid AND d.jobinctypeid = a.jobinctypeid
	LEFT JOIN LATERAL (SELECT sum(x.expamount) AS exp FROM dbo.tbl_jobexpense x
		WHERE x.jobid = sp_getinvoicedetails.invid AND x.jobinctypeid = a.jobinctypeid AND coalesce(x.inactive, false) = false) e ON true
	WHERE a.jobinctypeid <> 0
		AND (d.invid IS NOT NULL
			OR (sp_getinvoicedetails.jobtypeid = 1 AND a.air) OR (sp_getinvoicedetails.jobtypeid = 2 AND a.sea)
			OR (sp_getinvoicedetails.jobtypeid = 3 AND a.exp) OR (sp_getinvoicedetails.jobtypeid = 4 AND a.land))
	ORDER BY a.jinctypedisporder, a.jobinctypeid, d.invdetailid;
END $$;

DROP FUNCTION IF EXISTS dbo.sp_getinvoicesearchdetails(date, date, date, date, date, date, date, date, varchar, varchar, varchar, varchar,
	integer, integer, integer, integer, integer, integer, integer, integer, integer, integer, integer, integer, integer, integer, integer, varchar);
DROP TYPE IF EXISTS dbo.sp_getinvoicesearchdetails_result CASCADE;
CREATE TYPE dbo.sp_getinvoicesearchdetails_result AS (print boolean, on_hold boolean, istemporary boolean, shipment varchar, inv_date timestamp, inv_ref varchar,
	job_date timestamp, job_ref varchar, joblocation varchar, customer varchar, invoice_to varchar, exp_amount numeric,
	markup numeric, inv_amount numeric, vatamount double precision, "final amount" double precision, balance numeric,
	paid numeric, returned numeric, net_balance numeric, number varchar, inv_type varchar, type_no varchar,
	arrival_on timestamp, delivery_on timestamp, add_by varchar, add_date timestamp, edit_by varchar, edit_date timestamp,
	invid integer);
CREATE OR REPLACE FUNCTION dbo.sp_getinvoicesearchdetails(startinvdate date, endinvdate date, startjobdate date, endjobdate date,
	startinvadddate date, endinvadddate date, startinveditdate date, endinveditdate date, amount varchar, jobref varchar,
	invref varchar, typenumber varchar, invtypeid integer, jobtypeid integer, customerid integer, invoicedtoid integer,
	storagelocid integer, originid integer, imexid integer, imextypeid integer, imextypemodeid integer, cargotypeid integer,
	carrierid integer, invhold integer, temporary integer, topn integer, shipment integer, joblocation varchar)
RETURNS SETOF dbo.sp_getinvoicesearchdetails_result
LANGUAGE plpgsql STABLE AS $$
#variable_conflict use_column
BEGIN
	RETURN QUERY SELECT false, (coalesce(i.isactive, true) = false), coalesce(i.istemporary, false), s.shipment::varchar,
		i.invdate::timestamp, i.invnumber::varchar, j.jobdate::timestamp, j.jobnumber::varchar, j.joblocation::varchar,
		c.firstname::varchar, it.firstname::varchar, coalesce(e.exp, 0)::numeric, coalesce(d.markup, 0)::numeric,
		coalesce(d.amt, 0)::numeric, coalesce(d.vat, 0)::double precision, coalesce(d.fin, 0)::double precision,
		coalesce(d.fin, 0)::numeric, coalesce(r.paid, 0)::numeric, coalesce(r.ret, 0)::numeric,
		(coalesce(d.fin, 0)::numeric - coalesce(r.paid, 0) - coalesce(r.ret, 0))::numeric,
		j.bol::varchar, i.invtypedesc::varchar, i.typeno::varchar, j.arrivaldate::timestamp, j.deliverydate::timestamp,
		i.addby::varchar, i.adddt::timestamp, i.editby::varchar, i.editdt::timestamp, i.invid
	FROM dbo.tbl_invoice i
	JOIN dbo.tbl_job j ON j.jobid = i.invid
	LEFT JOIN dbo.tbl_account c ON c.geninfoid = j.geninfoid
	LEFT JOIN dbo.tbl_account it ON it.geninfoid = j.invoiceto
	LEFT JOIN dbo.tbl_shipment s ON s.id = i.shipmentid
	LEFT JOIN LATERAL (SELECT sum(x.invmarkup) AS markup, sum(x.invamount) AS amt, sum(x.vatamount) AS vat, sum(x.invamtincvat) AS fin
		FROM dbo.tbl_invoicedetail x WHERE x.invid = i.invid) d ON true
	LEFT JOIN LATERAL (SELECT sum(x.expamount) AS exp FROM dbo.tbl_jobexpense x
		WHERE x.jobid = i.invid AND coalesce(x.inactive, false) = false) e ON true
	LEFT JOIN LATERAL (SELECT sum(rd.amount) AS paid, sum(coalesce(rd.discount, 0) + coalesce(rd.loss, 0)) AS ret
		FROM dbo.tbl_receiptdetail rd JOIN dbo.tbl_receipt rc ON rc.rvid = rd.rvid
		WHERE rd.jobid = i.invid AND coalesce(rc.iscancelled, false) = false AND coalesce(rd.iscancelled, false) = false) r ON true
	WHERE (sp_getinvoicesearchdetails.startinvdate IS NULL OR sp_getinvoicesearchdetails.startinvdate < '1900-01-01' OR i.invdate::date >= sp_getinvoicesearchdetails.startinvdate)
		AND (sp_getinvoicesearchdetails.endinvdate IS NULL OR sp_getinvoicesearchdetails.endinvdate < '1900-01-01' OR i.invdate::date <= sp_getinvoicesearchdetails.endinvdate)
		AND (sp_getinvoicesearchdetails.startjobdate IS NULL OR sp_getinvoicesearchdetails.startjobdate < '1900-01-01' OR j.jobdate::date >= sp_getinvoicesearchdetails.startjobdate)
		AND (sp_getinvoicesearchdetails.endjobdate IS NULL OR sp_getinvoicesearchdetails.endjobdate < '1900-01-01' OR j.jobdate::date <= sp_getinvoicesearchdetails.endjobdate)
		AND (sp_getinvoicesearchdetails.startinvadddate IS NULL OR sp_getinvoicesearchdetails.startinvadddate < '1900-01-01' OR i.adddt::date >= sp_getinvoicesearchdetails.startinvadddate)
		AND (sp_getinvoicesearchdetails.endinvadddate IS NULL OR sp_getinvoicesearchdetails.endinvadddate < '1900-01-01' OR i.adddt::date <= sp_getinvoicesearchdetails.endinvadddate)
		AND (sp_getinvoicesearchdetails.startinveditdate IS NULL OR sp_getinvoicesearchdetails.startinveditdate < '1900-01-01' OR i.editdt::date >= sp_getinvoicesearchdetails.startinveditdate)
		AND (sp_getinvoicesearchdetails.endinveditdate IS NULL OR sp_getinvoicesearchdetails.endinveditdate < '1900-01-01' OR i.editdt::date <= sp_getinvoicesearchdetails.endinveditdate)
		AND (coalesce(sp_getinvoicesearchdetails.amount, '') = '' OR coalesce(d.fin, 0)::numeric::text LIKE '%' || sp_getinvoicesearchdetails.amount || '%'
			OR coalesce(d.amt, 0)::text LIKE '%' || sp_getinvoicesearchdetails.amount || '%')
		AND (coalesce(sp_getinvoicesearchdetails.jobref, '') = '' OR j.jobnumber ILIKE '%' || sp_getinvoicesearchdetails.jobref || '%')
		AND (coalesce(sp_getinvoicesearchdetails.invref, '') = '' OR i.invnumber ILIKE '%' || sp_getinvoicesearchdetails.invref || '%')
		AND (coalesce(sp_getinvoicesearchdetails.typenumber, '') = '' OR i.typeno ILIKE '%' || sp_getinvoicesearchdetails.typenumber || '%')
		AND (coalesce(sp_getinvoicesearchdetails.joblocation, '') = '' OR j.joblocation ILIKE '%' || sp_getinvoicesearchdetails.joblocation || '%')
		AND (coalesce(sp_getinvoicesearchdetails.invtypeid, 0) = 0 OR i.invtypeid = sp_getinvoicesearchdetails.invtypeid)
		AND (coalesce(sp_getinvoicesearchdetails.jobtypeid, 0) = 0 OR j.jobtypeid = sp_getinvoicesearchdetails.jobtypeid)
		AND (coalesce(sp_getinvoicesearchdetails.customerid, 0) = 0 OR j.geninfoid = sp_getinvoicesearchdetails.customerid)
		AND (coalesce(sp_getinvoicesearchdetails.invoicedtoid, 0) = 0 OR j.invoiceto = sp_getinvoicesearchdetails.invoicedtoid)
		AND (coalesce(sp_getinvoicesearchdetails.storagelocid, 0) = 0 OR j.storagelocid = sp_getinvoicesearchdetails.storagelocid)
		AND (coalesce(sp_getinvoicesearchdetails.originid, 0) = 0 OR j.countryid = sp_getinvoicesearchdetails.originid)
		AND (coalesce(sp_getinvoicesearchdetails.imexid, 0) = 0 OR j.imexid = sp_getinvoicesearchdetails.imexid)
		AND (coalesce(sp_getinvoicesearchdetails.imextypeid, 0) = 0 OR j.imextypeid = sp_getinvoicesearchdetails.imextypeid)
		AND (coalesce(sp_getinvoicesearchdetails.imextypemodeid, 0) = 0 OR j.imextypemodeid = sp_getinvoicesearchdetails.imextypemodeid)
		AND (coalesce(sp_getinvoicesearchdetails.cargotypeid, 0) = 0 OR j.cargotypeid = sp_getinvoicesearchdetails.cargotypeid)
		AND (coalesce(sp_getinvoicesearchdetails.carrierid, 0) = 0 OR j.carrierid = sp_getinvoicesearchdetails.carrierid)
		AND (coalesce(sp_getinvoicesearchdetails.shipment, 0) = 0 OR i.shipmentid = sp_getinvoicesearchdetails.shipment)
		AND (coalesce(sp_getinvoicesearchdetails.invhold, 0) = 0 OR (coalesce(i.isactive, true) = false) = (sp_getinvoicesearchdetails.invhold = 1))
		AND (coalesce(sp_getinvoicesearchdetails.temporary, 0) = 0 OR coalesce(i.istemporary, false) = (sp_getinvoicesearchdetails.temporary = 1))
	ORDER BY i.invdate DESC, i.invid DESC
	LIMIT CASE WHEN coalesce(sp_getinvoicesearchdetails.topn, 0) > 0 THEN sp_getinvoicesearchdetails.topn END;
END $$;

-- Print rows of the invoice of a job: the header repeated on each of its lines (one row with
-- null line values when it has no lines). DisplayLogo is passed back for the report.
DROP TYPE IF EXISTS dbo.sp_getinvoiceprintdetails_result CASCADE;
CREATE TYPE dbo.sp_getinvoiceprintdetails_result AS (jobid integer, displaylogo integer, invid integer, invnumber varchar, invdate timestamp, invtypedesc varchar,
	typeno varchar, shipment varchar, remarks varchar, invoicetoname varchar, invoicetoaddress varchar, invoicetopobox varchar,
	invoicetovatno varchar, jobnumber varchar, jobdate timestamp, carrierdesc varchar, arrivaldate timestamp,
	deliverydate timestamp, jobinctypeid smallint, jobinctypedesc varchar, invnarration varchar, invamount numeric,
	vatpercent double precision, vatamount double precision, invamtincvat double precision);
CREATE OR REPLACE FUNCTION dbo.sp_getinvoiceprintdetails(jobid integer, displaylogo integer)
RETURNS SETOF dbo.sp_getinvoiceprintdetails_result
LANGUAGE plpgsql STABLE AS $$
#variable_conflict use_column
BEGIN
	RETURN QUERY SELECT j.jobid, sp_getinvoiceprintdetails.displaylogo, i.invid, i.invnumber::varchar, i.invdate::timestamp,
		i.invtypedesc::varchar, i.typeno::varchar, s.shipment::varchar, i.remarks::varchar,
		a.firstname::varchar, a.address::varchar, a.pobox::varchar, a.vatno::varchar,
		j.jobnumber::varchar, j.jobdate::timestamp, j.carrierdesc::varchar, j.arrivaldate::timestamp, j.deliverydate::timestamp,
		d.jobinctypeid::smallint, ia.jobinctypedesc::varchar, d.invnarration::varchar, d.invamount::numeric,
		d."vat%"::double precision, d.vatamount::double precision, d.invamtincvat::double precision
	FROM dbo.tbl_invoice i
	JOIN dbo.tbl_job j ON j.jobid = i.invid
	LEFT JOIN dbo.tbl_account a ON a.geninfoid = coalesce(j.invoiceto, j.geninfoid)
	LEFT JOIN dbo.tbl_shipment s ON s.id = i.shipmentid
	LEFT JOIN dbo.tbl_invoicedetail d ON d.invid = i.invid
	LEFT JOIN dbo.tbl_jobincomeaccounts ia ON ia.jobinctypeid = d.jobinctypeid
	WHERE i.invid = sp_getinvoiceprintdetails.jobid
	ORDER BY ia.jinctypedisporder, d.jobinctypeid, d.invdetailid;
END $$;

-- Cheques of the job's expenses, printed with its invoice.
DROP TYPE IF EXISTS dbo.sp_getinvoiceprintchqdetails_result CASCADE;
CREATE TYPE dbo.sp_getinvoiceprintchqdetails_result AS (jobid integer, jobnumber varchar, invnumber varchar, jobinctypedesc varchar, accountname varchar,
	chequeno varchar, chequedate timestamp, bankname varchar, expamount numeric);
CREATE OR REPLACE FUNCTION dbo.sp_getinvoiceprintchqdetails(jobid integer)
RETURNS SETOF dbo.sp_getinvoiceprintchqdetails_result
LANGUAGE plpgsql STABLE AS $$
#variable_conflict use_column
BEGIN
	RETURN QUERY SELECT j.jobid, j.jobnumber::varchar, i.invnumber::varchar, e.jobinctypedesc::varchar,
		coalesce(a.firstname, e.expenseaccountname)::varchar, e.chequeno::varchar, e.chequedate::timestamp,
		a.bankname::varchar, e.expamount::numeric
	FROM dbo.tbl_jobexpense e
	JOIN dbo.tbl_job j ON j.jobid = e.jobid
	LEFT JOIN dbo.tbl_invoice i ON i.invid = j.jobid
	LEFT JOIN dbo.tbl_account a ON a.geninfoid = e.geninfoid_accountname
	WHERE e.jobid = sp_getinvoiceprintchqdetails.jobid AND coalesce(e.inactive, false) = false
		AND coalesce(e.chequeno, '') <> ''
	ORDER BY e.chequedate, e.jobexpenseid;
END $$;

-- ---------------------------------------------------------------- J9 proforma invoices

DROP TYPE IF EXISTS dbo.sp_getproformainvoicedatawhileadd_result CASCADE;
CREATE TYPE dbo.sp_getproformainvoicedatawhileadd_result AS (jobid integer, jobnumber varchar, jobdate timestamp, jobtypeid smallint, joblocation varchar,
	geninfoid integer, customer varchar, invoiceto integer, invoicetoname varchar, carrierid smallint,
	carrierdesc varchar, arrivaldate timestamp, deliverydate timestamp, transportername varchar,
	hasinactiveinvoice boolean, invoiced boolean, proformainvoiced boolean);
CREATE OR REPLACE FUNCTION dbo.sp_getproformainvoicedatawhileadd(jobid integer)
RETURNS SETOF dbo.sp_getproformainvoicedatawhileadd_result
LANGUAGE plpgsql STABLE AS $$
#variable_conflict use_column
BEGIN
	RETURN QUERY SELECT a.*, j.proformainvoiced
	FROM dbo.sp_getinvoicedatawhileadd(sp_getproformainvoicedatawhileadd.jobid) a
	JOIN dbo.tbl_job j ON j.jobid = a.jobid;
END $$;

DROP TYPE IF EXISTS dbo.sp_getproformainvoicedatawhileedit_result CASCADE;
CREATE TYPE dbo.sp_getproformainvoicedatawhileedit_result AS (jobid integer, jobnumber varchar, jobdate timestamp, jobtypeid smallint, joblocation varchar,
	geninfoid integer, customer varchar, invoiceto integer, invoicetoname varchar, carrierid smallint,
	carrierdesc varchar, arrivaldate timestamp, deliverydate timestamp, transportername varchar,
	hasinactiveinvoice boolean, invoiced boolean, proformainvoiced boolean,
	invid integer, invdate timestamp, invprefix varchar, invref varchar, invnumber varchar, invtypeid smallint,
	invtypedesc varchar, typeno varchar, remarks varchar, isactive boolean, istemporary boolean, shipmentid smallint,
	invmarkup numeric, adddt timestamp, invaddbyid smallint, addby varchar, editdt timestamp, inveditbyid smallint,
	editby varchar, isinvoicecreated boolean);
CREATE OR REPLACE FUNCTION dbo.sp_getproformainvoicedatawhileedit(invid integer)
RETURNS SETOF dbo.sp_getproformainvoicedatawhileedit_result
LANGUAGE plpgsql STABLE AS $$
#variable_conflict use_column
BEGIN
	RETURN QUERY SELECT a.*,
		i.invid, i.invdate::timestamp, i.invprefix::varchar, i.invref::varchar, i.invnumber::varchar, i.invtypeid::smallint,
		i.invtypedesc::varchar, i.typeno::varchar, i.remarks::varchar, i.isactive, i.istemporary, i.shipmentid::smallint,
		i.invmarkup::numeric, i.adddt::timestamp, i.invaddbyid::smallint, i.addby::varchar, i.editdt::timestamp,
		i.inveditbyid::smallint, i.editby::varchar, coalesce(i.isinvoicecreated, false)
	FROM dbo.tbl_proformainvoice i
	CROSS JOIN LATERAL dbo.sp_getproformainvoicedatawhileadd(i.invid) a
	WHERE i.invid = sp_getproformainvoicedatawhileedit.invid;
END $$;

DROP TYPE IF EXISTS dbo.sp_getproformainvoicedetails_result CASCADE;
CREATE TYPE dbo.sp_getproformainvoicedetails_result AS (jobinctypeid smallint, jobinctypedesc varchar, expamount numeric, markup numeric,
	invamount numeric, invnarration varchar, vatpercent double precision, vatamount double precision,
	invamtincvat double precision);
CREATE OR REPLACE FUNCTION dbo.sp_getproformainvoicedetails(invid integer, jobtypeid integer, joblocation varchar)
RETURNS SETOF dbo.sp_getproformainvoicedetails_result
LANGUAGE plpgsql STABLE AS $$
#variable_conflict use_column
BEGIN
	RETURN QUERY SELECT a.jobinctypeid::smallint, a.jobinctypedesc::varchar, coalesce(e.exp, 0)::numeric,
		d.invmarkup::numeric, coalesce(d.invamount, coalesce(e.exp, 0) + coalesce(d.invmarkup, 0))::numeric,
		d.invnarration::varchar,
		coalesce(d."vat%", CASE WHEN lower(sp_getproformainvoicedetails.joblocation) LIKE 'int%' THEN a.vatforinternational ELSE a.vatfordomestic END)::double precision,
		d.vatamount::double precision, d.invamtincvat::double precision
	FROM dbo.tbl_jobincomeaccounts a
	LEFT JOIN dbo.tbl_proformainvoicedetail d ON d.invid = sp_getproformainvoicedetails.invid AND d.jobinctypeid = a.jobinctypeid
	LEFT JOIN LATERAL (SELECT sum(x.expamount) AS exp FROM dbo.tbl_jobexpense x
		WHERE x.jobid = sp_getproformainvoicedetails.invid AND x.jobinctypeid = a.jobinctypeid AND coalesce(x.inactive, false) = false) e ON true
	WHERE a.jobinctypeid <> 0
		AND (d.invid IS NOT NULL
			OR (sp_getproformainvoicedetails.jobtypeid = 1 AND a.air) OR (sp_getproformainvoicedetails.jobtypeid = 2 AND a.sea)
			OR (sp_getproformainvoicedetails.jobtypeid = 3 AND a.exp) OR (sp_getproformainvoicedetails.jobtypeid = 4 AND a.land))
	ORDER BY a.jinctypedisporder, a.jobinctypeid;
END $$;

CREATE OR REPLACE FUNCTION dbo.sp_saveproformainvoicedetails(jobinctypeid integer, invnarration varchar, invmarkup numeric,
	invamount numeric, invid integer, vatpercent double precision, vatamount double precision, invamtincvat double precision)
RETURNS integer
LANGUAGE plpgsql AS $$
BEGIN
	INSERT INTO dbo.tbl_proformainvoicedetail (jobinctypeid, invnarration, invmarkup, invamount, invid, "vat%", vatamount, invamtincvat)
	VALUES ($1, $2, $3, $4, $5, $6, $7, $8);
	RETURN 0;
END $$;

CREATE OR REPLACE FUNCTION dbo.sp_deleteproformainvoicedetails(invid integer)
RETURNS integer
LANGUAGE plpgsql AS $$
BEGIN
	DELETE FROM dbo.tbl_proformainvoicedetail d WHERE d.invid = $1;
	RETURN 0;
END $$;

DROP FUNCTION IF EXISTS dbo.sp_getproformainvoicesearchdetails(date, date, date, date, date, date, date, date, varchar, varchar, varchar, varchar,
	integer, integer, integer, integer, integer, integer, integer, integer, integer, integer, integer, integer, integer, varchar, integer);
DROP TYPE IF EXISTS dbo.sp_getproformainvoicesearchdetails_result CASCADE;
CREATE TYPE dbo.sp_getproformainvoicesearchdetails_result AS (print boolean, shipment varchar, inv_date timestamp, inv_ref varchar,
	job_date timestamp, job_ref varchar, joblocation varchar, customer varchar, invoice_to varchar, exp_amount numeric,
	markup numeric, inv_amount numeric, vatamount double precision, "final amount" double precision, balance numeric,
	paid numeric, returned numeric, net_balance numeric, number varchar, inv_type varchar, type_no varchar,
	arrival_on timestamp, delivery_on timestamp, add_by varchar, add_date timestamp, edit_by varchar, edit_date timestamp,
	invid integer);
CREATE OR REPLACE FUNCTION dbo.sp_getproformainvoicesearchdetails(startinvdate date, endinvdate date, startjobdate date, endjobdate date,
	startinvadddate date, endinvadddate date, startinveditdate date, endinveditdate date, amount varchar, jobref varchar,
	invref varchar, typenumber varchar, invtypeid integer, jobtypeid integer, customerid integer, invoicedtoid integer,
	storagelocid integer, originid integer, imexid integer, imextypeid integer, imextypemodeid integer, cargotypeid integer,
	carrierid integer, topn integer, shipment integer, joblocation varchar, isinvoicecreated integer)
RETURNS SETOF dbo.sp_getproformainvoicesearchdetails_result
LANGUAGE plpgsql STABLE AS $$
#variable_conflict use_column
BEGIN
	RETURN QUERY SELECT false, s.shipment::varchar,
		i.invdate::timestamp, i.invnumber::varchar, j.jobdate::timestamp, j.jobnumber::varchar, j.joblocation::varchar,
		c.firstname::varchar, it.firstname::varchar, coalesce(e.exp, 0)::numeric, coalesce(d.markup, 0)::numeric,
		coalesce(d.amt, 0)::numeric, coalesce(d.vat, 0)::double precision, coalesce(d.fin, 0)::double precision,
		coalesce(d.fin, 0)::numeric, coalesce(r.paid, 0)::numeric, coalesce(r.ret, 0)::numeric,
		(coalesce(d.fin, 0)::numeric - coalesce(r.paid, 0) - coalesce(r.ret, 0))::numeric,
		j.bol::varchar, i.invtypedesc::varchar, i.typeno::varchar, j.arrivaldate::timestamp, j.deliverydate::timestamp,
		i.addby::varchar, i.adddt::timestamp, i.editby::varchar, i.editdt::timestamp, i.invid
	FROM dbo.tbl_proformainvoice i
	JOIN dbo.tbl_job j ON j.jobid = i.invid
	LEFT JOIN dbo.tbl_account c ON c.geninfoid = j.geninfoid
	LEFT JOIN dbo.tbl_account it ON it.geninfoid = j.invoiceto
	LEFT JOIN dbo.tbl_shipment s ON s.id = i.shipmentid
	LEFT JOIN LATERAL (SELECT sum(x.invmarkup) AS markup, sum(x.invamount) AS amt, sum(x.vatamount) AS vat, sum(x.invamtincvat) AS fin
		FROM dbo.tbl_proformainvoicedetail x WHERE x.invid = i.invid) d ON true
	LEFT JOIN LATERAL (SELECT sum(x.expamount) AS exp FROM dbo.tbl_jobexpense x
		WHERE x.jobid = i.invid AND coalesce(x.inactive, false) = false) e ON true
	LEFT JOIN LATERAL (SELECT sum(rd.amount) AS paid, sum(coalesce(rd.discount, 0) + coalesce(rd.loss, 0)) AS ret
		FROM dbo.tbl_receiptdetail rd JOIN dbo.tbl_receipt rc ON rc.rvid = rd.rvid
		WHERE rd.jobid = i.invid AND coalesce(rc.iscancelled, false) = false AND coalesce(rd.iscancelled, false) = false) r ON true
	WHERE (sp_getproformainvoicesearchdetails.startinvdate IS NULL OR sp_getproformainvoicesearchdetails.startinvdate < '1900-01-01' OR i.invdate::date >= sp_getproformainvoicesearchdetails.startinvdate)
		AND (sp_getproformainvoicesearchdetails.endinvdate IS NULL OR sp_getproformainvoicesearchdetails.endinvdate < '1900-01-01' OR i.invdate::date <= sp_getproformainvoicesearchdetails.endinvdate)
		AND (sp_getproformainvoicesearchdetails.startjobdate IS NULL OR sp_getproformainvoicesearchdetails.startjobdate < '1900-01-01' OR j.jobdate::date >= sp_getproformainvoicesearchdetails.startjobdate)
		AND (sp_getproformainvoicesearchdetails.endjobdate IS NULL OR sp_getproformainvoicesearchdetails.endjobdate < '1900-01-01' OR j.jobdate::date <= sp_getproformainvoicesearchdetails.endjobdate)
		AND (sp_getproformainvoicesearchdetails.startinvadddate IS NULL OR sp_getproformainvoicesearchdetails.startinvadddate < '1900-01-01' OR i.adddt::date >= sp_getproformainvoicesearchdetails.startinvadddate)
		AND (sp_getproformainvoicesearchdetails.endinvadddate IS NULL OR sp_getproformainvoicesearchdetails.endinvadddate < '1900-01-01' OR i.adddt::date <= sp_getproformainvoicesearchdetails.endinvadddate)
		AND (sp_getproformainvoicesearchdetails.startinveditdate IS NULL OR sp_getproformainvoicesearchdetails.startinveditdate < '1900-01-01' OR i.editdt::date >= sp_getproformainvoicesearchdetails.startinveditdate)
		AND (sp_getproformainvoicesearchdetails.endinveditdate IS NULL OR sp_getproformainvoicesearchdetails.endinveditdate < '1900-01-01' OR i.editdt::date <= sp_getproformainvoicesearchdetails.endinveditdate)
		AND (coalesce(sp_getproformainvoicesearchdetails.amount, '') = '' OR coalesce(d.fin, 0)::numeric::text LIKE '%' || sp_getproformainvoicesearchdetails.amount || '%'
			OR coalesce(d.amt, 0)::text LIKE '%' || sp_getproformainvoicesearchdetails.amount || '%')
		AND (coalesce(sp_getproformainvoicesearchdetails.jobref, '') = '' OR j.jobnumber ILIKE '%' || sp_getproformainvoicesearchdetails.jobref || '%')
		AND (coalesce(sp_getproformainvoicesearchdetails.invref, '') = '' OR i.invnumber ILIKE '%' || sp_getproformainvoicesearchdetails.invref || '%')
		AND (coalesce(sp_getproformainvoicesearchdetails.typenumber, '') = '' OR i.typeno ILIKE '%' || sp_getproformainvoicesearchdetails.typenumber || '%')
		AND (coalesce(sp_getproformainvoicesearchdetails.joblocation, '') = '' OR j.joblocation ILIKE '%' || sp_getproformainvoicesearchdetails.joblocation || '%')
		AND (coalesce(sp_getproformainvoicesearchdetails.invtypeid, 0) = 0 OR i.invtypeid = sp_getproformainvoicesearchdetails.invtypeid)
		AND (coalesce(sp_getproformainvoicesearchdetails.jobtypeid, 0) = 0 OR j.jobtypeid = sp_getproformainvoicesearchdetails.jobtypeid)
		AND (coalesce(sp_getproformainvoicesearchdetails.customerid, 0) = 0 OR j.geninfoid = sp_getproformainvoicesearchdetails.customerid)
		AND (coalesce(sp_getproformainvoicesearchdetails.invoicedtoid, 0) = 0 OR j.invoiceto = sp_getproformainvoicesearchdetails.invoicedtoid)
		AND (coalesce(sp_getproformainvoicesearchdetails.storagelocid, 0) = 0 OR j.storagelocid = sp_getproformainvoicesearchdetails.storagelocid)
		AND (coalesce(sp_getproformainvoicesearchdetails.originid, 0) = 0 OR j.countryid = sp_getproformainvoicesearchdetails.originid)
		AND (coalesce(sp_getproformainvoicesearchdetails.imexid, 0) = 0 OR j.imexid = sp_getproformainvoicesearchdetails.imexid)
		AND (coalesce(sp_getproformainvoicesearchdetails.imextypeid, 0) = 0 OR j.imextypeid = sp_getproformainvoicesearchdetails.imextypeid)
		AND (coalesce(sp_getproformainvoicesearchdetails.imextypemodeid, 0) = 0 OR j.imextypemodeid = sp_getproformainvoicesearchdetails.imextypemodeid)
		AND (coalesce(sp_getproformainvoicesearchdetails.cargotypeid, 0) = 0 OR j.cargotypeid = sp_getproformainvoicesearchdetails.cargotypeid)
		AND (coalesce(sp_getproformainvoicesearchdetails.carrierid, 0) = 0 OR j.carrierid = sp_getproformainvoicesearchdetails.carrierid)
		AND (coalesce(sp_getproformainvoicesearchdetails.shipment, 0) = 0 OR i.shipmentid = sp_getproformainvoicesearchdetails.shipment)
		AND (coalesce(sp_getproformainvoicesearchdetails.isinvoicecreated, 0) = 0 OR coalesce(i.isinvoicecreated, false) = (sp_getproformainvoicesearchdetails.isinvoicecreated = 1))
	ORDER BY i.invdate DESC, i.invid DESC
	LIMIT CASE WHEN coalesce(sp_getproformainvoicesearchdetails.topn, 0) > 0 THEN sp_getproformainvoicesearchdetails.topn END;
END $$;

DROP TYPE IF EXISTS dbo.sp_getproformainvoiceprintdetails_result CASCADE;
CREATE TYPE dbo.sp_getproformainvoiceprintdetails_result AS (jobid integer, displaylogo integer, invid integer, invnumber varchar, invdate timestamp, invtypedesc varchar,
	typeno varchar, shipment varchar, remarks varchar, invoicetoname varchar, invoicetoaddress varchar, invoicetopobox varchar,
	invoicetovatno varchar, jobnumber varchar, jobdate timestamp, carrierdesc varchar, arrivaldate timestamp,
	deliverydate timestamp, jobinctypeid smallint, jobinctypedesc varchar, invnarration varchar, invamount numeric,
	vatpercent double precision, vatamount double precision, invamtincvat double precision);
CREATE OR REPLACE FUNCTION dbo.sp_getproformainvoiceprintdetails(jobid integer, displaylogo integer)
RETURNS SETOF dbo.sp_getproformainvoiceprintdetails_result
LANGUAGE plpgsql STABLE AS $$
#variable_conflict use_column
BEGIN
	RETURN QUERY SELECT j.jobid, sp_getproformainvoiceprintdetails.displaylogo, i.invid, i.invnumber::varchar, i.invdate::timestamp,
		i.invtypedesc::varchar, i.typeno::varchar, s.shipment::varchar, i.remarks::varchar,
		a.firstname::varchar, a.address::varchar, a.pobox::varchar, a.vatno::varchar,
		j.jobnumber::varchar, j.jobdate::timestamp, j.carrierdesc::varchar, j.arrivaldate::timestamp, j.deliverydate::timestamp,
		d.jobinctypeid::smallint, ia.jobinctypedesc::varchar, d.invnarration::varchar, d.invamount::numeric,
		d."vat%"::double precision, d.vatamount::double precision, d.invamtincvat::double precision
	FROM dbo.tbl_proformainvoice i
	JOIN dbo.tbl_job j ON j.jobid = i.invid
	LEFT JOIN dbo.tbl_account a ON a.geninfoid = coalesce(j.invoiceto, j.geninfoid)
	LEFT JOIN dbo.tbl_shipment s ON s.id = i.shipmentid
	LEFT JOIN dbo.tbl_proformainvoicedetail d ON d.invid = i.invid
	LEFT JOIN dbo.tbl_jobincomeaccounts ia ON ia.jobinctypeid = d.jobinctypeid
	WHERE i.invid = sp_getproformainvoiceprintdetails.jobid
	ORDER BY ia.jinctypedisporder, d.jobinctypeid;
END $$;

-- ---------------------------------------------------------------- J10 receipts

-- Accounts (the job's InvoiceTo, else its customer) with something still to pay.
DROP TYPE IF EXISTS dbo.sp_getaccountfromjob_result CASCADE;
CREATE TYPE dbo.sp_getaccountfromjob_result AS (geninfoid integer, customer varchar);
CREATE OR REPLACE FUNCTION dbo.sp_getaccountfromjob()
RETURNS SETOF dbo.sp_getaccountfromjob_result
LANGUAGE sql STABLE AS $$
	SELECT a.geninfoid, a.firstname::varchar FROM dbo.tbl_account a
	WHERE a.geninfoid IN (SELECT b.geninfoid FROM dbo.inv_jobbalances() b WHERE NOT b.isinvoiced AND b.balance > 0)
	ORDER BY a.firstname
$$;

DROP TYPE IF EXISTS dbo.sp_getaccountfrominvoice_result CASCADE;
CREATE TYPE dbo.sp_getaccountfrominvoice_result AS (geninfoid integer, customer varchar);
CREATE OR REPLACE FUNCTION dbo.sp_getaccountfrominvoice()
RETURNS SETOF dbo.sp_getaccountfrominvoice_result
LANGUAGE sql STABLE AS $$
	SELECT a.geninfoid, a.firstname::varchar FROM dbo.tbl_account a
	WHERE a.geninfoid IN (SELECT b.geninfoid FROM dbo.inv_jobbalances() b WHERE b.isinvoiced AND b.balance > 0)
	ORDER BY a.firstname
$$;

DROP TYPE IF EXISTS dbo.sp_getaccountfromjobninvoice_result CASCADE;
CREATE TYPE dbo.sp_getaccountfromjobninvoice_result AS (geninfoid integer, customer varchar);
CREATE OR REPLACE FUNCTION dbo.sp_getaccountfromjobninvoice()
RETURNS SETOF dbo.sp_getaccountfromjobninvoice_result
LANGUAGE sql STABLE AS $$
	SELECT a.geninfoid, a.firstname::varchar FROM dbo.tbl_account a
	WHERE a.geninfoid IN (SELECT b.geninfoid FROM dbo.inv_jobbalances() b WHERE b.balance > 0)
	ORDER BY a.firstname
$$;

DROP TYPE IF EXISTS dbo.sp_getpendingjobsdetails_result CASCADE;
CREATE TYPE dbo.sp_getpendingjobsdetails_result AS (jobid integer, jobnumber varchar, jobdate timestamp, invid integer, invnumber varchar, invdate timestamp,
	isinvoiced boolean, totalamount numeric, received numeric, balance numeric);
CREATE OR REPLACE FUNCTION dbo.sp_getpendingjobsdetails(geninfoid integer)
RETURNS SETOF dbo.sp_getpendingjobsdetails_result
LANGUAGE sql STABLE AS $$
	SELECT b.jobid, b.jobnumber, b.jobdate, b.invid, b.invnumber, b.invdate, b.isinvoiced, b.totalamount, b.received, b.balance
	FROM dbo.inv_jobbalances() b WHERE b.geninfoid = $1 AND NOT b.isinvoiced AND b.balance > 0
	ORDER BY b.jobdate, b.jobid
$$;

DROP TYPE IF EXISTS dbo.sp_getpendinginvoicesdetails_result CASCADE;
CREATE TYPE dbo.sp_getpendinginvoicesdetails_result AS (jobid integer, jobnumber varchar, jobdate timestamp, invid integer, invnumber varchar, invdate timestamp,
	isinvoiced boolean, totalamount numeric, received numeric, balance numeric);
CREATE OR REPLACE FUNCTION dbo.sp_getpendinginvoicesdetails(geninfoid integer)
RETURNS SETOF dbo.sp_getpendinginvoicesdetails_result
LANGUAGE sql STABLE AS $$
	SELECT b.jobid, b.jobnumber, b.jobdate, b.invid, b.invnumber, b.invdate, b.isinvoiced, b.totalamount, b.received, b.balance
	FROM dbo.inv_jobbalances() b WHERE b.geninfoid = $1 AND b.isinvoiced AND b.balance > 0
	ORDER BY b.invdate, b.jobid
$$;

DROP TYPE IF EXISTS dbo.sp_getpendingjobsninvoicesdetails_result CASCADE;
CREATE TYPE dbo.sp_getpendingjobsninvoicesdetails_result AS (jobid integer, jobnumber varchar, jobdate timestamp, invid integer, invnumber varchar, invdate timestamp,
	isinvoiced boolean, totalamount numeric, received numeric, balance numeric);
CREATE OR REPLACE FUNCTION dbo.sp_getpendingjobsninvoicesdetails(geninfoid integer)
RETURNS SETOF dbo.sp_getpendingjobsninvoicesdetails_result
LANGUAGE sql STABLE AS $$
	SELECT b.jobid, b.jobnumber, b.jobdate, b.invid, b.invnumber, b.invdate, b.isinvoiced, b.totalamount, b.received, b.balance
	FROM dbo.inv_jobbalances() b WHERE b.geninfoid = $1 AND b.balance > 0
	ORDER BY b.jobdate, b.jobid
$$;

-- The lines of a receipt; Balance is what the job still owes apart from this receipt.
DROP TYPE IF EXISTS dbo.sp_getreceiptdetail_result CASCADE;
CREATE TYPE dbo.sp_getreceiptdetail_result AS (rvid integer, jobid integer, jobnumber varchar, jobdate timestamp, invid integer, invnumber varchar,
	invdate timestamp, isinvoiced boolean, iscancelled boolean, amount numeric, discount numeric, loss numeric,
	totalamount numeric, balance numeric);
CREATE OR REPLACE FUNCTION dbo.sp_getreceiptdetail(rvid integer)
RETURNS SETOF dbo.sp_getreceiptdetail_result
LANGUAGE sql STABLE AS $$
	SELECT rd.rvid, rd.jobid, b.jobnumber, b.jobdate, b.invid, b.invnumber, b.invdate, rd.isinvoiced, rd.iscancelled,
		rd.amount::numeric, rd.discount::numeric, rd.loss::numeric, b.totalamount,
		(b.balance + CASE WHEN coalesce(rc.iscancelled, false) OR coalesce(rd.iscancelled, false) THEN 0
			ELSE coalesce(rd.amount, 0) + coalesce(rd.discount, 0) + coalesce(rd.loss, 0) END)::numeric
	FROM dbo.tbl_receiptdetail rd
	JOIN dbo.tbl_receipt rc ON rc.rvid = rd.rvid
	LEFT JOIN dbo.inv_jobbalances() b ON b.jobid = rd.jobid
	WHERE rd.rvid = $1
	ORDER BY rd.jobid
$$;

CREATE OR REPLACE FUNCTION dbo.sp_savereceiptdetails(rvid integer, jobid integer, amount numeric, discount numeric, loss numeric,
	iscancelled boolean, isinvoiced boolean, addby varchar, adddt timestamp, editby varchar, editdt timestamp)
RETURNS integer
LANGUAGE plpgsql AS $$
BEGIN
	INSERT INTO dbo.tbl_receiptdetail (rvid, jobid, amount, discount, loss, iscancelled, isinvoiced, addby, adddt, editby, editdt)
	VALUES ($1, $2, $3, $4, $5, $6, $7, $8, $9, $10, $11);
	RETURN 0;
END $$;

CREATE OR REPLACE FUNCTION dbo.sp_deletereceiptdetails(rvid integer)
RETURNS integer
LANGUAGE plpgsql AS $$
BEGIN
	DELETE FROM dbo.tbl_receiptdetail d WHERE d.rvid = $1;
	RETURN 0;
END $$;

-- One row per receipt line (one row for a receipt without lines).
DROP FUNCTION IF EXISTS dbo.sp_getreceiptsearchdetails(varchar, varchar, varchar, varchar, varchar, date, date, date, date, date, date,
	date, date, date, date, integer, integer, integer, integer, integer, integer, integer, integer);
DROP TYPE IF EXISTS dbo.sp_getreceiptsearchdetails_result CASCADE;
CREATE TYPE dbo.sp_getreceiptsearchdetails_result AS (email boolean, is_cancelled boolean, rv_date timestamp, rv_ref varchar, job_date timestamp, job_ref varchar,
	inv_date timestamp, inv_ref varchar, customer varchar, invoice_to varchar, amount numeric, inv_amount numeric,
	account varchar, account_bank varchar, type_name varchar, is_transfer boolean, cheque_no varchar,
	cheque_date timestamp, cheque_bank varchar, total_amount numeric, add_by varchar, add_date timestamp,
	edit_by varchar, edit_date timestamp, rvid integer);
CREATE OR REPLACE FUNCTION dbo.sp_getreceiptsearchdetails(rvref varchar, jobref varchar, invref varchar, chqno varchar,
	bankname varchar, startrvdate date, endrvdate date, startjobdate date, endjobdate date, startchqdate date,
	endchqdate date, startrvadddate date, endrvadddate date, startrveditdate date, endrveditdate date, recbyid integer,
	custid integer, modeid integer, accid integer, iscancelled integer, istransfer integer, isinvoiced integer, topn integer)
RETURNS SETOF dbo.sp_getreceiptsearchdetails_result
LANGUAGE plpgsql STABLE AS $$
#variable_conflict use_column
BEGIN
	RETURN QUERY SELECT false, coalesce(r.iscancelled, false), r.rvdate::timestamp,
		coalesce(r.rvrefprefix || r.rvrefsuffix, r.rvref)::varchar, j.jobdate::timestamp, j.jobnumber::varchar,
		i.invdate::timestamp, i.invnumber::varchar, c.firstname::varchar, it.firstname::varchar, rd.amount::numeric,
		(SELECT sum(x.invamtincvat) FROM dbo.tbl_invoicedetail x WHERE x.invid = i.invid)::numeric,
		ac.firstname::varchar, ac.bankname::varchar, at.typename::varchar, coalesce(r.istransfer, false),
		r.chequeno::varchar, r.chequedate::timestamp, r.bank::varchar, r.amount::numeric,
		r.addby::varchar, r.adddt::timestamp, r.editby::varchar, r.editdt::timestamp, r.rvid
	FROM dbo.tbl_receipt r
	LEFT JOIN dbo.tbl_receiptdetail rd ON rd.rvid = r.rvid
	LEFT JOIN dbo.tbl_job j ON j.jobid = rd.jobid
	LEFT JOIN dbo.tbl_invoice i ON i.invid = rd.jobid
	LEFT JOIN dbo.tbl_account c ON c.geninfoid = j.geninfoid
	LEFT JOIN dbo.tbl_account it ON it.geninfoid = r.geninfoid_rvinvoiceto
	LEFT JOIN dbo.tbl_account ac ON ac.geninfoid = r.geninfoid_rvaccount
	LEFT JOIN dbo.tbl_accounttype at ON at.typeid = ac.typeid
	WHERE (coalesce(sp_getreceiptsearchdetails.rvref, '') = '' OR coalesce(r.rvrefprefix || r.rvrefsuffix, r.rvref) ILIKE '%' || sp_getreceiptsearchdetails.rvref || '%')
		AND (coalesce(sp_getreceiptsearchdetails.jobref, '') = '' OR j.jobnumber ILIKE '%' || sp_getreceiptsearchdetails.jobref || '%')
		AND (coalesce(sp_getreceiptsearchdetails.invref, '') = '' OR i.invnumber ILIKE '%' || sp_getreceiptsearchdetails.invref || '%')
		AND (coalesce(sp_getreceiptsearchdetails.chqno, '') = '' OR r.chequeno ILIKE '%' || sp_getreceiptsearchdetails.chqno || '%')
		AND (coalesce(sp_getreceiptsearchdetails.bankname, '') = '' OR r.bank ILIKE '%' || sp_getreceiptsearchdetails.bankname || '%')
		AND (sp_getreceiptsearchdetails.startrvdate IS NULL OR sp_getreceiptsearchdetails.startrvdate < '1900-01-01' OR r.rvdate::date >= sp_getreceiptsearchdetails.startrvdate)
		AND (sp_getreceiptsearchdetails.endrvdate IS NULL OR sp_getreceiptsearchdetails.endrvdate < '1900-01-01' OR r.rvdate::date <= sp_getreceiptsearchdetails.endrvdate)
		AND (sp_getreceiptsearchdetails.startjobdate IS NULL OR sp_getreceiptsearchdetails.startjobdate < '1900-01-01' OR j.jobdate::date >= sp_getreceiptsearchdetails.startjobdate)
		AND (sp_getreceiptsearchdetails.endjobdate IS NULL OR sp_getreceiptsearchdetails.endjobdate < '1900-01-01' OR j.jobdate::date <= sp_getreceiptsearchdetails.endjobdate)
		AND (sp_getreceiptsearchdetails.startchqdate IS NULL OR sp_getreceiptsearchdetails.startchqdate < '1900-01-01' OR r.chequedate::date >= sp_getreceiptsearchdetails.startchqdate)
		AND (sp_getreceiptsearchdetails.endchqdate IS NULL OR sp_getreceiptsearchdetails.endchqdate < '1900-01-01' OR r.chequedate::date <= sp_getreceiptsearchdetails.endchqdate)
		AND (sp_getreceiptsearchdetails.startrvadddate IS NULL OR sp_getreceiptsearchdetails.startrvadddate < '1900-01-01' OR r.adddt::date >= sp_getreceiptsearchdetails.startrvadddate)
		AND (sp_getreceiptsearchdetails.endrvadddate IS NULL OR sp_getreceiptsearchdetails.endrvadddate < '1900-01-01' OR r.adddt::date <= sp_getreceiptsearchdetails.endrvadddate)
		AND (sp_getreceiptsearchdetails.startrveditdate IS NULL OR sp_getreceiptsearchdetails.startrveditdate < '1900-01-01' OR r.editdt::date >= sp_getreceiptsearchdetails.startrveditdate)
		AND (sp_getreceiptsearchdetails.endrveditdate IS NULL OR sp_getreceiptsearchdetails.endrveditdate < '1900-01-01' OR r.editdt::date <= sp_getreceiptsearchdetails.endrveditdate)
		AND (coalesce(sp_getreceiptsearchdetails.recbyid, 0) = 0 OR r.rbyid = sp_getreceiptsearchdetails.recbyid)
		AND (coalesce(sp_getreceiptsearchdetails.custid, 0) = 0 OR r.geninfoid_rvinvoiceto = sp_getreceiptsearchdetails.custid)
		AND (coalesce(sp_getreceiptsearchdetails.modeid, 0) = 0 OR ac.typeid = sp_getreceiptsearchdetails.modeid)
		AND (coalesce(sp_getreceiptsearchdetails.accid, 0) = 0 OR r.geninfoid_rvaccount = sp_getreceiptsearchdetails.accid)
		AND (coalesce(sp_getreceiptsearchdetails.iscancelled, 0) = 0 OR coalesce(r.iscancelled, false) = (sp_getreceiptsearchdetails.iscancelled = 1))
		AND (coalesce(sp_getreceiptsearchdetails.istransfer, 0) = 0 OR coalesce(r.istransfer, false) = (sp_getreceiptsearchdetails.istransfer = 1))
		AND (coalesce(sp_getreceiptsearchdetails.isinvoiced, 0) = 0 OR coalesce(rd.isinvoiced, false) = (sp_getreceiptsearchdetails.isinvoiced = 1))
	ORDER BY r.rvdate DESC, r.rvid DESC, rd.jobid
	LIMIT CASE WHEN coalesce(sp_getreceiptsearchdetails.topn, 0) > 0 THEN sp_getreceiptsearchdetails.topn END;
END $$;

-- The receipt voucher: the header repeated on each of its lines.
DROP TYPE IF EXISTS dbo.sp_getreceiptprint_result CASCADE;
CREATE TYPE dbo.sp_getreceiptprint_result AS (rvid integer, displaylogo integer, rvref varchar, rvdate timestamp, receivedfrom varchar, receivedin varchar,
	rbydesc varchar, typename varchar, chequeno varchar, chequedate timestamp, bank varchar, totalamount numeric,
	remarks varchar, iscancelled boolean, jobid integer, jobnumber varchar, invnumber varchar, amount numeric,
	discount numeric, loss numeric);
CREATE OR REPLACE FUNCTION dbo.sp_getreceiptprint(rvid integer, displaylogo integer)
RETURNS SETOF dbo.sp_getreceiptprint_result
LANGUAGE plpgsql STABLE AS $$
#variable_conflict use_column
BEGIN
	RETURN QUERY SELECT r.rvid, sp_getreceiptprint.displaylogo, coalesce(r.rvrefprefix || r.rvrefsuffix, r.rvref)::varchar,
		r.rvdate::timestamp, f.firstname::varchar, ac.firstname::varchar, rb.rbydesc::varchar, at.typename::varchar,
		r.chequeno::varchar, r.chequedate::timestamp, r.bank::varchar, r.amount::numeric, r.remarks::varchar,
		coalesce(r.iscancelled, false), rd.jobid, j.jobnumber::varchar, i.invnumber::varchar, rd.amount::numeric,
		rd.discount::numeric, rd.loss::numeric
	FROM dbo.tbl_receipt r
	LEFT JOIN dbo.tbl_receiptdetail rd ON rd.rvid = r.rvid
	LEFT JOIN dbo.tbl_job j ON j.jobid = rd.jobid
	LEFT JOIN dbo.tbl_invoice i ON i.invid = rd.jobid
	LEFT JOIN dbo.tbl_account f ON f.geninfoid = r.geninfoid_rvinvoiceto
	LEFT JOIN dbo.tbl_account ac ON ac.geninfoid = r.geninfoid_rvaccount
	LEFT JOIN dbo.tbl_accounttype at ON at.typeid = ac.typeid
	LEFT JOIN dbo.tbl_receiptby rb ON rb.rbyid = r.rbyid
	WHERE r.rvid = sp_getreceiptprint.rvid
	ORDER BY rd.jobid;
END $$;
