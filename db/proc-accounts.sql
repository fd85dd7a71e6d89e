-- Stored procedures of accounts (J5), jobs (J6) and job expenses (J7), as PL/pgSQL functions
-- standing in for the SQL Server procedures that DBDataContext.cs calls.
--
-- A function whose result has a column named like one of its parameters (PL/pgSQL refuses
-- RETURNS TABLE then) returns SETOF a composite type dbo.<procedure>_result; the other
-- table-valued ones do the same, so that each result's columns stand in one place.
-- Result columns whose class maps them as Name="[Job date]" are named "job date".
--
-- Search filters ("no filter" values): a date before 1900-01-02 (the client's null arrives as
-- 0001-01-01) or NULL, an int 0 or NULL, a text NULL or ''. Text filters match any part,
-- ignoring case. Flags (Inact/Inactive, Invoiced, InvHold): 1 = yes, 2 = no, anything else = all.
-- TopN: rows at most, 0 = all.

-- J5 accounts -------------------------------------------------------------------------------

-- Number of other accounts (not the placeholder 0, not the account itself) of the type that
-- hold the CPR number; always one row. A blank CPR number is never a duplicate. Both result
-- classes (sp_Accounts_ValidateDuplicateCRPNOResult and ...Result1) read this one column.
CREATE OR REPLACE FUNCTION dbo.sp_accounts_validateduplicatecrpno(geninfoid integer, typeid integer,
	accountname varchar, cprno varchar)
RETURNS TABLE("count" integer)
LANGUAGE plpgsql AS $$
BEGIN
	RETURN QUERY
	SELECT count(*)::integer FROM dbo.tbl_account a
	WHERE a.geninfoid <> 0
	  AND a.geninfoid <> coalesce(sp_accounts_validateduplicatecrpno.geninfoid, 0)
	  AND a.typeid = sp_accounts_validateduplicatecrpno.typeid
	  AND coalesce(trim(sp_accounts_validateduplicatecrpno.cprno), '') <> ''
	  AND upper(trim(a.cprno)) = upper(trim(sp_accounts_validateduplicatecrpno.cprno));
END $$;

-- The account with its area name and its account type's name (Expr3), then every column of
-- TBL_Account that sp_GetAccountByIdResult maps.
DROP FUNCTION IF EXISTS dbo.sp_getaccountbyid(integer);
DROP TYPE IF EXISTS dbo.sp_getaccountbyid_result;
CREATE TYPE dbo.sp_getaccountbyid_result AS (areaname varchar, expr3 varchar, geninfoid integer,
	bacid integer, cgeninfoid_old varchar, firstname varchar, crno varchar, ccno varchar, email varchar,
	address varchar, pobox varchar, openingbalamount numeric, openingbaldt timestamp, isregular boolean,
	expirydt timestamp, expirypopup boolean, areaid integer, typeid integer, bankid integer,
	followupemployeeid integer, followupby varchar, inactive boolean, remarks varchar, addby varchar,
	addby_old integer, adddt timestamp, editby varchar, editby_old integer, editdt timestamp,
	typename varchar, bankname varchar, crexpirydt timestamp, cprno varchar);
CREATE FUNCTION dbo.sp_getaccountbyid(accid integer)
RETURNS SETOF dbo.sp_getaccountbyid_result
LANGUAGE plpgsql AS $$
BEGIN
	RETURN QUERY
	SELECT ar.areaname::varchar, t.typename::varchar, a.geninfoid, a.bacid, a.cgeninfoid_old::varchar,
		a.firstname::varchar, a.crno::varchar, a.ccno::varchar, a.email::varchar, a.address::varchar,
		a.pobox::varchar, a.openingbalamount::numeric, a.openingbaldt::timestamp, a.isregular,
		a.expirydt::timestamp, a.expirypopup, a.areaid, a.typeid, a.bankid, a.followupemployeeid,
		a.followupby::varchar, a.inactive, a.remarks::varchar, a.addby::varchar, a.addby_old,
		a.adddt::timestamp, a.editby::varchar, a.editby_old, a.editdt::timestamp, a.typename::varchar,
		a.bankname::varchar, a.crexpirydt::timestamp, a.cprno::varchar
	FROM dbo.tbl_account a
	LEFT JOIN dbo.tbl_area ar ON ar.areaid = a.areaid
	LEFT JOIN dbo.tbl_accounttype t ON t.typeid = a.typeid
	WHERE a.geninfoid = sp_getaccountbyid.accid;
END $$;

-- Accounts whose name holds AccName, of type AccTypeId (0 = any), without the placeholder 0,
-- by name; TopN rows at most (0 = all).
DROP FUNCTION IF EXISTS dbo.sp_getaccountsearchdetails(varchar, integer, integer);
DROP TYPE IF EXISTS dbo.sp_getaccountsearchdetails_result;
CREATE TYPE dbo.sp_getaccountsearchdetails_result AS ("account name" varchar, "account type" varchar,
	area varchar, "cr no" varchar, "cpr no" varchar, email varchar, inactive boolean, "add by" varchar,
	"add date" timestamp, "edit by" varchar, "edit date" timestamp, geninfoid integer);
CREATE FUNCTION dbo.sp_getaccountsearchdetails(accname varchar, acctypeid integer, topn integer)
RETURNS SETOF dbo.sp_getaccountsearchdetails_result
LANGUAGE plpgsql AS $$
BEGIN
	RETURN QUERY
	SELECT a.firstname::varchar, coalesce(t.typename, a.typename)::varchar, ar.areaname::varchar,
		a.crno::varchar, a.cprno::varchar, a.email::varchar, a.inactive, a.addby::varchar,
		a.adddt::timestamp, a.editby::varchar, a.editdt::timestamp, a.geninfoid
	FROM dbo.tbl_account a
	LEFT JOIN dbo.tbl_accounttype t ON t.typeid = a.typeid
	LEFT JOIN dbo.tbl_area ar ON ar.areaid = a.areaid
	WHERE a.geninfoid <> 0
	  AND (coalesce(sp_getaccountsearchdetails.accname, '') = ''
	       OR a.firstname ILIKE '%' || trim(sp_getaccountsearchdetails.accname) || '%')
	  AND (coalesce(sp_getaccountsearchdetails.acctypeid, 0) = 0 OR a.typeid = sp_getaccountsearchdetails.acctypeid)
	ORDER BY a.firstname, a.geninfoid
	LIMIT CASE WHEN coalesce(sp_getaccountsearchdetails.topn, 0) > 0 THEN sp_getaccountsearchdetails.topn END;
