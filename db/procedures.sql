-- The stored procedures that the service calls, as PL/pgSQL functions of the same names in
-- schema dbo (PostgreSQL stands in for SQL Server: see README.md and stubs/SqlServer/Exec.cs).

-- Stored procedures of sign-in and sessions (J2), dashboard (J3), banks (J4) and employees (J13),
-- as PL/pgSQL functions standing in for the SQL Server procedures that DBDataContext.cs calls.
-- Session times are local (localtimestamp), as IsValidateUser compares them with DateTime.Now.

-- A function whose result has a column named like one of its parameters (PL/pgSQL refuses
-- RETURNS TABLE then) returns SETOF a composite type dbo.<procedure>_result instead.

-- J2 sign-in and sessions ------------------------------------------------------------------

CREATE OR REPLACE FUNCTION dbo.sp_getuserid(username varchar)
RETURNS TABLE(employeeid integer)
LANGUAGE plpgsql AS $$
BEGIN
	RETURN QUERY
	SELECT e.employeeid FROM dbo.tbl_employee e
	WHERE upper(e.username) = upper(sp_getuserid.username)
	ORDER BY e.employeeid;
END $$;

-- Creates the session for a valid user name and password (the test of ValidateUserLogin) and
-- hands its key back in result; that key is what the client sends as SessionHeader. Otherwise
-- result is '' and no session is made. timetolive is in minutes.
CREATE OR REPLACE FUNCTION dbo.sp_addsession(sessionkey varchar, userid bigint, username varchar,
	password varchar, timetolive integer, ipaddress varchar, INOUT result varchar)
LANGUAGE plpgsql AS $$
DECLARE
	v_empid integer;
BEGIN
	SELECT e.employeeid INTO v_empid FROM dbo.tbl_employee e
	WHERE upper(e.username) = upper(sp_addsession.username)
	  AND e.password = sp_addsession.password
	  AND e.gid IN (1, 2, 3, 4)
	ORDER BY e.employeeid
	LIMIT 1;
	IF v_empid IS NULL OR sp_addsession.sessionkey IS NULL OR sp_addsession.sessionkey = '' THEN
		result := '';
		RETURN;
	END IF;
	INSERT INTO dbo.tbl_session(sessionkey, userid, username, ipaddress, timetolive, createdon, lastaccess, expirytime, sessionfootprint)
	VALUES (sp_addsession.sessionkey, v_empid, sp_addsession.username, sp_addsession.ipaddress,
		coalesce(sp_addsession.timetolive, 0), localtimestamp, localtimestamp,
		localtimestamp + make_interval(mins => coalesce(sp_addsession.timetolive, 0)), sp_addsession.sessionkey);
	result := sp_addsession.sessionkey;
END $$;

-- The session of the key, while it has not expired: an expired key then counts as no session,
-- so the client that still sends it can sign in again (IsValidateUser lets ValidateUserLogin
-- and CreateToken through only when no session is found) and is refused everything else.
DROP FUNCTION IF EXISTS dbo.sp_getsessiontokenbysessionkey(varchar);
DROP TYPE IF EXISTS dbo.sp_getsessiontokenbysessionkey_result;
CREATE TYPE dbo.sp_getsessiontokenbysessionkey_result AS (sessionkey varchar, expirytime timestamp, userid bigint);
CREATE FUNCTION dbo.sp_getsessiontokenbysessionkey(sessionkey varchar)
RETURNS SETOF dbo.sp_getsessiontokenbysessionkey_result
LANGUAGE plpgsql AS $$
BEGIN
	RETURN QUERY
	SELECT s.sessionkey::varchar, s.expirytime, s.userid FROM dbo.tbl_session s
	WHERE s.sessionkey = sp_getsessiontokenbysessionkey.sessionkey
	  AND s.expirytime >= localtimestamp
	LIMIT 1;
END $$;

-- The employee's newest session that has not expired.
CREATE OR REPLACE FUNCTION dbo.sp_getsessiontokenbyemployeeid(employeeid integer)
RETURNS TABLE(sessionkey varchar)
LANGUAGE plpgsql AS $$
BEGIN
	RETURN QUERY
	SELECT s.sessionkey::varchar FROM dbo.tbl_session s
	WHERE s.userid = sp_getsessiontokenbyemployeeid.employeeid
	  AND s.expirytime >= localtimestamp
	ORDER BY s.expirytime DESC
	LIMIT 1;
