-- Start-up, settings, licence, login, migration and utility procedures.
-- Every argument has a default; parameter names are the program's names in lower case, in the
-- program's order. Procedures without a caller that shows their Type values say at their top
-- what they do.
-- First drop every version of the functions this file creates, so a changed signature or result
-- never leaves an old one behind.
DO $$
DECLARE r record;
BEGIN
    FOR r IN SELECT p.oid::regprocedure AS sig FROM pg_proc p
             WHERE p.pronamespace = current_schema()::text::regnamespace
               AND p.proname IN ('dbs_todate', 'exe_db_validate', 'spfinaldbconfigrun', 'spselectsettings',
                                 'spselectprivacy', 'splicensecheck', 'spsavelicensegenerator', 'add_logindetails',
                                 'update_logindetails', 'spgetformigration', 'getautonumber', 'get_modify',
                                 'get_table', 'inserttransactionhistory', 'spmainwindow')
    LOOP
        EXECUTE 'DROP FUNCTION ' || r.sig::text;
    END LOOP;
END $$
GO
-- Helper: a date sent as text, yyyy-MM-dd or dd/MM/yyyy (also dd-MM-yyyy, dd.MM.yyyy), with or
-- without a time after it; blank gives NULL.
CREATE OR REPLACE FUNCTION dbs_todate(s varchar DEFAULT '') RETURNS date LANGUAGE plpgsql STABLE AS $$
DECLARE t varchar := left(split_part(trim(coalesce(s, '')), ' ', 1), 10);
BEGIN
    IF t = '' THEN
        RETURN NULL;
    ELSIF substr(t, 5, 1) IN ('-', '/') THEN
        RETURN to_date(translate(t, '/', '-'), 'YYYY-MM-DD');
    END IF;
    RETURN to_date(translate(t, '-.', '//'), 'DD/MM/YYYY');
END $$
GO
-- Version check at start-up: one row, "status" true when the version recorded by
-- spFinalDBConfigRun equals CurrentVersion, and "DBVersion" ('' when none is recorded).
CREATE OR REPLACE FUNCTION exe_db_validate(currentversion varchar DEFAULT '')
RETURNS TABLE ("status" boolean, "DBVersion" varchar) LANGUAGE plpgsql AS $$
#variable_conflict use_column
DECLARE v varchar;
BEGIN
    SELECT d.dbversion INTO v FROM dbversion d WHERE d.id = 1;
    RETURN QUERY SELECT coalesce(v = trim(coalesce(exe_db_validate.currentversion, '')), false), coalesce(v, '')::varchar;
END $$
GO
-- Records the version the synchroniser has brought the database to (one row, replaced each run).
CREATE OR REPLACE FUNCTION spfinaldbconfigrun(version varchar DEFAULT '') RETURNS void LANGUAGE plpgsql AS $$
#variable_conflict use_column
BEGIN
    INSERT INTO dbversion AS d (id, dbversion, updatedon)
    VALUES (1, trim(coalesce(spfinaldbconfigrun.version, '')), now())
    ON CONFLICT ON CONSTRAINT dbversion_pkey DO UPDATE SET dbversion = excluded.dbversion, updatedon = excluded.updatedon;
END $$
GO
-- Any Type (the program sends 'GetSettingsStaticTable') returns every setting as "key" and
-- "Value"; a non-blank PassCode returns only that key.
CREATE OR REPLACE FUNCTION spselectsettings(type varchar DEFAULT '', passcode varchar DEFAULT '')
RETURNS TABLE ("key" varchar, "Value" boolean) LANGUAGE plpgsql AS $$
#variable_conflict use_column
BEGIN
    RETURN QUERY SELECT s.key, s.value FROM settings s
    WHERE coalesce(spselectsettings.passcode, '') = '' OR s.key = spselectsettings.passcode
    ORDER BY s.settingsid;
END $$
GO
-- Types starting 'Update' store Value and ValueSting for SettingsID; every Type then returns the
-- settings ("SettingsID", "key", "Value", "ValueSting"), only SettingsID's row when it is above 0.
CREATE OR REPLACE FUNCTION spselectprivacy(type varchar DEFAULT '', settingsid integer DEFAULT 0,
    value boolean DEFAULT false, valuesting varchar DEFAULT '')