END $$;

-- J6 jobs -----------------------------------------------------------------------------------

-- One document row of a job (Number and its HAWB). The rows keep the order they were saved in
-- (row_id), which sp_GetJobDetailByJobId returns them in.
CREATE OR REPLACE FUNCTION dbo.sp_tbl_jobdocdetail_save(number varchar, hawb varchar, jobid integer)
RETURNS integer
LANGUAGE plpgsql AS $$
BEGIN
	INSERT INTO dbo.tbl_jobdocdetail(jobid, number, hawb)
	VALUES (sp_tbl_jobdocdetail_save.jobid, sp_tbl_jobdocdetail_save.number, sp_tbl_jobdocdetail_save.hawb);
	RETURN 0;
END $$;

-- The job's document lines in saved order, each as the four numbers of JobDetail: the document
-- Number is the Airway bill no. of an Air job (JobTypeID 1), the Container no. of a Sea job (2),
-- the Manifest no. of any other (Expo 3, Land 4); HAWB is the HAWB no. A number that does not
-- apply to the job's type is ''.
DROP FUNCTION IF EXISTS dbo.sp_getjobdetailbyjobid(integer);
DROP TYPE IF EXISTS dbo.sp_getjobdetailbyjobid_result;
CREATE TYPE dbo.sp_getjobdetailbyjobid_result AS (containerno varchar, manifestno varchar,
	airwaybillno varchar, hawbno varchar);
CREATE FUNCTION dbo.sp_getjobdetailbyjobid(jobid integer)
RETURNS SETOF dbo.sp_getjobdetailbyjobid_result
LANGUAGE plpgsql AS $$
BEGIN
	RETURN QUERY
	SELECT CASE WHEN j.jobtypeid = 2 THEN d.number ELSE '' END::varchar,
		CASE WHEN coalesce(j.jobtypeid, 0) NOT IN (1, 2) THEN d.number ELSE '' END::varchar,
		CASE WHEN j.jobtypeid = 1 THEN d.number ELSE '' END::varchar,
		d.hawb::varchar
	FROM dbo.tbl_jobdocdetail d
	LEFT JOIN dbo.tbl_job j ON j.jobid = d.jobid
	WHERE d.jobid = sp_getjobdetailbyjobid.jobid
	ORDER BY d.row_id;
END $$;

-- The jobs that already hold a document with this number (ignoring case and surrounding
-- blanks), with the job's ref, date and customer: what the client warns about before saving.
-- A blank number finds none.
DROP FUNCTION IF EXISTS dbo.sp_getduplicatejobdocdetails(varchar);
DROP TYPE IF EXISTS dbo.sp_getduplicatejobdocdetails_result;
CREATE TYPE dbo.sp_getduplicatejobdocdetails_result AS (number varchar, hawb varchar,
	"job ref" varchar, "job date" timestamp, customer varchar, jobid integer);
CREATE FUNCTION dbo.sp_getduplicatejobdocdetails(number varchar)
RETURNS SETOF dbo.sp_getduplicatejobdocdetails_result
LANGUAGE plpgsql AS $$
BEGIN
	RETURN QUERY
	SELECT d.number::varchar, d.hawb::varchar, j.jobnumber::varchar, j.jobdate::timestamp,
		a.firstname::varchar, d.jobid
	FROM dbo.tbl_jobdocdetail d
	JOIN dbo.tbl_job j ON j.jobid = d.jobid
	LEFT JOIN dbo.tbl_account a ON a.geninfoid = j.geninfoid
	WHERE coalesce(trim(sp_getduplicatejobdocdetails.number), '') <> ''
	  AND upper(trim(d.number)) = upper(trim(sp_getduplicatejobdocdetails.number))
	ORDER BY d.jobid, d.row_id;
END $$;

-- The job with its customer's and invoice-to account's names. Here and in the job search and
-- print, a job type with no JobTypeDesc is named from its JobTypeID (ServiceID: Air = 1, Sea = 2,
-- Expo = 3, Land = 4).
DROP FUNCTION IF EXISTS dbo.sp_getjobbyid(integer);
DROP TYPE IF EXISTS dbo.sp_getjobbyid_result;
CREATE TYPE dbo.sp_getjobbyid_result AS (customer varchar, invoicetoname varchar, jobid integer,
	jobnumber varchar, jobrefprefix varchar, jobref varchar, jobdate timestamp, jobtypeid smallint,
	jobtypedesc varchar, geninfoid integer, invoiceto integer, cargotypeid smallint, cargotypedesc varchar,
	storagelocid smallint, storagelocdesc varchar, bol varchar, jobpkg varchar, jobwt varchar,
	jobvol varchar, imexid smallint, imexdesc varchar, imextypeid smallint, imextypedesc varchar,
	imextypemodeid smallint, imextypemodedesc varchar, countryid smallint, countryname varchar,
	countrydestid smallint, countrynamedestination varchar, carrierid smallint, carrierdesc varchar,
	transportername varchar, arrivaldate timestamp, deliverydate timestamp, jobshipdetail varchar,
	jobremarks varchar, impdocno varchar, joblocation varchar, invoiced boolean,
	hasinactiveinvoice boolean, inactive boolean, addby varchar, adddt timestamp, editby varchar,
	editdt timestamp);
