-- Client, invoice, collection, company, tax, terminal, item and POS print procedures.
-- Every argument has a default; parameter names are the program's names in lower case, in the
-- program's order (spInvoiceBill and SpInvoiceCollection are called by position).
-- Type values: where no caller shows them, a Type starting 'Insert' adds a row, 'Update' changes
-- the row given by ID, 'Delete' removes it (letter case ignored), as each procedure's comment says.
DO $$
DECLARE r record;
BEGIN
    FOR r IN SELECT p.oid::regprocedure AS sig FROM pg_proc p
             WHERE p.pronamespace = current_schema()::text::regnamespace
               AND p.proname IN ('spclientdetails', 'spinvoicebill', 'spinvoicecollection', 'spselectinvoicebill',
                                 'getitem', 'spcompanycreation', 'sptaxdetails', 'spterminalmaster',
                                 'spselectterminal', 'spupdateposprintsettings',
                                 'spposprintmethod')
    LOOP
        EXECUTE 'DROP FUNCTION ' || r.sig::text;
    END LOOP;
END $$
GO
-- 'Insert...' adds a client, 'Update...' changes client ID, 'Delete...' removes it. No result set.
CREATE OR REPLACE FUNCTION spclientdetails(type varchar DEFAULT '', id integer DEFAULT 0,
    clientname varchar DEFAULT '', clientcode varchar DEFAULT '', address varchar DEFAULT '',
    country varchar DEFAULT '', email varchar DEFAULT '', gstno varchar DEFAULT '', phoneno varchar DEFAULT '',
    mobileno varchar DEFAULT '', accountdetails varchar DEFAULT '', extinct boolean DEFAULT false,
    photo bytea DEFAULT NULL, photopath varchar DEFAULT '')
RETURNS void LANGUAGE plpgsql AS $$
#variable_conflict use_column
DECLARE t varchar := coalesce(spclientdetails.type, '');
BEGIN
    IF t ILIKE 'insert%' THEN
        INSERT INTO clientdetails (clientname, clientcode, address, country, email, gstno, phoneno, mobileno,
                                   accountdetails, extinct, photo, photopath)
        VALUES (coalesce(spclientdetails.clientname, ''), coalesce(spclientdetails.clientcode, ''),
                coalesce(spclientdetails.address, ''), coalesce(spclientdetails.country, ''),
                coalesce(spclientdetails.email, ''), coalesce(spclientdetails.gstno, ''),
                coalesce(spclientdetails.phoneno, ''), coalesce(spclientdetails.mobileno, ''),
                coalesce(spclientdetails.accountdetails, ''), coalesce(spclientdetails.extinct, false),
                spclientdetails.photo, coalesce(spclientdetails.photopath, ''));
    ELSIF t ILIKE 'update%' THEN
        UPDATE clientdetails c SET
            clientname = coalesce(spclientdetails.clientname, ''), clientcode = coalesce(spclientdetails.clientcode, ''),
            address = coalesce(spclientdetails.address, ''), country = coalesce(spclientdetails.country, ''),
            email = coalesce(spclientdetails.email, ''), gstno = coalesce(spclientdetails.gstno, ''),
            phoneno = coalesce(spclientdetails.phoneno, ''), mobileno = coalesce(spclientdetails.mobileno, ''),
            accountdetails = coalesce(spclientdetails.accountdetails, ''), extinct = coalesce(spclientdetails.extinct, false),
            photo = spclientdetails.photo, photopath = coalesce(spclientdetails.photopath, '')
        WHERE c.id = spclientdetails.id;
    ELSIF t ILIKE 'delete%' THEN
        DELETE FROM clientdetails c WHERE c.id = spclientdetails.id;
    END IF;