RETURNS TABLE ("SettingsID" integer, "key" varchar, "Value" boolean, "ValueSting" varchar) LANGUAGE plpgsql AS $$
#variable_conflict use_column
BEGIN
    IF coalesce(spselectprivacy.type, '') ILIKE 'update%' THEN
        UPDATE settings s SET value = coalesce(spselectprivacy.value, false),
                              valuesting = coalesce(spselectprivacy.valuesting, '')
        WHERE s.settingsid = spselectprivacy.settingsid;
    END IF;
    RETURN QUERY SELECT s.settingsid, s.key, s.value, s.valuesting FROM settings s
    WHERE coalesce(spselectprivacy.settingsid, 0) <= 0 OR s.settingsid = spselectprivacy.settingsid
    ORDER BY s.settingsid;
END $$
GO
-- 'GetHFandEDC' returns the latest saved licence ("HFN", "EDC", "NOLC"); 'GetHFandEDCLocationBase'
-- returns the licence saved for the company whose code is Terminal (the location code); any other
-- Type returns no row. No row at all while no licence is saved.
CREATE OR REPLACE FUNCTION splicensecheck(type varchar DEFAULT '', terminal varchar DEFAULT '', username varchar DEFAULT '')
RETURNS TABLE ("HFN" varchar, "EDC" varchar, "NOLC" varchar) LANGUAGE plpgsql AS $$
#variable_conflict use_column
BEGIN
    IF lower(coalesce(splicensecheck.type, '')) = 'gethfandedc' THEN
        RETURN QUERY SELECT l.hfn, l.edc, l.nolc FROM licensedetails l ORDER BY l.savedon DESC, l.id DESC LIMIT 1;
    ELSIF lower(coalesce(splicensecheck.type, '')) = 'gethfandedclocationbase' THEN
        RETURN QUERY SELECT l.hfn, l.edc, l.nolc FROM licensedetails l
        JOIN companymaster c ON c.companyname = l.companyname
        WHERE c.companycode = trim(coalesce(splicensecheck.terminal, ''))
        ORDER BY l.savedon DESC, l.id DESC LIMIT 1;
    END IF;
END $$
GO
-- Types starting 'Delete' remove CompanyName's licence; any other Type saves it (one row per
-- CompanyName, replaced on each save). Returns the saved row.
CREATE OR REPLACE FUNCTION spsavelicensegenerator(type varchar DEFAULT '', wtl boolean DEFAULT false,
    wll boolean DEFAULT false, hfn varchar DEFAULT '', edc varchar DEFAULT '', nolc varchar DEFAULT '',
    lbl boolean DEFAULT false, companyname varchar DEFAULT '')
RETURNS TABLE ("HFN" varchar, "EDC" varchar, "NOLC" varchar, "WTL" boolean, "WLL" boolean, "LBL" boolean, "CompanyName" varchar)
LANGUAGE plpgsql AS $$
#variable_conflict use_column
DECLARE v_company varchar := trim(coalesce(spsavelicensegenerator.companyname, ''));
BEGIN
    IF coalesce(spsavelicensegenerator.type, '') ILIKE 'delete%' THEN
        DELETE FROM licensedetails l WHERE l.companyname = v_company;
        RETURN;
    END IF;
    INSERT INTO licensedetails AS l (wtl, wll, hfn, edc, nolc, lbl, companyname, savedon)
    VALUES (coalesce(spsavelicensegenerator.wtl, false), coalesce(spsavelicensegenerator.wll, false),
            coalesce(spsavelicensegenerator.hfn, ''), coalesce(spsavelicensegenerator.edc, ''),
            coalesce(spsavelicensegenerator.nolc, ''), coalesce(spsavelicensegenerator.lbl, false), v_company, now())
    ON CONFLICT ON CONSTRAINT licensedetails_companyname_key DO UPDATE
        SET wtl = excluded.wtl, wll = excluded.wll, hfn = excluded.hfn, edc = excluded.edc,
            nolc = excluded.nolc, lbl = excluded.lbl, savedon = excluded.savedon;
    RETURN QUERY SELECT l.hfn, l.edc, l.nolc, l.wtl, l.wll, l.lbl, l.companyname::varchar
    FROM licensedetails l WHERE l.companyname = v_company;