CREATE FUNCTION dbo.sp_getjobbyid(jobid integer)
RETURNS SETOF dbo.sp_getjobbyid_result
LANGUAGE plpgsql AS $$
BEGIN
	RETURN QUERY
	SELECT c.firstname::varchar, it.firstname::varchar, j.jobid, j.jobnumber::varchar,
		j.jobrefprefix::varchar, j.jobref::varchar, j.jobdate::timestamp, j.jobtypeid::smallint,
		coalesce(j.jobtypedesc, CASE j.jobtypeid WHEN 1 THEN 'Air' WHEN 2 THEN 'Sea' WHEN 3 THEN 'Expo' WHEN 4 THEN 'Land' END)::varchar, j.geninfoid, j.invoiceto, j.cargotypeid::smallint, j.cargotypedesc::varchar,
		j.storagelocid::smallint, j.storagelocdesc::varchar, j.bol::varchar, j.jobpkg::varchar,
		j.jobwt::varchar, j.jobvol::varchar, j.imexid::smallint, j.imexdesc::varchar,
		j.imextypeid::smallint, j.imextypedesc::varchar, j.imextypemodeid::smallint,
		j.imextypemodedesc::varchar, j.countryid::smallint, j.countryname::varchar,
		j.countrydestid::smallint, j.countrynamedestination::varchar, j.carrierid::smallint,
		j.carrierdesc::varchar, j.transportername::varchar, j.arrivaldate::timestamp,
		j.deliverydate::timestamp, j.jobshipdetail::varchar, j.jobremarks::varchar, j.impdocno::varchar,
		j.joblocation::varchar, j.invoiced, j.hasinactiveinvoice, j.inactive, j.addby::varchar,
		j.adddt::timestamp, j.editby::varchar, j.editdt::timestamp
	FROM dbo.tbl_job j
	LEFT JOIN dbo.tbl_account c ON c.geninfoid = j.geninfoid
	LEFT JOIN dbo.tbl_account it ON it.geninfoid = j.invoiceto
	WHERE j.jobid = sp_getjobbyid.jobid;
END $$;

-- Jobs matching every given filter, newest first. Invoice date/ref come from the job's invoice
-- (InvId = JobId); Number lists the job's document numbers in saved order; Shipment is the
-- job's shipment detail; Origin/Destination the countries. OriginId filters CountryID.
DROP FUNCTION IF EXISTS dbo.sp_getjobsearchdetails(date, date, varchar, varchar, varchar, date, date,
	date, date, integer, integer, integer, integer, integer, integer, integer, integer, integer, integer,
	integer, integer, varchar);
DROP TYPE IF EXISTS dbo.sp_getjobsearchdetails_result;
CREATE TYPE dbo.sp_getjobsearchdetails_result AS (inactive boolean, "job date" timestamp,
	"job type" varchar, joblocation varchar, "job ref" varchar, "invoice date" timestamp,
	"invoice ref" varchar, customer varchar, "storage location" varchar, "cargo type" varchar,
	number varchar, package varchar, shipment varchar, origin varchar, destination varchar,
	invoiced boolean, "add by" varchar, "add date" timestamp, "edit by" varchar, "edit date" timestamp,
	jobid integer);
CREATE FUNCTION dbo.sp_getjobsearchdetails(startjobdate date, endjobdate date, jobref varchar,
	invref varchar, docnumber varchar, startjobadddate date, endjobadddate date, startjobeditdate date,
	endjobeditdate date, customerid integer, cargotypeid integer, jobtypeid integer, storagelocid integer,
	originid integer, inact integer, imexid integer, imextypeid integer, imextypemodeid integer,
	invoiced integer, invhold integer, topn integer, joblocation varchar)
RETURNS SETOF dbo.sp_getjobsearchdetails_result
LANGUAGE plpgsql AS $$
DECLARE
	p_from date := CASE WHEN startjobdate > date '1900-01-01' THEN startjobdate END;
	p_to date := CASE WHEN endjobdate > date '1900-01-01' THEN endjobdate END;
	p_addfrom date := CASE WHEN startjobadddate > date '1900-01-01' THEN startjobadddate END;
	p_addto date := CASE WHEN endjobadddate > date '1900-01-01' THEN endjobadddate END;
	p_editfrom date := CASE WHEN startjobeditdate > date '1900-01-01' THEN startjobeditdate END;
	p_editto date := CASE WHEN endjobeditdate > date '1900-01-01' THEN endjobeditdate END;
	p_jobref varchar := nullif(trim(jobref), '');
	p_invref varchar := nullif(trim(invref), '');
	p_doc varchar := nullif(trim(docnumber), '');
	p_loc varchar := nullif(trim(joblocation), '');