END $$
GO
-- Saves an invoice and returns its ID (0 when ID is not found on update). 'Delete...' removes
-- invoice ID and its lines, 'Update...' rewrites invoice ID and replaces its lines, any other Type
-- adds a new invoice (blank invoiceNo: 'INV' and the ID in 5 digits). The DT_* strings hold one
-- value per line item separated by '|' (vertical bar), the n-th value of each string belonging to
-- the n-th item; amounts and quantities use '.' as decimal point; items whose values are all
-- blank are skipped, a blank serial number becomes the item's position.
CREATE OR REPLACE FUNCTION spinvoicebill(type varchar DEFAULT '', id integer DEFAULT 0, invoiceno varchar DEFAULT '',
    invoicedate date DEFAULT NULL, duedate date DEFAULT NULL, clientid integer DEFAULT 0, taxid integer DEFAULT 0,
    basicamount numeric DEFAULT 0, taxamount numeric DEFAULT 0, discount numeric DEFAULT 0,
    netamount numeric DEFAULT 0, extinct boolean DEFAULT false, othertext varchar DEFAULT '',
    dt_serialno varchar DEFAULT '', dt_empid varchar DEFAULT '', dt_item varchar DEFAULT '',
    dt_itemdescription varchar DEFAULT '', dt_basicamount varchar DEFAULT '', dt_qty varchar DEFAULT '',
    dt_netamount varchar DEFAULT '')
RETURNS integer LANGUAGE plpgsql AS $$
#variable_conflict use_column
DECLARE
    t varchar := coalesce(spinvoicebill.type, '');
    v_id integer := coalesce(spinvoicebill.id, 0);
    n integer;
BEGIN
    IF t ILIKE 'delete%' THEN
        DELETE FROM invoicebilldetails d WHERE d.invoiceid = v_id;
        DELETE FROM invoicebillmaster m WHERE m.id = v_id;
        RETURN v_id;
    ELSIF t ILIKE 'update%' THEN
        UPDATE invoicebillmaster m SET
            invoiceno = coalesce(nullif(trim(spinvoicebill.invoiceno), ''), m.invoiceno),
            invoicedate = coalesce(spinvoicebill.invoicedate, m.invoicedate), duedate = spinvoicebill.duedate,
            clientid = coalesce(spinvoicebill.clientid, 0), taxid = coalesce(spinvoicebill.taxid, 0),
            basicamount = coalesce(spinvoicebill.basicamount, 0), taxamount = coalesce(spinvoicebill.taxamount, 0),
            discount = coalesce(spinvoicebill.discount, 0), netamount = coalesce(spinvoicebill.netamount, 0),
            extinct = coalesce(spinvoicebill.extinct, false), othertext = coalesce(spinvoicebill.othertext, '')
        WHERE m.id = v_id;
        IF NOT FOUND THEN
            RETURN 0;
        END IF;
        DELETE FROM invoicebilldetails d WHERE d.invoiceid = v_id;
    ELSE
        INSERT INTO invoicebillmaster (invoiceno, invoicedate, duedate, clientid, taxid, basicamount, taxamount,
                                       discount, netamount, extinct, othertext)
        VALUES (coalesce(trim(spinvoicebill.invoiceno), ''), coalesce(spinvoicebill.invoicedate, current_date),
                spinvoicebill.duedate, coalesce(spinvoicebill.clientid, 0), coalesce(spinvoicebill.taxid, 0),
                coalesce(spinvoicebill.basicamount, 0), coalesce(spinvoicebill.taxamount, 0),
                coalesce(spinvoicebill.discount, 0), coalesce(spinvoicebill.netamount, 0),
                coalesce(spinvoicebill.extinct, false), coalesce(spinvoicebill.othertext, ''))
        RETURNING id INTO v_id;
        UPDATE invoicebillmaster m SET invoiceno = 'INV' || lpad(v_id::text, 5, '0')
        WHERE m.id = v_id AND m.invoiceno = '';
    END IF;
    -- Number of items: the most values found in any DT_* string.
    SELECT max(CASE WHEN coalesce(s.v, '') = '' THEN 0 ELSE length(s.v) - length(replace(s.v, '|', '')) + 1 END)
    INTO n
    FROM (VALUES (spinvoicebill.dt_serialno), (spinvoicebill.dt_empid), (spinvoicebill.dt_item),
                 (spinvoicebill.dt_itemdescription), (spinvoicebill.dt_basicamount), (spinvoicebill.dt_qty),
                 (spinvoicebill.dt_netamount)) AS s(v);
    INSERT INTO invoicebilldetails (invoiceid, linenumber, serialno, empid, item, itemdescription, basicamount, qty, netamount)
    SELECT v_id, g.i,
           coalesce(nullif(trim(split_part(coalesce(spinvoicebill.dt_serialno, ''), '|', g.i)), ''), g.i::text),
           trim(split_part(coalesce(spinvoicebill.dt_empid, ''), '|', g.i)),
           trim(split_part(coalesce(spinvoicebill.dt_item, ''), '|', g.i)),
           trim(split_part(coalesce(spinvoicebill.dt_itemdescription, ''), '|', g.i)),
           coalesce(nullif(trim(split_part(coalesce(spinvoicebill.dt_basicamount, ''), '|', g.i)), '')::numeric, 0),
           coalesce(nullif(trim(split_part(coalesce(spinvoicebill.dt_qty, ''), '|', g.i)), '')::numeric, 0),
           coalesce(nullif(trim(split_part(coalesce(spinvoicebill.dt_netamount, ''), '|', g.i)), '')::numeric, 0)
    FROM generate_series(1, coalesce(n, 0)) AS g(i)
    WHERE trim(concat(split_part(coalesce(spinvoicebill.dt_serialno, ''), '|', g.i),
                      split_part(coalesce(spinvoicebill.dt_empid, ''), '|', g.i),
                      split_part(coalesce(spinvoicebill.dt_item, ''), '|', g.i),
                      split_part(coalesce(spinvoicebill.dt_itemdescription, ''), '|', g.i),
                      split_part(coalesce(spinvoicebill.dt_basicamount, ''), '|', g.i),
                      split_part(coalesce(spinvoicebill.dt_qty, ''), '|', g.i),
                      split_part(coalesce(spinvoicebill.dt_netamount, ''), '|', g.i))) <> '';
    RETURN v_id;