END $$
GO
-- Records a login of LoginName at Terminal (open until Update_LoginDetails). No result set.
CREATE OR REPLACE FUNCTION add_logindetails(loginname varchar DEFAULT '', terminal varchar DEFAULT '')
RETURNS void LANGUAGE plpgsql AS $$
#variable_conflict use_column
BEGIN
    INSERT INTO logindetails (loginname, terminal, logintime, active)
    VALUES (coalesce(add_logindetails.loginname, ''), coalesce(add_logindetails.terminal, ''), now(), 'Y');
END $$
GO
-- Closes LoginName's open logins at Terminal: sets the logout time and Active to the value sent.
-- No result set.
CREATE OR REPLACE FUNCTION update_logindetails(loginname varchar DEFAULT '', terminal varchar DEFAULT '',
    active varchar DEFAULT '')
RETURNS void LANGUAGE plpgsql AS $$
#variable_conflict use_column
BEGIN
    UPDATE logindetails l SET logouttime = now(), active = coalesce(update_logindetails.active, '')
    WHERE l.loginname = coalesce(update_logindetails.loginname, '')
      AND l.terminal = coalesce(update_logindetails.terminal, '')
      AND l.logouttime IS NULL;
END $$
GO
-- Any Type (the program sends 'AEStoiCubeEncrypt') returns three result sets, one cursor each:
-- UserSetting (ENTID, EMPID, USERNAME, LOGGINNAME, PASSWORD), LocationMaster (LocationCode,
-- LocationName, PASSWORD), COMPANYMASTER (companycode, companyname, PASSWORD).
CREATE OR REPLACE FUNCTION spgetformigration(type varchar DEFAULT '') RETURNS SETOF refcursor LANGUAGE plpgsql AS $$
#variable_conflict use_column
DECLARE c1 refcursor; c2 refcursor; c3 refcursor;
BEGIN
    OPEN c1 FOR SELECT u.entid AS "ENTID", u.empid AS "EMPID", u.username AS "USERNAME",
                       u.logginname AS "LOGGINNAME", u.password AS "PASSWORD"
                FROM usersetting u ORDER BY u.entid;
    RETURN NEXT c1;
    OPEN c2 FOR SELECT l.locationcode AS "LocationCode", l.locationname AS "LocationName", l.password AS "PASSWORD"
                FROM locationmaster l ORDER BY l.locationcode;
    RETURN NEXT c2;
    OPEN c3 FOR SELECT c.companycode AS "companycode", c.companyname AS "companyname", c.password AS "PASSWORD"
                FROM companymaster c ORDER BY c.id;
    RETURN NEXT c3;
END $$
GO
-- Hands out the next number for Name (1, 2, 3 ... counted per Name): one row "Name", "AutoNumber".
CREATE OR REPLACE FUNCTION getautonumber(name varchar DEFAULT '')
RETURNS TABLE ("Name" varchar, "AutoNumber" integer) LANGUAGE plpgsql AS $$
#variable_conflict use_column
DECLARE v integer;
BEGIN
    INSERT INTO autonumber AS a (name, lastnumber) VALUES (coalesce(getautonumber.name, ''), 1)
    ON CONFLICT ON CONSTRAINT autonumber_pkey DO UPDATE SET lastnumber = a.lastnumber + 1
    RETURNING a.lastnumber INTO v;
    RETURN QUERY SELECT coalesce(getautonumber.name, '')::varchar, v;