END $$;

-- Slides the expiry of the user's session: now + the session's own timetolive.
CREATE OR REPLACE FUNCTION dbo.sp_updatesession(sessionkey varchar, userid bigint)
RETURNS integer
LANGUAGE plpgsql AS $$
BEGIN
	UPDATE dbo.tbl_session s
	SET lastaccess = localtimestamp,
	    expirytime = localtimestamp + make_interval(mins => s.timetolive)
	WHERE s.sessionkey = sp_updatesession.sessionkey
	  AND s.userid = sp_updatesession.userid;
	RETURN 0;
END $$;

CREATE OR REPLACE FUNCTION dbo.sp_deletesession(sessiontoken varchar)
RETURNS integer
LANGUAGE plpgsql AS $$
BEGIN
	DELETE FROM dbo.tbl_session s WHERE s.sessionkey = sp_deletesession.sessiontoken;
	RETURN 0;
END $$;

-- J3 dashboard ----------------------------------------------------------------------------

-- The dashboard's grid: the active jobs not invoiced yet, newest first, with the customer.
CREATE OR REPLACE FUNCTION dbo.sp_jobsondashboard()
RETURNS TABLE(jobid integer, jobnumber varchar, jobdate timestamp, customer varchar,
	invoiced boolean, hasinactiveinvoice boolean)
LANGUAGE plpgsql AS $$
BEGIN
	RETURN QUERY
	SELECT j.jobid, j.jobnumber::varchar, j.jobdate, a.firstname::varchar, j.invoiced, j.hasinactiveinvoice
	FROM dbo.tbl_job j
	LEFT JOIN dbo.tbl_account a ON a.geninfoid = j.geninfoid
	WHERE coalesce(j.invoiced, false) = false
	  AND coalesce(j.inactive, false) = false
	ORDER BY j.jobdate DESC, j.jobid DESC;
END $$;

-- J4 banks --------------------------------------------------------------------------------

-- All banks (both parameters NULL), or the banks other than BankId whose name is BankName,
-- ignoring case and outer spaces (CheckBankExists counts them).
DROP FUNCTION IF EXISTS dbo.sp_tbl_bank_get(varchar, integer);
DROP TYPE IF EXISTS dbo.sp_tbl_bank_get_result;
CREATE TYPE dbo.sp_tbl_bank_get_result AS (bankname varchar, bankabbr varchar, bankid integer);
CREATE FUNCTION dbo.sp_tbl_bank_get(bankname varchar, bankid integer)
RETURNS SETOF dbo.sp_tbl_bank_get_result
LANGUAGE plpgsql AS $$
BEGIN
	RETURN QUERY
	SELECT b.bankname::varchar, b.bankabbr::varchar, b.bankid FROM dbo.tbl_bank b
	WHERE (sp_tbl_bank_get.bankname IS NULL OR upper(trim(b.bankname)) = upper(trim(sp_tbl_bank_get.bankname)))
	  AND (sp_tbl_bank_get.bankid IS NULL OR b.bankid <> sp_tbl_bank_get.bankid)
	ORDER BY b.bankname;
END $$;

-- The highest bank id (0 when there is none); GetBankId adds 1.
CREATE OR REPLACE FUNCTION dbo.sp_tbl_bank_getmaxid()
RETURNS TABLE(bankid integer)
LANGUAGE plpgsql AS $$
BEGIN
	RETURN QUERY SELECT coalesce(max(b.bankid), 0)::integer FROM dbo.tbl_bank b;
END $$;

-- Mode 'E' edits the bank BankId; any other mode adds it (its id comes from GetBankId).
CREATE OR REPLACE FUNCTION dbo.sp_tbl_bank_save(bankid integer, bankname varchar, bankabbr varchar, mode char)
RETURNS integer
LANGUAGE plpgsql AS $$
BEGIN
	IF sp_tbl_bank_save.mode = 'E' THEN
		UPDATE dbo.tbl_bank b
		SET bankname = sp_tbl_bank_save.bankname, bankabbr = sp_tbl_bank_save.bankabbr
		WHERE b.bankid = sp_tbl_bank_save.bankid;
		IF NOT FOUND THEN
			RAISE EXCEPTION 'Bank % does not exist', sp_tbl_bank_save.bankid;
		END IF;
	ELSE
		INSERT INTO dbo.tbl_bank(bankid, bankname, bankabbr)
		VALUES (sp_tbl_bank_save.bankid, sp_tbl_bank_save.bankname, sp_tbl_bank_save.bankabbr);
	END IF;
	RETURN 0;