END $$
GO
-- Saves a payment against invoice InvoiceID and returns its ID (0 when ID is not found on
-- update). 'Delete...' removes collection ID, 'Update...' rewrites it, any other Type adds one
-- (dated today, numbered 'COL' and the ID in 5 digits; a blank ClientName is taken from the client).
CREATE OR REPLACE FUNCTION spinvoicecollection(type varchar DEFAULT '', id integer DEFAULT 0,
    clientname varchar DEFAULT '', clientid integer DEFAULT 0, netamount numeric DEFAULT 0,
    creditvalue numeric DEFAULT 0, cashamount numeric DEFAULT 0, balanceamount numeric DEFAULT 0,
    chequeno varchar DEFAULT '', remarks varchar DEFAULT '', extinct boolean DEFAULT false, invoiceid integer DEFAULT 0)
RETURNS integer LANGUAGE plpgsql AS $$
#variable_conflict use_column
DECLARE
    t varchar := coalesce(spinvoicecollection.type, '');
    v_id integer := coalesce(spinvoicecollection.id, 0);
    v_name varchar := coalesce(nullif(trim(spinvoicecollection.clientname), ''),
                               (SELECT c.clientname FROM clientdetails c WHERE c.id = spinvoicecollection.clientid), '');
BEGIN
    IF t ILIKE 'delete%' THEN
        DELETE FROM invoicecollection ic WHERE ic.id = v_id;
    ELSIF t ILIKE 'update%' THEN
        UPDATE invoicecollection ic SET
            clientname = v_name, clientid = coalesce(spinvoicecollection.clientid, 0),
            netamount = coalesce(spinvoicecollection.netamount, 0), creditvalue = coalesce(spinvoicecollection.creditvalue, 0),
            cashamount = coalesce(spinvoicecollection.cashamount, 0), balanceamount = coalesce(spinvoicecollection.balanceamount, 0),
            chequeno = coalesce(spinvoicecollection.chequeno, ''), remarks = coalesce(spinvoicecollection.remarks, ''),
            extinct = coalesce(spinvoicecollection.extinct, false), invoiceid = coalesce(spinvoicecollection.invoiceid, 0)
        WHERE ic.id = v_id;
        IF NOT FOUND THEN
            RETURN 0;
        END IF;
    ELSE
        INSERT INTO invoicecollection (collectiondate, clientname, clientid, netamount, creditvalue, cashamount,
                                       balanceamount, chequeno, remarks, extinct, invoiceid)
        VALUES (current_date, v_name, coalesce(spinvoicecollection.clientid, 0), coalesce(spinvoicecollection.netamount, 0),
                coalesce(spinvoicecollection.creditvalue, 0), coalesce(spinvoicecollection.cashamount, 0),
                coalesce(spinvoicecollection.balanceamount, 0), coalesce(spinvoicecollection.chequeno, ''),
                coalesce(spinvoicecollection.remarks, ''), coalesce(spinvoicecollection.extinct, false),
                coalesce(spinvoicecollection.invoiceid, 0))
        RETURNING id INTO v_id;
        UPDATE invoicecollection ic SET collectionno = 'COL' || lpad(v_id::text, 5, '0') WHERE ic.id = v_id;
    END IF;
    RETURN v_id;