END $$
GO
-- Returns every row of the table named TableName (any letter case) as one result set, for search
-- and modify screens; an unknown name gives an empty result set.
CREATE OR REPLACE FUNCTION get_modify(tablename varchar DEFAULT '') RETURNS SETOF refcursor LANGUAGE plpgsql AS $$
#variable_conflict use_column
DECLARE c refcursor; t name;
BEGIN
    SELECT tb.tablename INTO t FROM pg_tables tb
    WHERE tb.schemaname = current_schema() AND tb.tablename = lower(trim(coalesce(get_modify.tablename, '')));
    IF t IS NULL THEN
        OPEN c FOR SELECT NULL::varchar AS "TableName" WHERE false;
    ELSE
        OPEN c FOR EXECUTE format('SELECT * FROM %I ORDER BY 1', t);
    END IF;
    RETURN NEXT c;
END $$
GO
-- Same as get_modify: every row of the table named TableName as one result set (empty when the
-- name is unknown).
CREATE OR REPLACE FUNCTION get_table(tablename varchar DEFAULT '') RETURNS SETOF refcursor LANGUAGE plpgsql AS $$
BEGIN
    RETURN QUERY SELECT * FROM get_modify(get_table.tablename);
END $$
GO
-- Every call records one history row (Type and the six codes as sent) and returns it.
CREATE OR REPLACE FUNCTION inserttransactionhistory(type varchar DEFAULT '', passcode1 varchar DEFAULT '',
    passcode2 varchar DEFAULT '', passcode3 varchar DEFAULT '', passcode4 varchar DEFAULT '',
    passcode5 varchar DEFAULT '', passcode6 varchar DEFAULT '')
RETURNS TABLE ("ID" integer, "Type" varchar, "PassCode1" varchar, "PassCode2" varchar, "PassCode3" varchar,
               "PassCode4" varchar, "PassCode5" varchar, "PassCode6" varchar, "CreatedOn" timestamp)
LANGUAGE plpgsql AS $$
#variable_conflict use_column
DECLARE v integer;
BEGIN
    INSERT INTO transactionhistory (type, passcode1, passcode2, passcode3, passcode4, passcode5, passcode6)
    VALUES (coalesce(inserttransactionhistory.type, ''), coalesce(inserttransactionhistory.passcode1, ''),
            coalesce(inserttransactionhistory.passcode2, ''), coalesce(inserttransactionhistory.passcode3, ''),
            coalesce(inserttransactionhistory.passcode4, ''), coalesce(inserttransactionhistory.passcode5, ''),
            coalesce(inserttransactionhistory.passcode6, ''))
    RETURNING id INTO v;
    RETURN QUERY SELECT t.id, t.type, t.passcode1, t.passcode2, t.passcode3, t.passcode4, t.passcode5,
                        t.passcode6, t.createdon
    FROM transactionhistory t WHERE t.id = v;
END $$
GO
-- Any Type returns one summary row for the main window: the default company, counts of active
-- clients, invoices and employees, and today's sales and cash collected.
CREATE OR REPLACE FUNCTION spmainwindow(type varchar DEFAULT '', passcode1 varchar DEFAULT '',
    passcode2 varchar DEFAULT '', passcode3 varchar DEFAULT '', passcode4 varchar DEFAULT '')
RETURNS TABLE ("CompanyName" varchar, "ClientCount" bigint, "InvoiceCount" bigint, "EmployeeCount" bigint,
               "TodaySales" numeric, "TodayCollection" numeric)
LANGUAGE plpgsql AS $$
#variable_conflict use_column
BEGIN
    RETURN QUERY SELECT
        (SELECT c.companyname FROM companymaster c ORDER BY (c.setdefault = 'Y') DESC, c.id LIMIT 1)::varchar,
        (SELECT count(*) FROM clientdetails cl WHERE NOT cl.extinct),
        (SELECT count(*) FROM invoicebillmaster m WHERE NOT m.extinct),
        (SELECT count(*) FROM employeedetails e WHERE NOT e.extinct),
        (SELECT coalesce(sum(m.netamount), 0) FROM invoicebillmaster m WHERE NOT m.extinct AND m.invoicedate = current_date),
        (SELECT coalesce(sum(ic.cashamount), 0) FROM invoicecollection ic WHERE NOT ic.extinct AND ic.collectiondate = current_date);
END $$
GO