BEGIN
	RETURN QUERY
	SELECT j.inactive, j.jobdate::timestamp, coalesce(j.jobtypedesc, CASE j.jobtypeid WHEN 1 THEN 'Air' WHEN 2 THEN 'Sea' WHEN 3 THEN 'Expo' WHEN 4 THEN 'Land' END)::varchar, j.joblocation::varchar,
		j.jobnumber::varchar, i.invdate::timestamp, i.invnumber::varchar, c.firstname::varchar,
		j.storagelocdesc::varchar, j.cargotypedesc::varchar,
		(SELECT string_agg(d.number, ', ' ORDER BY d.row_id) FROM dbo.tbl_jobdocdetail d
		 WHERE d.jobid = j.jobid)::varchar,
		j.jobpkg::varchar, j.jobshipdetail::varchar, j.countryname::varchar,
		j.countrynamedestination::varchar, j.invoiced, j.addby::varchar, j.adddt::timestamp,
		j.editby::varchar, j.editdt::timestamp, j.jobid
	FROM dbo.tbl_job j
	LEFT JOIN dbo.tbl_account c ON c.geninfoid = j.geninfoid
	LEFT JOIN dbo.tbl_invoice i ON i.invid = j.jobid
	WHERE (p_from IS NULL OR j.jobdate::date >= p_from)
	  AND (p_to IS NULL OR j.jobdate::date <= p_to)
	  AND (p_jobref IS NULL OR j.jobnumber ILIKE '%' || p_jobref || '%')
	  AND (p_invref IS NULL OR i.invnumber ILIKE '%' || p_invref || '%')
	  AND (p_doc IS NULL OR EXISTS (SELECT 1 FROM dbo.tbl_jobdocdetail d
	       WHERE d.jobid = j.jobid AND (d.number ILIKE '%' || p_doc || '%' OR d.hawb ILIKE '%' || p_doc || '%')))
	  AND (p_addfrom IS NULL OR j.adddt::date >= p_addfrom)
	  AND (p_addto IS NULL OR j.adddt::date <= p_addto)
	  AND (p_editfrom IS NULL OR j.editdt::date >= p_editfrom)
	  AND (p_editto IS NULL OR j.editdt::date <= p_editto)
	  AND (coalesce(sp_getjobsearchdetails.customerid, 0) = 0 OR j.geninfoid = sp_getjobsearchdetails.customerid)
	  AND (coalesce(sp_getjobsearchdetails.cargotypeid, 0) = 0 OR j.cargotypeid = sp_getjobsearchdetails.cargotypeid)
	  AND (coalesce(sp_getjobsearchdetails.jobtypeid, 0) = 0 OR j.jobtypeid = sp_getjobsearchdetails.jobtypeid)
	  AND (coalesce(sp_getjobsearchdetails.storagelocid, 0) = 0 OR j.storagelocid = sp_getjobsearchdetails.storagelocid)
	  AND (coalesce(sp_getjobsearchdetails.originid, 0) = 0 OR j.countryid = sp_getjobsearchdetails.originid)
	  AND (coalesce(sp_getjobsearchdetails.imexid, 0) = 0 OR j.imexid = sp_getjobsearchdetails.imexid)
	  AND (coalesce(sp_getjobsearchdetails.imextypeid, 0) = 0 OR j.imextypeid = sp_getjobsearchdetails.imextypeid)
	  AND (coalesce(sp_getjobsearchdetails.imextypemodeid, 0) = 0 OR j.imextypemodeid = sp_getjobsearchdetails.imextypemodeid)
	  AND (coalesce(sp_getjobsearchdetails.inact, 0) NOT IN (1, 2) OR coalesce(j.inactive, false) = (sp_getjobsearchdetails.inact = 1))
	  AND (coalesce(sp_getjobsearchdetails.invoiced, 0) NOT IN (1, 2) OR coalesce(j.invoiced, false) = (sp_getjobsearchdetails.invoiced = 1))
	  AND (coalesce(sp_getjobsearchdetails.invhold, 0) NOT IN (1, 2) OR coalesce(j.hasinactiveinvoice, false) = (sp_getjobsearchdetails.invhold = 1))
	  AND (p_loc IS NULL OR j.joblocation ILIKE '%' || p_loc || '%')
	ORDER BY j.jobdate DESC NULLS LAST, j.jobid DESC
	LIMIT CASE WHEN coalesce(sp_getjobsearchdetails.topn, 0) > 0 THEN sp_getjobsearchdetails.topn END;
END $$;

-- The job sheet ("daily note"): the job's header with its customer's and invoice-to account's
-- names, one row per document line (one row with no document when it has none); DisplayLogo is
-- handed back for the report to show the logo or not.
DROP FUNCTION IF EXISTS dbo.sp_printjobbyid(integer, integer);
DROP TYPE IF EXISTS dbo.sp_printjobbyid_result;
CREATE TYPE dbo.sp_printjobbyid_result AS (jobid integer, jobnumber varchar, jobdate timestamp,
	jobtypedesc varchar, customer varchar, address varchar, pobox varchar, invoicetoname varchar,
	cargotypedesc varchar, storagelocdesc varchar, bol varchar, jobpkg varchar, jobwt varchar,
	jobvol varchar, imexdesc varchar, imextypedesc varchar, imextypemodedesc varchar,
	countryname varchar, countrynamedestination varchar, carrierdesc varchar, transportername varchar,
	arrivaldate timestamp, deliverydate timestamp, impdocno varchar, jobshipdetail varchar,
	jobremarks varchar, joblocation varchar, number varchar, hawb varchar, displaylogo integer);
CREATE FUNCTION dbo.sp_printjobbyid(jobid integer, displaylogo integer)
RETURNS SETOF dbo.sp_printjobbyid_result
LANGUAGE plpgsql AS $$
BEGIN
	RETURN QUERY
	SELECT j.jobid, j.jobnumber::varchar, j.jobdate::timestamp, coalesce(j.jobtypedesc, CASE j.jobtypeid WHEN 1 THEN 'Air' WHEN 2 THEN 'Sea' WHEN 3 THEN 'Expo' WHEN 4 THEN 'Land' END)::varchar,
		c.firstname::varchar, c.address::varchar, c.pobox::varchar, it.firstname::varchar,
		j.cargotypedesc::varchar, j.storagelocdesc::varchar, j.bol::varchar, j.jobpkg::varchar,
		j.jobwt::varchar, j.jobvol::varchar, j.imexdesc::varchar, j.imextypedesc::varchar,
		j.imextypemodedesc::varchar, j.countryname::varchar, j.countrynamedestination::varchar,
		j.carrierdesc::varchar, j.transportername::varchar, j.arrivaldate::timestamp,
		j.deliverydate::timestamp, j.impdocno::varchar, j.jobshipdetail::varchar, j.jobremarks::varchar,
		j.joblocation::varchar, d.number::varchar, d.hawb::varchar, coalesce(sp_printjobbyid.displaylogo, 0)
	FROM dbo.tbl_job j
	LEFT JOIN dbo.tbl_account c ON c.geninfoid = j.geninfoid
	LEFT JOIN dbo.tbl_account it ON it.geninfoid = j.invoiceto
	LEFT JOIN dbo.tbl_jobdocdetail d ON d.jobid = j.jobid
	WHERE j.jobid = sp_printjobbyid.jobid
	ORDER BY d.row_id;
END $$;