END $$
GO
-- The bill printer's queries, one result set each (PassCode7 '0.00' and PassCode8 are not used):
--   GetPOS_PrintMethodAll       all layout rows (posprintsettings)
--   GetCompanyLogo              company PassCode1's Photo and PhotoLength
--   GetPOS_PrintCompanyDetails  company PassCode1's details
--       (both company Types fall back to the default company, then the first one, when no company
--        has that code)
--   GetPOS_PrintClientDetails   client whose ID or ClientCode is PassCode1
--   GetPOS_PrintInvoiceDetails  lines of invoice ID PassCode6, amounts as text with 2 decimals
--   GetPOS_InvoiceNetDetails    totals and OtherText of invoice ID PassCode6
--   GetPOS_InvoiceCredit        TotalCredit of client ID PassCode6, worked out as the collection
--                               report's label does (net amount less cash collected, per invoice)
-- Any other Type gives an empty result set.
CREATE OR REPLACE FUNCTION spselectinvoicebill(type varchar DEFAULT '', passcode1 varchar DEFAULT '',
    passcode2 varchar DEFAULT '', passcode3 varchar DEFAULT '', passcode4 varchar DEFAULT '',
    passcode5 varchar DEFAULT '', passcode6 varchar DEFAULT '', passcode7 varchar DEFAULT '',
    passcode8 varchar DEFAULT '')
RETURNS SETOF refcursor LANGUAGE plpgsql AS $$
#variable_conflict use_column
DECLARE
    c refcursor;
    t varchar := lower(trim(coalesce(spselectinvoicebill.type, '')));
    p1 varchar := trim(coalesce(spselectinvoicebill.passcode1, ''));
    p6 varchar := trim(coalesce(spselectinvoicebill.passcode6, ''));