END $$;

-- J13 employees ---------------------------------------------------------------------------

-- Employees whose code, name or user name contains Employee (NULL or '' for any);
-- IsActive 1 = active only, 2 = inactive only, anything else = all; TopN rows at most (0 = all).
DROP FUNCTION IF EXISTS dbo.sp_getemployeesearchdetails(varchar, integer, integer);
DROP TYPE IF EXISTS dbo.sp_getemployeesearchdetails_result;
CREATE TYPE dbo.sp_getemployeesearchdetails_result AS (employeeid integer, employeecode varchar,
	employee varchar, firstname varchar, lastname varchar, username varchar, gname varchar,
	department varchar, "position" varchar, stus varchar, inactive boolean);
CREATE FUNCTION dbo.sp_getemployeesearchdetails(employee varchar, isactive integer, topn integer)
RETURNS SETOF dbo.sp_getemployeesearchdetails_result
LANGUAGE plpgsql AS $$
DECLARE
	v_pattern varchar := '%' || upper(coalesce(trim(sp_getemployeesearchdetails.employee), '')) || '%';
BEGIN
	RETURN QUERY
	SELECT e.employeeid, e.employeecode::varchar, e.employee::varchar, e.firstname::varchar,
		e.lastname::varchar, e.username::varchar, g.gname::varchar, e.department::varchar,
		e."position"::varchar, e.stus::varchar, e.inactive
	FROM dbo.tbl_employee e
	LEFT JOIN dbo.tbl_sec_group g ON g.gid = e.gid
	WHERE e.employeeid > 0
	  AND (upper(coalesce(e.employeecode, '')) LIKE v_pattern
	    OR upper(coalesce(e.employee, '')) LIKE v_pattern
	    OR upper(coalesce(e.firstname, '') || ' ' || coalesce(e.lastname, '')) LIKE v_pattern
	    OR upper(coalesce(e.username, '')) LIKE v_pattern)
	  AND (coalesce(sp_getemployeesearchdetails.isactive, 0) NOT IN (1, 2)
	    OR (sp_getemployeesearchdetails.isactive = 1 AND coalesce(e.inactive, false) = false)
	    OR (sp_getemployeesearchdetails.isactive = 2 AND coalesce(e.inactive, false) = true))
	ORDER BY e.firstname, e.lastname, e.employeeid
	LIMIT CASE WHEN coalesce(sp_getemployeesearchdetails.topn, 0) > 0 THEN sp_getemployeesearchdetails.topn END;
END $$;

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
		(coalesce(e.isexpensepaid, false) OR dbo.pay_is_paid(e.geninfoid_accountname, e.jobid, e.jobinctypeid)),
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
-- same JobId and JobIncTypeID, not cancelled, on a payment to the expense's account
-- (GenInfoId_PayToAccount) that is not cancelled. sp_SavePaymentDetail
-- and sp_DeletePaymentDetail also keep TBL_JobExpense.IsExpensePaid equal to that.

-- helpers ------------------------------------------------------------------------------------

CREATE OR REPLACE FUNCTION dbo.pay_has_date(d date) RETURNS boolean
LANGUAGE sql IMMUTABLE AS $$ SELECT d IS NOT NULL AND d >= date '1900-01-01' $$;

CREATE OR REPLACE FUNCTION dbo.pay_has_text(t varchar) RETURNS boolean
LANGUAGE sql IMMUTABLE AS $$ SELECT t IS NOT NULL AND btrim(t) <> '' $$;