-- J7 expenses -------------------------------------------------------------------------------
--
-- ExpenseList (sp_AddExpense, sp_EditExpense) is an XML document: any root element holding one
-- child element per expense, whose child elements carry the fields, named as the parameters of
-- sp_SaveExpenseDetails (add) / sp_ModifyExpenseDetails (edit) in DBDataContext.cs, e.g.
--   <Expenses>
--     <Expense>
--       <JobID>7</JobID><JExpDate>2024-05-02T00:00:00</JExpDate><ExpAmount>25.500</ExpAmount>
--       <GenInfoID_AccountName>12</GenInfoID_AccountName><ExpenseAccountName>NBB</ExpenseAccountName>
--       <TypeName>Bank</TypeName><JobIncTypeID>3</JobIncTypeID><JobIncTypeDesc>Freight</JobIncTypeDesc>
--       <ChequeNo>000123</ChequeNo><ChequeDate>2024-05-02T00:00:00</ChequeDate><Remarks/>
--       <InActive>false</InActive><AddBy>admin</AddBy> ...
--     </Expense>
--   </Expenses>
-- (XmlSerializer's List<TBL_JobExpense> output, <ArrayOfTBL_JobExpense><TBL_JobExpense>..., has
-- this shape too). A missing or empty element, or one with xsi:nil="true", is NULL; dates are
-- ISO 8601; Bit fields true/false or 1/0. Count must equal the number of expense elements.
-- Add: JobExpenseId is ignored (the table assigns it); AddDT defaults to now. Edit: each
-- expense is found by JobExpenseId and gets the 16 other fields of sp_ModifyExpenseDetails;
-- EditDT defaults to now.

-- Saves the expenses in one go and returns 1 with their new ids, comma-separated in list order,
-- in NewExpIds; returns 0 and saves nothing when the list is empty or its length is not Count.
DROP FUNCTION IF EXISTS dbo.sp_addexpense(text, integer, varchar);
CREATE FUNCTION dbo.sp_addexpense(expenselist text, count integer, INOUT newexpids varchar,
	OUT return_value integer)
LANGUAGE plpgsql AS $$
DECLARE
	v_doc xml;
	v_n integer;
	v_ids integer[];
BEGIN
	newexpids := '';
	return_value := 0;
	IF coalesce(trim(expenselist), '') = '' THEN
		RETURN;
	END IF;
	v_doc := xmlparse(document regexp_replace(expenselist, '^\s*<\?xml[^>]*\?>', ''));
	SELECT count(*) INTO v_n FROM xmltable('/*/*' PASSING v_doc COLUMNS k integer PATH '1');
	IF v_n = 0 OR v_n IS DISTINCT FROM sp_addexpense.count THEN
		RETURN;
	END IF;
	WITH x AS (
		SELECT * FROM xmltable('/*/*' PASSING v_doc COLUMNS
			ord FOR ORDINALITY,
			jexpdate text PATH 'JExpDate', expamount text PATH 'ExpAmount', chequeno text PATH 'ChequeNo',
			chequedate text PATH 'ChequeDate', jobinctypeid text PATH 'JobIncTypeID',
			remarks text PATH 'Remarks', adddt text PATH 'AddDT', jexpaddbyid text PATH 'JExpAddByID',
			ischqcancelled text PATH 'IsChqCancelled', inactive text PATH 'InActive', edate text PATH 'EDate',
			isexpensepaid text PATH 'IsExpensePaid', isreceived text PATH 'IsReceived',
			jobid text PATH 'JobID', geninfoid_accountname text PATH 'GenInfoID_AccountName',
			addby text PATH 'AddBy', editby text PATH 'EditBy', jobinctypedesc text PATH 'JobIncTypeDesc',
			expenseaccountname text PATH 'ExpenseAccountName', typename text PATH 'TypeName')
	), ins AS (
		INSERT INTO dbo.tbl_jobexpense(jobid, jexpdate, geninfoid_accountname, expenseaccountname, typename,
			expamount, chequeno, chequedate, jobinctypeid, jobinctypedesc, remarks, inactive,
			ischqcancelled, edate, isexpensepaid, isreceived, jexpaddbyid, addby, adddt, editby)
		SELECT nullif(x.jobid, '')::integer, nullif(x.jexpdate, '')::timestamp,
			nullif(x.geninfoid_accountname, '')::integer, nullif(x.expenseaccountname, ''),
			nullif(x.typename, ''), nullif(x.expamount, '')::numeric, nullif(x.chequeno, ''),
			nullif(x.chequedate, '')::timestamp, nullif(x.jobinctypeid, '')::smallint,
			nullif(x.jobinctypedesc, ''), nullif(x.remarks, ''), nullif(x.inactive, '')::boolean,
			nullif(x.ischqcancelled, '')::boolean, nullif(x.edate, '')::timestamp,
			nullif(x.isexpensepaid, '')::boolean, nullif(x.isreceived, '')::boolean,
			nullif(x.jexpaddbyid, '')::smallint, nullif(x.addby, ''),
			coalesce(nullif(x.adddt, '')::timestamp, localtimestamp), nullif(x.editby, '')
		FROM x ORDER BY x.ord
		RETURNING jobexpenseid
	)
	SELECT array_agg(ins.jobexpenseid ORDER BY ins.jobexpenseid) INTO v_ids FROM ins;
	newexpids := array_to_string(v_ids, ',');
	return_value := 1;
END $$;

-- Updates the listed expenses in one go and returns 1; returns 0 and changes nothing when the
-- list is empty, its length is not Count, or an expense id is not stored.
CREATE OR REPLACE FUNCTION dbo.sp_editexpense(expenselist text, count integer)
RETURNS integer
LANGUAGE plpgsql AS $$
DECLARE
	v_doc xml;
	v_n integer;
	v_found integer;
