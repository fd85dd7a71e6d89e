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
CREATE TYPE dbo.sp_getsessiontokenbysessionkey_result AS (sessionkey varchar, expirytime timestamp);
CREATE FUNCTION dbo.sp_getsessiontokenbysessionkey(sessionkey varchar)
RETURNS SETOF dbo.sp_getsessiontokenbysessionkey_result
LANGUAGE plpgsql AS $$
BEGIN
	RETURN QUERY
	SELECT s.sessionkey::varchar, s.expirytime FROM dbo.tbl_session s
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

-- Slides the expiry: now + the session's own timetolive. Matched on the key alone, as
-- RefreshToken passes UserId 0.
CREATE OR REPLACE FUNCTION dbo.sp_updatesession(sessionkey varchar, userid bigint)
RETURNS integer
LANGUAGE plpgsql AS $$
BEGIN
	UPDATE dbo.tbl_session s
	SET lastaccess = localtimestamp,
	    expirytime = localtimestamp + make_interval(mins => s.timetolive)
	WHERE s.sessionkey = sp_updatesession.sessionkey;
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