-- Amount paid so far to one account on its expenses of one job and income account.
DROP FUNCTION IF EXISTS dbo.pay_paid_amount(integer, integer);
CREATE OR REPLACE FUNCTION dbo.pay_paid_amount(p_geninfoid integer, p_jobid integer, p_jobinctypeid integer) RETURNS numeric
LANGUAGE sql STABLE AS $$
	SELECT coalesce(sum(pd.amount), 0)::numeric
	FROM dbo.tbl_paymentdetail pd
	JOIN dbo.tbl_payment p ON p.pvid = pd.pvid
	WHERE pd.jobid = p_jobid AND pd.jobinctypeid = p_jobinctypeid AND p.geninfoid_paytoaccount = p_geninfoid
	  AND coalesce(pd.iscancelled, false) = false AND coalesce(p.iscancelled, false) = false
$$;

-- Whether a payment line, not cancelled, of a payment to the account, not cancelled, pays its
-- expenses of one job and income account.
CREATE OR REPLACE FUNCTION dbo.pay_is_paid(p_geninfoid integer, p_jobid integer, p_jobinctypeid integer) RETURNS boolean
LANGUAGE sql STABLE AS $$
	SELECT EXISTS (SELECT 1 FROM dbo.tbl_paymentdetail pd JOIN dbo.tbl_payment p ON p.pvid = pd.pvid
	               WHERE pd.jobid = p_jobid AND pd.jobinctypeid = p_jobinctypeid AND p.geninfoid_paytoaccount = p_geninfoid
	                 AND coalesce(pd.iscancelled, false) = false AND coalesce(p.iscancelled, false) = false)
$$;

-- Creditor lines: the expenses booked to an account that is not a bank (4) or cash (5) account,
-- per account, job and income account, with what is still to pay.
DROP FUNCTION IF EXISTS dbo.pay_creditor_lines(integer);
CREATE OR REPLACE FUNCTION dbo.pay_creditor_lines(p_geninfoid integer)
RETURNS TABLE(geninfoid integer, jobid integer, jobinctypeid smallint, expamount numeric, outstanding numeric)
LANGUAGE sql STABLE AS $$
	SELECT x.geninfoid, x.jobid, x.jobinctypeid, x.expamount,
	       x.expamount - dbo.pay_paid_amount(x.geninfoid, x.jobid, x.jobinctypeid)
	FROM (SELECT e.geninfoid_accountname AS geninfoid, e.jobid, e.jobinctypeid::smallint AS jobinctypeid,
	             coalesce(sum(e.expamount), 0)::numeric AS expamount
	      FROM dbo.tbl_jobexpense e
	      JOIN dbo.tbl_account a ON a.geninfoid = e.geninfoid_accountname
	      WHERE coalesce(e.inactive, false) = false AND e.jobid IS NOT NULL
	        AND coalesce(a.typeid, 0) NOT IN (4, 5) AND a.geninfoid <> 0
	        AND (p_geninfoid IS NULL OR e.geninfoid_accountname = p_geninfoid)
	      GROUP BY e.geninfoid_accountname, e.jobid, e.jobinctypeid) x
	WHERE x.expamount - dbo.pay_paid_amount(x.geninfoid, x.jobid, x.jobinctypeid) > 0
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

-- Sets TBL_JobExpense.IsExpensePaid of one job and income account from the payment lines to each
-- expense's account (only where it changes, so the expense history trigger records real changes only).
CREATE OR REPLACE FUNCTION dbo.pay_mark_expense(p_jobid integer, p_jobinctypeid integer) RETURNS void
LANGUAGE sql AS $$
	UPDATE dbo.tbl_jobexpense e SET isexpensepaid = x.paid
	FROM (SELECT e2.jobexpenseid, dbo.pay_is_paid(e2.geninfoid_accountname, p_jobid, p_jobinctypeid) AS paid
	      FROM dbo.tbl_jobexpense e2 WHERE e2.jobid = p_jobid AND e2.jobinctypeid = p_jobinctypeid) x
	WHERE e.jobexpenseid = x.jobexpenseid AND e.isexpensepaid IS DISTINCT FROM x.paid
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

-- Movements of bank accounts (accounts with a BankId, or of type 4): the opening balance (credit,
-- on its date, or 1900-01-01 when it has none), receipts into the account (credit), payment
-- cheques drawn on it and payments without cheques (debit), expenses booked to it (debit).
-- Cancelled documents and cheques are left out.
DROP FUNCTION IF EXISTS dbo.rpt_bank_movements();
CREATE OR REPLACE FUNCTION dbo.rpt_bank_movements()
RETURNS TABLE(geninfoid integer, bankid integer, mdate timestamp, chequeno varchar, details varchar,
	debit numeric, credit numeric, kind integer)