BEGIN
	IF coalesce(trim(expenselist), '') = '' THEN
		RETURN 0;
	END IF;
	v_doc := xmlparse(document regexp_replace(expenselist, '^\s*<\?xml[^>]*\?>', ''));
	CREATE TEMP TABLE IF NOT EXISTS pg_temp.t_editexpense (
		jobexpenseid integer, jexpdate timestamp, geninfoid_accountname integer,
		expenseaccountname varchar, typename varchar, jobinctypedesc varchar, expamount numeric,
		chequeno varchar, chequedate timestamp, jobinctypeid smallint, remarks varchar,
		ischqcancelled boolean, inactive boolean, edate timestamp, jexpeditbyid smallint,
		editby varchar, editdt timestamp) ON COMMIT DROP;
	DELETE FROM pg_temp.t_editexpense;
	INSERT INTO pg_temp.t_editexpense
	SELECT nullif(x.jobexpenseid, '')::integer, nullif(x.jexpdate, '')::timestamp,
		nullif(x.geninfoid_accountname, '')::integer, nullif(x.expenseaccountname, ''),
		nullif(x.typename, ''), nullif(x.jobinctypedesc, ''), nullif(x.expamount, '')::numeric,
		nullif(x.chequeno, ''), nullif(x.chequedate, '')::timestamp, nullif(x.jobinctypeid, '')::smallint,
		nullif(x.remarks, ''), nullif(x.ischqcancelled, '')::boolean, nullif(x.inactive, '')::boolean,
		nullif(x.edate, '')::timestamp, nullif(x.jexpeditbyid, '')::smallint, nullif(x.editby, ''),
		coalesce(nullif(x.editdt, '')::timestamp, localtimestamp)
	FROM xmltable('/*/*' PASSING v_doc COLUMNS
		jexpdate text PATH 'JExpDate', geninfoid_accountname text PATH 'GenInfoID_AccountName',
		expenseaccountname text PATH 'ExpenseAccountName', typename text PATH 'TypeName',
		jobinctypedesc text PATH 'JobIncTypeDesc', expamount text PATH 'ExpAmount',
		chequeno text PATH 'ChequeNo', chequedate text PATH 'ChequeDate',
		jobinctypeid text PATH 'JobIncTypeID', remarks text PATH 'Remarks',
		ischqcancelled text PATH 'IsChqCancelled', inactive text PATH 'InActive', edate text PATH 'EDate',
		jexpeditbyid text PATH 'JExpEditByID', editby text PATH 'EditBy', editdt text PATH 'EditDT',
		jobexpenseid text PATH 'JobExpenseId') x;
	SELECT count(*), count(e.jobexpenseid) INTO v_n, v_found
	FROM pg_temp.t_editexpense t LEFT JOIN dbo.tbl_jobexpense e ON e.jobexpenseid = t.jobexpenseid;
	IF v_n = 0 OR v_n IS DISTINCT FROM sp_editexpense.count OR v_found <> v_n THEN
		RETURN 0;
	END IF;
	UPDATE dbo.tbl_jobexpense e SET
		jexpdate = t.jexpdate, geninfoid_accountname = t.geninfoid_accountname,
		expenseaccountname = t.expenseaccountname, typename = t.typename,
		jobinctypedesc = t.jobinctypedesc, expamount = t.expamount, chequeno = t.chequeno,
		chequedate = t.chequedate, jobinctypeid = t.jobinctypeid, remarks = t.remarks,
		ischqcancelled = t.ischqcancelled, inactive = t.inactive, edate = t.edate,
		jexpeditbyid = t.jexpeditbyid, editby = t.editby, editdt = t.editdt
	FROM pg_temp.t_editexpense t
	WHERE e.jobexpenseid = t.jobexpenseid;
	RETURN 1;
END $$;

-- Whether the job's expense of that income type is paid: flagged IsExpensePaid, or paid by a
-- payment line (TBL_PaymentDetail) of a payment, neither cancelled. Always one row.
CREATE OR REPLACE FUNCTION dbo.sp_isexpensepaid(jobid integer, jobinctypeid integer)
RETURNS TABLE(isexpensepaid boolean)
LANGUAGE plpgsql AS $$
BEGIN
	RETURN QUERY
	SELECT (EXISTS (SELECT 1 FROM dbo.tbl_jobexpense e
			WHERE e.jobid = sp_isexpensepaid.jobid AND e.jobinctypeid = sp_isexpensepaid.jobinctypeid
			  AND coalesce(e.isexpensepaid, false))
		OR EXISTS (SELECT 1 FROM dbo.tbl_paymentdetail pd
			JOIN dbo.tbl_payment p ON p.pvid = pd.pvid
			WHERE pd.jobid = sp_isexpensepaid.jobid AND pd.jobinctypeid = sp_isexpensepaid.jobinctypeid
			  AND NOT coalesce(pd.iscancelled, false) AND NOT coalesce(p.iscancelled, false)))::boolean;
END $$;

-- The job's expenses for its expense grid, in the order they were added, with their paid state
-- as sp_IsExpensePaid tells it. (The parameter has no Name in DBDataContext.cs: it is jobId.)
DROP FUNCTION IF EXISTS dbo.sp_getexpensegridbyid(integer);
DROP TYPE IF EXISTS dbo.sp_getexpensegridbyid_result;
CREATE TYPE dbo.sp_getexpensegridbyid_result AS (jobexpenseid integer, jobid integer,
	jexpdate timestamp, geninfoid_accountname integer, expenseaccountname varchar, typename varchar,
	jobinctypeid smallint, jobinctypedesc varchar, expamount numeric, chequeno varchar,
	chequedate timestamp, remarks varchar, ischqcancelled boolean, inactive boolean,
	isexpensepaid boolean, addby varchar, adddt timestamp, editby varchar, editdt timestamp);
CREATE FUNCTION dbo.sp_getexpensegridbyid(jobid integer)
RETURNS SETOF dbo.sp_getexpensegridbyid_result
LANGUAGE plpgsql AS $$
BEGIN
	RETURN QUERY
	SELECT e.jobexpenseid, e.jobid, e.jexpdate::timestamp, e.geninfoid_accountname,
		e.expenseaccountname::varchar, e.typename::varchar, e.jobinctypeid::smallint,
		e.jobinctypedesc::varchar, e.expamount::numeric, e.chequeno::varchar, e.chequedate::timestamp,
		e.remarks::varchar, e.ischqcancelled, e.inactive,
		(coalesce(e.isexpensepaid, false) OR EXISTS (SELECT 1 FROM dbo.tbl_paymentdetail pd
			JOIN dbo.tbl_payment p ON p.pvid = pd.pvid
			WHERE pd.jobid = e.jobid AND pd.jobinctypeid = e.jobinctypeid
			  AND NOT coalesce(pd.iscancelled, false) AND NOT coalesce(p.iscancelled, false))),
		e.addby::varchar, e.adddt::timestamp, e.editby::varchar, e.editdt::timestamp
	FROM dbo.tbl_jobexpense e
	WHERE e.jobid = sp_getexpensegridbyid.jobid
	ORDER BY e.jobexpenseid;