BEGIN
    IF t = 'getpos_printmethodall' THEN
        OPEN c FOR SELECT p.id AS "ID", p.fieldtype AS "FieldType", p.fieldname AS "FieldName",
                          p.terminalname AS "TerminalName", p.xaxis AS "Xaxis", p.yaxis AS "Yaxis",
                          p.fontname AS "FontName", p.fontsize AS "FontSize", p.tagname AS "TagName",
                          p.extinct AS "Extinct", p.isdefault AS "Default", p.fontcolor AS "FontColor",
                          p.r AS "R", p.g AS "G", p.b AS "B", p.a AS "A"
                   FROM posprintsettings p ORDER BY p.id;
    ELSIF t = 'getcompanylogo' THEN
        OPEN c FOR SELECT co.photo AS "Photo", coalesce(octet_length(co.photo), 0)::bigint AS "PhotoLength"
                   FROM companymaster co
                   ORDER BY (co.companycode = p1) DESC, (co.setdefault = 'Y') DESC, co.id LIMIT 1;
    ELSIF t = 'getpos_printcompanydetails' THEN
        OPEN c FOR SELECT co.companycode AS "CompanyCode", co.companyname AS "CompanyName",
                          co.address1 AS "Address1", co.address2 AS "Address2", co.phoneno AS "PhoneNo",
                          co.mobileno AS "MobileNo", co.location AS "Location", co.pincode AS "Pincode",
                          co.email AS "Email", co.gstno AS "GSTNo", co.accountdetails AS "AccountDetails",
                          co.faxno AS "FaxNo"
                   FROM companymaster co
                   ORDER BY (co.companycode = p1) DESC, (co.setdefault = 'Y') DESC, co.id LIMIT 1;
    ELSIF t = 'getpos_printclientdetails' THEN
        OPEN c FOR SELECT cl.id AS "ID", cl.clientcode AS "ClientCode", cl.clientname AS "ClientName",
                          cl.address AS "Address", cl.gstno AS "GSTNo", cl.phoneno AS "PhoneNo", cl.mobileno AS "MobileNo"
                   FROM clientdetails cl
                   WHERE cl.id::text = p1 OR (p1 <> '' AND cl.clientcode = p1)
                   ORDER BY (cl.id::text = p1) DESC, cl.id LIMIT 1;
    ELSIF t = 'getpos_printinvoicedetails' THEN
        OPEN c FOR SELECT d.serialno AS "SerialNo", d.empid AS "EmpID", d.empid AS "SalesManCode",
                          d.item AS "Item", d.itemdescription AS "ItemDescription",
                          to_char(d.basicamount, 'FM999999999999990.00') AS "BasicAmount",
                          rtrim(to_char(d.qty, 'FM999999999999990.999'), '.') AS "Qty",
                          to_char(d.netamount, 'FM999999999999990.00') AS "NetAmount"
                   FROM invoicebilldetails d
                   WHERE d.invoiceid::text = p6
                   ORDER BY d.linenumber, d.id;
    ELSIF t = 'getpos_invoicenetdetails' THEN
        OPEN c FOR SELECT to_char(m.basicamount, 'FM999999999999990.00') AS "NetBasicAmount",
                          to_char(m.taxamount, 'FM999999999999990.00') AS "NetTaxAmount",
                          to_char(m.discount, 'FM999999999999990.00') AS "NetDiscount",
                          to_char(m.netamount, 'FM999999999999990.00') AS "NetTotalPrice",
                          m.othertext AS "OtherText"
                   FROM invoicebillmaster m
                   WHERE m.id::text = p6;
    ELSIF t = 'getpos_invoicecredit' THEN
        OPEN c FOR SELECT to_char(coalesce(sum(x.balancevalue), 0), 'FM999999999999990.00') AS "TotalCredit"
                   FROM (SELECT max(ic.netamount) - sum(ic.cashamount) AS balancevalue
                         FROM invoicecollection ic JOIN invoicebillmaster m ON ic.invoiceid = m.id
                         WHERE ic.clientid::text = p6 AND NOT ic.extinct
                         GROUP BY m.invoiceno, m.invoicedate) AS x;
    ELSE
        OPEN c FOR SELECT NULL::varchar AS "Result" WHERE false;
    END IF;
    RETURN NEXT c;
END $$
GO
-- Returns the item(s) with this barcode.
CREATE OR REPLACE FUNCTION getitem(barcode varchar DEFAULT '')
RETURNS TABLE ("ID" integer, "Barcode" varchar, "ItemName" varchar, "ItemDescription" varchar,
               "BasicAmount" numeric, "TaxID" integer, "Extinct" boolean)
LANGUAGE plpgsql AS $$
#variable_conflict use_column
BEGIN
    RETURN QUERY SELECT i.id, i.barcode, i.itemname, i.itemdescription, i.basicamount, i.taxid, i.extinct
    FROM itemmaster i WHERE i.barcode = trim(coalesce(getitem.barcode, '')) ORDER BY i.id;
END $$
GO
-- 'Insert...' adds a company (CompanyCode blank or 0: the next number), 'Update...' changes
-- company CompanyCode, 'Delete...' removes it; SetDefault 'Y' makes it the only default company.
-- No result set.
CREATE OR REPLACE FUNCTION spcompanycreation(type varchar DEFAULT '', companycode varchar DEFAULT '',
    companyname varchar DEFAULT '', initial varchar DEFAULT '', institutioncode varchar DEFAULT '',
    address1 varchar DEFAULT '', address2 varchar DEFAULT '', phoneno varchar DEFAULT '', faxno varchar DEFAULT '',
    location varchar DEFAULT '', email varchar DEFAULT '', gstno varchar DEFAULT '', setdefault varchar DEFAULT '',
    pincode varchar DEFAULT '', photo bytea DEFAULT NULL, photopath varchar DEFAULT '',
    accountdetails varchar DEFAULT '')
