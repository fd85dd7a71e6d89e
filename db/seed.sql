-- NorroRel's first data: the lookup rows whose ids the code names, and one first user.
--
-- The first user: user name `admin`, password `admin` (TBL_Employee.EmployeeId 1, security group
-- 1 "Administrator", active). ValidateUserLogin compares the password as stored, in plain text,
-- and admits only groups 1 to 4.
--
-- Id 0 rows are the "none" placeholders that the lists hide (GenInfoId != 0, CountryID != 0,
-- AreaId != 0, EmployeeId > 0, JobIncTypeID != 0); they also give the first Max(id) + 1 a value.

-- Security groups 1 to 4, the ones ValidateUserLogin admits.
INSERT INTO dbo.tbl_sec_group (gid, gname, gisactive, gadmin, gwillexpire, gremarks, showincombo) VALUES
	(1, 'Administrator', true, true, false, 'All rights', true),
	(2, 'Manager', true, false, false, NULL, true),
	(3, 'Accounts', true, false, false, NULL, true),
	(4, 'Operations', true, false, false, NULL, true);

-- Employees: the placeholder and the first user.
INSERT INTO dbo.tbl_employee (employeeid, username, employee, firstname, lastname, password, gid,
	inactive, employeecode, stus, adddt, addby) VALUES
	(0, NULL, 'None', 'None', NULL, NULL, NULL, false, NULL, NULL, localtimestamp, 'admin'),
	(1, 'admin', 'Admin', 'Admin', 'User', 'admin', 1, false, 'E00001', 'Active', localtimestamp, 'admin');

-- Account types. 2 = customer (GetAccounts, GetCustomerName, the outstanding statements), 4 = bank
-- and 5 = cash (the pay modes GetAccTypes offers; SavePayment cancels the cheques of mode 5),
-- 0 = the placeholder that GetAccTypes, GetAccType and GetPayTo offer as "none".
INSERT INTO dbo.tbl_accounttype (typeid, typename) VALUES
	(0, 'None'),
	(1, 'Creditor'),
	(2, 'Customer'),
	(3, 'Agent'),
	(4, 'Bank'),
	(5, 'Cash'),
	(6, 'Debtor'),
	(7, 'Office Expense');

-- The placeholder account.
INSERT INTO dbo.tbl_account (geninfoid, firstname, typeid, typename, inactive, adddt, addby) VALUES
	(0, 'None', 0, 'None', false, localtimestamp, 'admin');

INSERT INTO dbo.tbl_country (countryid, countryname, countrydesc, inactive) VALUES
	(0, 'None', 'None', false);

INSERT INTO dbo.tbl_area (areaid, areaname, inactive, adddt, addby) VALUES
	(0, 'None', false, localtimestamp, 'admin');

-- Income accounts. The flags Air, Sea, Exp and Land say for which service
-- (TELSATOR_DLL.CommonFunctions.ServiceID: Air = 1, Sea = 2, Expo = 3, Land = 4) GetJobIncomeAccounts
-- offers each; 0 is the placeholder it always leaves out.
INSERT INTO dbo.tbl_jobincomeaccounts (jobinctypeid, jobinctypedesc, air, land, sea, imp, exp,
	vatfordomestic, vatforinternational, jinctypedisporder) VALUES
	(0, 'None', false, false, false, false, false, 0, 0, 0),
	(1, 'Freight Charges', true, true, true, false, true, 0, 0, 1),
	(2, 'Customs Clearance', true, true, true, false, true, 10, 0, 2),
	(3, 'Handling Charges', true, true, true, false, true, 10, 0, 3),
	(4, 'Delivery Charges', true, true, true, false, false, 10, 0, 4),
	(5, 'Documentation', true, true, true, false, true, 10, 0, 5);

-- Cargo types, each for one service (JobTypeID as ServiceID).
INSERT INTO dbo.tbl_cargotype (cargotypeid, cargotypedesc, jobtypeid) VALUES
	(1, 'General', 1),
	(2, 'FCL', 2),
	(3, 'LCL', 2),
	(4, 'Exhibition', 3),
	(5, 'Full Truck', 4);

-- Shipments (TBL_Invoice.ShipmentID); GetShipment lists the active ones.
INSERT INTO dbo.tbl_shipment (id, shipment, active) VALUES
	(1, 'Import', true),
	(2, 'Export', true),
	(3, 'Local', true);

-- How a receipt was received (TBL_Receipt.RByID).
INSERT INTO dbo.tbl_receiptby (rbyid, rbydesc, remarks) VALUES
	(1, 'Cash', NULL),
	(2, 'Cheque', NULL),
	(3, 'Bank Transfer', NULL);