END $$;

-- Expenses matching every given filter, with their job's customer, job and invoice refs,
-- newest first. Customer / InvoiceTo / PayAcc match account names; PayType is the paying
-- account's TypeId; Expense a JobIncTypeID; ArvFrom the job's origin CountryID; CargoType,
-- JobType, ImExID... the job's ids; Amount (0 = any) the exact amount; Invoiced and InvHold
-- flags of the job, Inactive of the expense.
DROP FUNCTION IF EXISTS dbo.sp_getexpensesearchdetail(date, date, date, date, varchar, integer, varchar,
	varchar, varchar, varchar, integer, varchar, integer, integer, numeric, date, date, date, date, date,
	date, integer, integer, integer, integer, integer, integer, integer, integer);
DROP TYPE IF EXISTS dbo.sp_getexpensesearchdetail_result;
CREATE TYPE dbo.sp_getexpensesearchdetail_result AS (inactive boolean, "exp date" timestamp,
	expense varchar, "exp type" varchar, customer varchar, "job ref" varchar, "inv ref" varchar,
	"exp amount" numeric, "exp account" varchar, "cheque no" varchar, "cheque date" timestamp,
	remarks varchar, "add by" varchar, "add date" timestamp, "edit by" varchar, "edit date" timestamp,
	jobexpenseid integer, jobid integer);
CREATE FUNCTION dbo.sp_getexpensesearchdetail(expstartdate date, expenddate date, startjobdate date,
	endjobdate date, jobref varchar, jobtype integer, invref varchar, customer varchar, invoiceto varchar,
	payacc varchar, paytype integer, cheque varchar, cargotype integer, expense integer, amount numeric,
	chequestartdate date, chequeenddate date, expaddstartdate date, expaddenddate date,
	expeditstartdate date, expeditenddate date, arvfrom integer, imexid integer, imextypeid integer,
	imextypemodeid integer, inactive integer, invoiced integer, invhold integer, topn integer)
RETURNS SETOF dbo.sp_getexpensesearchdetail_result
LANGUAGE plpgsql AS $$
DECLARE
	p_expfrom date := CASE WHEN expstartdate > date '1900-01-01' THEN expstartdate END;
	p_expto date := CASE WHEN expenddate > date '1900-01-01' THEN expenddate END;
	p_jobfrom date := CASE WHEN startjobdate > date '1900-01-01' THEN startjobdate END;
	p_jobto date := CASE WHEN endjobdate > date '1900-01-01' THEN endjobdate END;
	p_chqfrom date := CASE WHEN chequestartdate > date '1900-01-01' THEN chequestartdate END;
	p_chqto date := CASE WHEN chequeenddate > date '1900-01-01' THEN chequeenddate END;
	p_addfrom date := CASE WHEN expaddstartdate > date '1900-01-01' THEN expaddstartdate END;
	p_addto date := CASE WHEN expaddenddate > date '1900-01-01' THEN expaddenddate END;
	p_editfrom date := CASE WHEN expeditstartdate > date '1900-01-01' THEN expeditstartdate END;
	p_editto date := CASE WHEN expeditenddate > date '1900-01-01' THEN expeditenddate END;
	p_jobref varchar := nullif(trim(jobref), '');
	p_invref varchar := nullif(trim(invref), '');
	p_cust varchar := nullif(trim(customer), '');
	p_invto varchar := nullif(trim(invoiceto), '');
	p_payacc varchar := nullif(trim(payacc), '');
	p_cheque varchar := nullif(trim(cheque), '');