RETURNS void LANGUAGE plpgsql AS $$
#variable_conflict use_column
DECLARE
    t varchar := coalesce(spcompanycreation.type, '');
    v_code varchar := trim(coalesce(spcompanycreation.companycode, ''));
    v_default varchar := upper(left(coalesce(spcompanycreation.setdefault, ''), 1));
BEGIN
    IF t ILIKE 'insert%' THEN
        IF v_code IN ('', '0') THEN
            SELECT (coalesce(max(co.id), 0) + 1)::text INTO v_code FROM companymaster co;
            WHILE EXISTS (SELECT 1 FROM companymaster co WHERE co.companycode = v_code) LOOP
                v_code := (v_code::integer + 1)::text;
            END LOOP;
        END IF;
        INSERT INTO companymaster (companycode, companyname, initial, institutioncode, address1, address2, phoneno,
                                   faxno, location, email, gstno, setdefault, pincode, photo, photopath, accountdetails)
        VALUES (v_code, coalesce(spcompanycreation.companyname, ''), coalesce(spcompanycreation.initial, ''),
                coalesce(spcompanycreation.institutioncode, ''), coalesce(spcompanycreation.address1, ''),
                coalesce(spcompanycreation.address2, ''), coalesce(spcompanycreation.phoneno, ''),
                coalesce(spcompanycreation.faxno, ''), coalesce(spcompanycreation.location, ''),
                coalesce(spcompanycreation.email, ''), coalesce(spcompanycreation.gstno, ''),
                v_default, coalesce(spcompanycreation.pincode, ''),
                spcompanycreation.photo, coalesce(spcompanycreation.photopath, ''),
                coalesce(spcompanycreation.accountdetails, ''));
    ELSIF t ILIKE 'update%' THEN
        UPDATE companymaster co SET
            companyname = coalesce(spcompanycreation.companyname, ''), initial = coalesce(spcompanycreation.initial, ''),
            institutioncode = coalesce(spcompanycreation.institutioncode, ''),
            address1 = coalesce(spcompanycreation.address1, ''), address2 = coalesce(spcompanycreation.address2, ''),
            phoneno = coalesce(spcompanycreation.phoneno, ''), faxno = coalesce(spcompanycreation.faxno, ''),
            location = coalesce(spcompanycreation.location, ''), email = coalesce(spcompanycreation.email, ''),
            gstno = coalesce(spcompanycreation.gstno, ''), setdefault = v_default,
            pincode = coalesce(spcompanycreation.pincode, ''), photo = spcompanycreation.photo,
            photopath = coalesce(spcompanycreation.photopath, ''),
            accountdetails = coalesce(spcompanycreation.accountdetails, '')
        WHERE co.companycode = v_code;
    ELSIF t ILIKE 'delete%' THEN
        DELETE FROM companymaster co WHERE co.companycode = v_code;
    END IF;
    IF v_default = 'Y' AND NOT t ILIKE 'delete%' THEN
        UPDATE companymaster co SET setdefault = '' WHERE co.companycode <> v_code AND co.setdefault = 'Y';
    END IF;
END $$
GO
-- 'Insert...' adds a tax, 'Update...' changes tax ID, 'Delete...' removes it. No result set.
CREATE OR REPLACE FUNCTION sptaxdetails(type varchar DEFAULT '', id integer DEFAULT 0, taxname varchar DEFAULT '',
    taxtype varchar DEFAULT '', taxvalue numeric DEFAULT 0, extinct boolean DEFAULT false)
RETURNS void LANGUAGE plpgsql AS $$
#variable_conflict use_column
DECLARE t varchar := coalesce(sptaxdetails.type, '');
BEGIN
    IF t ILIKE 'insert%' THEN
        INSERT INTO taxdetails (taxname, taxtype, taxvalue, extinct)
        VALUES (coalesce(sptaxdetails.taxname, ''), coalesce(sptaxdetails.taxtype, ''),
                coalesce(sptaxdetails.taxvalue, 0), coalesce(sptaxdetails.extinct, false));
    ELSIF t ILIKE 'update%' THEN
        UPDATE taxdetails x SET taxname = coalesce(sptaxdetails.taxname, ''), taxtype = coalesce(sptaxdetails.taxtype, ''),
                                taxvalue = coalesce(sptaxdetails.taxvalue, 0), extinct = coalesce(sptaxdetails.extinct, false)
        WHERE x.id = sptaxdetails.id;
    ELSIF t ILIKE 'delete%' THEN
        DELETE FROM taxdetails x WHERE x.id = sptaxdetails.id;
    END IF;