LANGUAGE sql STABLE AS $$
	SELECT m.* FROM (
		SELECT oa.geninfoid, 0, coalesce(oa.openingbaldt, timestamp '1900-01-01')::timestamp, NULL::varchar,
		       'Opening Balance'::varchar, 0::numeric, oa.openingbalamount::numeric, 0
		FROM dbo.tbl_account oa WHERE coalesce(oa.openingbalamount, 0) <> 0
		UNION ALL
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

-- Totals before @StartDate per account, the opening balance among them when it is dated before.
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
	      WHERE m.mdate::date < sp_getallpreviousbankstatements.startdate) x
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

-- Documents of customer ledgers: the opening balance (debit, on its date, or 1900-01-01 when it
-- has none), invoices (debit) and receipts (credit); k orders them within a day.
DROP FUNCTION IF EXISTS dbo.rpt_customer_documents();
CREATE OR REPLACE FUNCTION dbo.rpt_customer_documents()
RETURNS TABLE(gid integer, ddate timestamp, dtype varchar, dref varchar, jref varchar, debit numeric,
	credit numeric, k integer, id integer)
LANGUAGE sql STABLE AS $$
	SELECT oa.geninfoid, coalesce(oa.openingbaldt, timestamp '1900-01-01')::timestamp, 'Opening'::varchar,
	       NULL::varchar, NULL::varchar, oa.openingbalamount::numeric, 0::numeric, 0, 0
	FROM dbo.tbl_account oa WHERE coalesce(oa.openingbalamount, 0) <> 0
	UNION ALL
	SELECT v.geninfoid, v.invdate, 'Invoice'::varchar, v.invnumber, v.jobnumber, v.total, 0::numeric, 1, v.invid
	FROM dbo.rpt_invoices() v
	UNION ALL
	SELECT l.geninfoid, l.rvdate, 'Receipt'::varchar, l.rvref, NULL::varchar, 0::numeric, sum(l.settled)::numeric, 2, l.rvid
	FROM dbo.rpt_receipt_lines(1) l
	GROUP BY l.geninfoid, l.rvdate, l.rvref, l.rvid
$$;

-- Customer ledger in From..To, chronological per customer.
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
	FROM dbo.rpt_customer_documents() d
	JOIN dbo.tbl_account a ON a.geninfoid = d.gid
	WHERE (coalesce(sp_getallstatementofaccounts.accid, 0) = 0 OR d.gid = sp_getallstatementofaccounts.accid)
	  AND (coalesce(sp_getallstatementofaccounts.custtype, 0) = 0 OR a.typeid = sp_getallstatementofaccounts.custtype)
	  AND (NOT dbo.pay_has_date(sp_getallstatementofaccounts.statementfrom) OR d.ddate::date >= sp_getallstatementofaccounts.statementfrom)
	  AND (NOT dbo.pay_has_date(sp_getallstatementofaccounts.statementto) OR d.ddate::date <= sp_getallstatementofaccounts.statementto)
	ORDER BY d.gid, d.ddate, d.k, d.id;
END $$;

-- Debit and credit of the ledger's documents before @StatementFrom per customer.
DROP FUNCTION IF EXISTS dbo.sp_getallpreviousstatementofaccounts(integer, integer, date);
DROP TYPE IF EXISTS dbo.sp_getallpreviousstatementofaccounts_result;
CREATE TYPE dbo.sp_getallpreviousstatementofaccounts_result AS (customerid integer, predebit numeric, precredit numeric);
CREATE OR REPLACE FUNCTION dbo.sp_getallpreviousstatementofaccounts(accid integer, custtype integer, statementfrom date)
RETURNS SETOF dbo.sp_getallpreviousstatementofaccounts_result
LANGUAGE plpgsql AS $$
BEGIN
	RETURN QUERY
	SELECT d.gid, coalesce(sum(d.debit), 0)::numeric, coalesce(sum(d.credit), 0)::numeric
	FROM dbo.rpt_customer_documents() d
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