BEGIN
	RETURN QUERY
	SELECT e.inactive, e.jexpdate::timestamp, e.jobinctypedesc::varchar, e.typename::varchar,
		c.firstname::varchar, j.jobnumber::varchar, i.invnumber::varchar, e.expamount::numeric,
		e.expenseaccountname::varchar, e.chequeno::varchar, e.chequedate::timestamp, e.remarks::varchar,
		e.addby::varchar, e.adddt::timestamp, e.editby::varchar, e.editdt::timestamp,
		e.jobexpenseid, e.jobid
	FROM dbo.tbl_jobexpense e
	LEFT JOIN dbo.tbl_job j ON j.jobid = e.jobid
	LEFT JOIN dbo.tbl_account c ON c.geninfoid = j.geninfoid
	LEFT JOIN dbo.tbl_account it ON it.geninfoid = j.invoiceto
	LEFT JOIN dbo.tbl_account pa ON pa.geninfoid = e.geninfoid_accountname
	LEFT JOIN dbo.tbl_invoice i ON i.invid = j.jobid
	WHERE (p_expfrom IS NULL OR e.jexpdate::date >= p_expfrom)
	  AND (p_expto IS NULL OR e.jexpdate::date <= p_expto)
	  AND (p_jobfrom IS NULL OR j.jobdate::date >= p_jobfrom)
	  AND (p_jobto IS NULL OR j.jobdate::date <= p_jobto)
	  AND (p_jobref IS NULL OR j.jobnumber ILIKE '%' || p_jobref || '%')
	  AND (coalesce(sp_getexpensesearchdetail.jobtype, 0) = 0 OR j.jobtypeid = sp_getexpensesearchdetail.jobtype)
	  AND (p_invref IS NULL OR i.invnumber ILIKE '%' || p_invref || '%')
	  AND (p_cust IS NULL OR c.firstname ILIKE '%' || p_cust || '%')
	  AND (p_invto IS NULL OR it.firstname ILIKE '%' || p_invto || '%')
	  AND (p_payacc IS NULL OR coalesce(pa.firstname, e.expenseaccountname) ILIKE '%' || p_payacc || '%')
	  AND (coalesce(sp_getexpensesearchdetail.paytype, 0) = 0 OR pa.typeid = sp_getexpensesearchdetail.paytype)
	  AND (p_cheque IS NULL OR e.chequeno ILIKE '%' || p_cheque || '%')
	  AND (coalesce(sp_getexpensesearchdetail.cargotype, 0) = 0 OR j.cargotypeid = sp_getexpensesearchdetail.cargotype)
	  AND (coalesce(sp_getexpensesearchdetail.expense, 0) = 0 OR e.jobinctypeid = sp_getexpensesearchdetail.expense)
	  AND (coalesce(sp_getexpensesearchdetail.amount, 0) = 0 OR e.expamount = sp_getexpensesearchdetail.amount)
	  AND (p_chqfrom IS NULL OR e.chequedate::date >= p_chqfrom)
	  AND (p_chqto IS NULL OR e.chequedate::date <= p_chqto)
	  AND (p_addfrom IS NULL OR e.adddt::date >= p_addfrom)
	  AND (p_addto IS NULL OR e.adddt::date <= p_addto)
	  AND (p_editfrom IS NULL OR e.editdt::date >= p_editfrom)
	  AND (p_editto IS NULL OR e.editdt::date <= p_editto)
	  AND (coalesce(sp_getexpensesearchdetail.arvfrom, 0) = 0 OR j.countryid = sp_getexpensesearchdetail.arvfrom)
	  AND (coalesce(sp_getexpensesearchdetail.imexid, 0) = 0 OR j.imexid = sp_getexpensesearchdetail.imexid)
	  AND (coalesce(sp_getexpensesearchdetail.imextypeid, 0) = 0 OR j.imextypeid = sp_getexpensesearchdetail.imextypeid)
	  AND (coalesce(sp_getexpensesearchdetail.imextypemodeid, 0) = 0 OR j.imextypemodeid = sp_getexpensesearchdetail.imextypemodeid)
	  AND (coalesce(sp_getexpensesearchdetail.inactive, 0) NOT IN (1, 2) OR coalesce(e.inactive, false) = (sp_getexpensesearchdetail.inactive = 1))
	  AND (coalesce(sp_getexpensesearchdetail.invoiced, 0) NOT IN (1, 2) OR coalesce(j.invoiced, false) = (sp_getexpensesearchdetail.invoiced = 1))
	  AND (coalesce(sp_getexpensesearchdetail.invhold, 0) NOT IN (1, 2) OR coalesce(j.hasinactiveinvoice, false) = (sp_getexpensesearchdetail.invhold = 1))
	ORDER BY e.jexpdate DESC NULLS LAST, e.jobexpenseid DESC
	LIMIT CASE WHEN coalesce(sp_getexpensesearchdetail.topn, 0) > 0 THEN sp_getexpensesearchdetail.topn END;
END $$;

-- Where cheque Number of the paying (bank) account GenInfoID is already used: in job expenses
-- (Used in "Expense") and in payments' cheques (Used in "Payments"), cancelled cheques left out.
-- No row means the number is free. For a payment row, [Exp date]/[Job ref] hold the PV date/ref,
-- JobExpenseId the PvId and Customer the paid-to account.
DROP FUNCTION IF EXISTS dbo.sp_getduplicateexpchequenumber(varchar, integer);
DROP TYPE IF EXISTS dbo.sp_getduplicateexpchequenumber_result;
CREATE TYPE dbo.sp_getduplicateexpchequenumber_result AS ("exp date" timestamp, "job ref" varchar,
	customer varchar, "cheque date" timestamp, "cheque no" varchar, amount numeric,
	"account name" varchar, "used in" varchar, jobexpenseid integer, geninfoid integer);
CREATE FUNCTION dbo.sp_getduplicateexpchequenumber(number varchar, geninfoid integer)
RETURNS SETOF dbo.sp_getduplicateexpchequenumber_result
LANGUAGE plpgsql AS $$
BEGIN
	IF coalesce(trim(number), '') = '' THEN
		RETURN;
	END IF;
	RETURN QUERY
	SELECT e.jexpdate::timestamp, j.jobnumber::varchar, c.firstname::varchar, e.chequedate::timestamp,
		e.chequeno::varchar, coalesce(e.expamount, 0)::numeric,
		coalesce(pa.firstname, e.expenseaccountname)::varchar, 'Expense'::varchar, e.jobexpenseid,
		e.geninfoid_accountname
	FROM dbo.tbl_jobexpense e
	LEFT JOIN dbo.tbl_job j ON j.jobid = e.jobid
	LEFT JOIN dbo.tbl_account c ON c.geninfoid = j.geninfoid
	LEFT JOIN dbo.tbl_account pa ON pa.geninfoid = e.geninfoid_accountname
	WHERE e.geninfoid_accountname = sp_getduplicateexpchequenumber.geninfoid
	  AND trim(e.chequeno) = trim(sp_getduplicateexpchequenumber.number)
	  AND NOT coalesce(e.ischqcancelled, false)
	UNION ALL
	SELECT p.pvdate::timestamp, p.pvref::varchar, t.firstname::varchar, q.chequedate::timestamp,
		q.chequeno::varchar, coalesce(q.amount, 0)::numeric, m.firstname::varchar, 'Payments'::varchar,
		p.pvid, p.geninfoid_paymodeaccount
	FROM dbo.tbl_paymentchqdetail q
	JOIN dbo.tbl_payment p ON p.pvid = q.pvid
	LEFT JOIN dbo.tbl_account t ON t.geninfoid = p.geninfoid_paytoaccount
	LEFT JOIN dbo.tbl_account m ON m.geninfoid = p.geninfoid_paymodeaccount
	WHERE p.geninfoid_paymodeaccount = sp_getduplicateexpchequenumber.geninfoid
	  AND trim(q.chequeno) = trim(sp_getduplicateexpchequenumber.number)
	  AND NOT coalesce(q.ischqcancelled, false) AND NOT coalesce(p.iscancelled, false);
END $$;