END $$
GO
-- 'Delete...' removes terminal TerminalName; any other Type saves it (added, or changed when a
-- terminal of that name exists). No result set.
CREATE OR REPLACE FUNCTION spterminalmaster(type varchar DEFAULT '', terminalname varchar DEFAULT '',
    prefix varchar DEFAULT '', printtype varchar DEFAULT '', companyname varchar DEFAULT '', extinct varchar DEFAULT '0')
RETURNS void LANGUAGE plpgsql AS $$
#variable_conflict use_column
DECLARE v_name varchar := trim(coalesce(spterminalmaster.terminalname, ''));
BEGIN
    IF coalesce(spterminalmaster.type, '') ILIKE 'delete%' THEN
        DELETE FROM terminalmaster tm WHERE tm.terminalname = v_name;
        RETURN;
    END IF;
    INSERT INTO terminalmaster AS tm (terminalname, prefix, printtype, companyname, extinct)
    VALUES (v_name, coalesce(spterminalmaster.prefix, ''), coalesce(spterminalmaster.printtype, ''),
            coalesce(spterminalmaster.companyname, ''), left(coalesce(spterminalmaster.extinct, '0'), 1))
    ON CONFLICT ON CONSTRAINT terminalmaster_terminalname_key DO UPDATE
        SET prefix = excluded.prefix, printtype = excluded.printtype, companyname = excluded.companyname,
            extinct = excluded.extinct;
END $$
GO
-- Any Type returns the terminals, only terminal PassCode1 when PassCode1 is not blank.
CREATE OR REPLACE FUNCTION spselectterminal(type varchar DEFAULT '', passcode1 varchar DEFAULT '',
    passcode2 varchar DEFAULT '')
RETURNS TABLE ("ID" integer, "TerminalName" varchar, "Prefix" varchar, "PrintType" varchar,
               "CompanyName" varchar, "Extinct" varchar)
LANGUAGE plpgsql AS $$
#variable_conflict use_column
BEGIN
    RETURN QUERY SELECT tm.id, tm.terminalname, tm.prefix, tm.printtype, tm.companyname, tm.extinct
    FROM terminalmaster tm
    WHERE trim(coalesce(spselectterminal.passcode1, '')) = '' OR tm.terminalname = trim(spselectterminal.passcode1)
    ORDER BY tm.id;
END $$
GO
-- Writes layout row ID with the values given and returns it (nothing when ID is unknown). Yaxis is
-- rounded to a whole number; FontColor 'R,G,B' or 'R,G,B,A' (or a .NET ARGB integer) also sets
-- R, G, B, A; Default true makes the row the only default of its FieldType.
CREATE OR REPLACE FUNCTION spupdateposprintsettings(id integer DEFAULT 0, fieldname varchar DEFAULT '',
    terminalname varchar DEFAULT '', xaxis integer DEFAULT 0, yaxis double precision DEFAULT 0,
    fontname varchar DEFAULT 'Arial', fontsize integer DEFAULT 9, tagname varchar DEFAULT '',
    extinct boolean DEFAULT false, "default" boolean DEFAULT false, fontcolor varchar DEFAULT '')
RETURNS TABLE ("ID" integer, "FieldType" varchar, "FieldName" varchar, "TerminalName" varchar, "Xaxis" integer,
               "Yaxis" integer, "FontName" varchar, "FontSize" integer, "TagName" varchar, "Extinct" boolean,
               "Default" boolean, "FontColor" varchar, "R" smallint, "G" smallint, "B" smallint, "A" smallint)
LANGUAGE plpgsql AS $$
#variable_conflict use_column
DECLARE
    fc varchar := trim(coalesce(spupdateposprintsettings.fontcolor, ''));
    v_r integer; v_g integer; v_b integer; v_a integer; v bigint;
    v_type varchar;
BEGIN
    SELECT p.fieldtype INTO v_type FROM posprintsettings p WHERE p.id = spupdateposprintsettings.id;
    IF v_type IS NULL THEN
        RETURN;
    END IF;
    IF position(',' IN fc) > 0 THEN
        v_r := nullif(trim(split_part(fc, ',', 1)), '')::integer;
        v_g := nullif(trim(split_part(fc, ',', 2)), '')::integer;
        v_b := nullif(trim(split_part(fc, ',', 3)), '')::integer;
        v_a := coalesce(nullif(trim(split_part(fc, ',', 4)), '')::integer, 255);
    ELSIF fc ~ '^-?\d+$' THEN
        v := fc::bigint;
        IF v < 0 THEN
            v := v + 4294967296;
        END IF;
        v_a := (v >> 24) & 255; v_r := (v >> 16) & 255; v_g := (v >> 8) & 255; v_b := v & 255;
    END IF;
    IF coalesce(spupdateposprintsettings."default", false) THEN
        UPDATE posprintsettings p SET isdefault = false
        WHERE p.fieldtype = v_type AND p.id <> spupdateposprintsettings.id AND p.isdefault;
    END IF;
    UPDATE posprintsettings p SET
        fieldname = coalesce(spupdateposprintsettings.fieldname, ''),
        terminalname = coalesce(spupdateposprintsettings.terminalname, ''),
        xaxis = coalesce(spupdateposprintsettings.xaxis, 0),
        yaxis = round(coalesce(spupdateposprintsettings.yaxis, 0))::integer,
        fontname = coalesce(nullif(spupdateposprintsettings.fontname, ''), 'Arial'),
        fontsize = coalesce(nullif(spupdateposprintsettings.fontsize, 0), 9),
        tagname = coalesce(spupdateposprintsettings.tagname, ''),
        extinct = coalesce(spupdateposprintsettings.extinct, false),
        isdefault = coalesce(spupdateposprintsettings."default", false),
        fontcolor = CASE WHEN fc = '' THEN p.fontcolor ELSE fc END,
        r = least(greatest(coalesce(v_r, p.r), 0), 255), g = least(greatest(coalesce(v_g, p.g), 0), 255),
        b = least(greatest(coalesce(v_b, p.b), 0), 255), a = least(greatest(coalesce(v_a, p.a), 0), 255)
    WHERE p.id = spupdateposprintsettings.id;
    RETURN QUERY SELECT p.id, p.fieldtype, p.fieldname, p.terminalname, p.xaxis, p.yaxis, p.fontname, p.fontsize,
                        p.tagname, p.extinct, p.isdefault, p.fontcolor, p.r, p.g, p.b, p.a
    FROM posprintsettings p WHERE p.id = spupdateposprintsettings.id;
END $$
GO
-- Any Type returns the POS layout rows (as spSelectInvoiceBill 'GetPOS_PrintMethodAll'), only
-- terminal PassCode1's rows when PassCode1 is not blank.
CREATE OR REPLACE FUNCTION spposprintmethod(type varchar DEFAULT '', passcode1 varchar DEFAULT '',
    passcode2 varchar DEFAULT '', passcode3 varchar DEFAULT '', passcode4 varchar DEFAULT '',
    passcode5 varchar DEFAULT '')
RETURNS TABLE ("ID" integer, "FieldType" varchar, "FieldName" varchar, "TerminalName" varchar, "Xaxis" integer,
               "Yaxis" integer, "FontName" varchar, "FontSize" integer, "TagName" varchar, "Extinct" boolean,
               "Default" boolean, "FontColor" varchar, "R" smallint, "G" smallint, "B" smallint, "A" smallint)
LANGUAGE plpgsql AS $$
#variable_conflict use_column
BEGIN
    RETURN QUERY SELECT p.id, p.fieldtype, p.fieldname, p.terminalname, p.xaxis, p.yaxis, p.fontname, p.fontsize,
                        p.tagname, p.extinct, p.isdefault, p.fontcolor, p.r, p.g, p.b, p.a
    FROM posprintsettings p
    WHERE trim(coalesce(spposprintmethod.passcode1, '')) = '' OR p.terminalname = trim(spposprintmethod.passcode1)
    ORDER BY p.id;
END $$
GO
