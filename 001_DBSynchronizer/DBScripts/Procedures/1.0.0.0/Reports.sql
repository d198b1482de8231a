-- Report procedures: each computes its rows from the tables and returns the columns the report's
-- pivot fields bind (names in exact case). Company columns come from the default company.
DO $$
DECLARE r record;
BEGIN
    FOR r IN SELECT p.oid::regprocedure AS sig FROM pg_proc p
             WHERE p.pronamespace = current_schema()::text::regnamespace
               AND p.proname IN ('getsalesreport', 'getcashhandreport', 'getcollectionanalysisreport',
                                 'dailyattendancereport', 'getemployeepaymentreport')
    LOOP
        EXECUTE 'DROP FUNCTION ' || r.sig::text;
    END LOOP;
END $$
GO
-- Invoice report: one row per line of each active invoice dated FROMDATE to TODATE (both
-- included; a NULL end is open), with client, employee (the line's EmpID matched on the
-- employee's EmpId, EmpCode or ID), tax and invoice-level columns. An invoice without lines gives
-- one row with its own amounts.
CREATE OR REPLACE FUNCTION getsalesreport(fromdate date DEFAULT NULL, todate date DEFAULT NULL)
RETURNS TABLE ("InvoiceNo" varchar, "InvoiceDate" date, "DueDate" date, "Item" varchar, "ItemDescription" varchar,
               "BasicAmount" numeric, "Quantity" numeric, "Amount" numeric, "ClientName" varchar,
               "ClientCode" varchar, "ClientAddress" varchar, "EmployeeName" varchar, "EmployeeCode" varchar,
               "EmployeeAddress" varchar, "TaxAmount" numeric, "Discount" numeric, "OtherText" varchar,
               "TaxName" varchar, "TaxType" varchar, "TaxValue" numeric)
LANGUAGE plpgsql AS $$
#variable_conflict use_column
BEGIN
    RETURN QUERY
    SELECT m.invoiceno, m.invoicedate, m.duedate, coalesce(d.item, ''), coalesce(d.itemdescription, ''),
           coalesce(d.basicamount, m.basicamount), coalesce(d.qty, 0::numeric), coalesce(d.netamount, m.netamount),
           coalesce(c.clientname, ''), coalesce(c.clientcode, ''), coalesce(c.address, ''),
           coalesce(e.empname, ''), coalesce(e.empcode, d.empid, ''), coalesce(e.address, ''),
           m.taxamount, m.discount, m.othertext,
           coalesce(x.taxname, ''), coalesce(x.taxtype, ''), coalesce(x.taxvalue, 0::numeric)
    FROM invoicebillmaster m
    LEFT JOIN invoicebilldetails d ON d.invoiceid = m.id
    LEFT JOIN clientdetails c ON c.id = m.clientid
    LEFT JOIN taxdetails x ON x.id = m.taxid
    LEFT JOIN LATERAL (SELECT ed.empname, ed.empcode, ed.address FROM employeedetails ed
                       WHERE d.empid <> '' AND (ed.empid = d.empid OR ed.empcode = d.empid OR ed.id::text = d.empid)
                       ORDER BY ed.id LIMIT 1) e ON true
    WHERE NOT m.extinct
      AND m.invoicedate >= coalesce(getsalesreport.fromdate, '-infinity'::date)
      AND m.invoicedate <= coalesce(getsalesreport.todate, 'infinity'::date)
    ORDER BY m.invoicedate, m.invoiceno, d.linenumber, d.id;
END $$
GO
-- On-hand cash report: every cash movement dated up to and including ASD (NULL: today): cash
-- collected on invoices (in), expenses and salary payments (out, negative), account transactions
-- (as signed). The sum of BalanceCash is the cash on hand.
CREATE OR REPLACE FUNCTION getcashhandreport(asd date DEFAULT NULL)
RETURNS TABLE ("BillNo" varchar, "BillDate" date, "AccountType" varchar, "BalanceCash" numeric,
               "CompanyName" varchar, "CSTNo" varchar, "Location" varchar, "Address1" varchar, "Address2" varchar)
LANGUAGE plpgsql AS $$
#variable_conflict use_column
BEGIN
    RETURN QUERY
    SELECT x.billno, x.billdate, x.accounttype, x.amount,
           co.companyname, co.gstno, co.location, co.address1, co.address2
    FROM (SELECT ic.collectionno AS billno, ic.collectiondate AS billdate,
                 'Invoice Collection'::varchar AS accounttype, ic.cashamount AS amount
          FROM invoicecollection ic WHERE NOT ic.extinct
          UNION ALL
          SELECT ex.expensesname, ex.expensesdate, coalesce(nullif(ex.expensestype, ''), 'Expenses')::varchar,
                 -ex.expensesamount
          FROM expenses ex WHERE NOT ex.extinct
          UNION ALL
          SELECT trim(sa.employeename || ' ' || sa.employeemonth)::varchar, sa.paiddate, 'Salary'::varchar, -sa.amount
          FROM salary sa WHERE NOT sa.extinct
          UNION ALL
          SELECT atr.billno, atr.billdate, atr.accounttype, atr.amount
          FROM accounttransaction atr WHERE NOT atr.extinct) AS x
    LEFT JOIN LATERAL (SELECT c.companyname, c.gstno, c.location, c.address1, c.address2 FROM companymaster c
                       ORDER BY (c.setdefault = 'Y') DESC, c.id LIMIT 1) co ON true
    WHERE x.billdate <= coalesce(getcashhandreport.asd, current_date)
    ORDER BY x.billdate, x.billno;
END $$
GO
-- Invoice collection report: active collections dated up to TODATE (NULL: no limit) of the client
-- whose ID (or client code) is ClientCode; a blank, 'Client ID' or unknown ClientCode gives every
-- client. SalesValue is the invoice's net amount on its first collection row only and
-- CreditBalance = SalesValue - CashValue, so their sums give sales and the balance still owed.
CREATE OR REPLACE FUNCTION getcollectionanalysisreport(clientcode varchar DEFAULT '', todate date DEFAULT NULL)
RETURNS TABLE ("CollectionNo" varchar, "CollectionDate" date, "ClientName" varchar, "ClientCode" varchar,
               "InvoiceNo" varchar, "InvoiceDate" date, "DueDate" date, "ChequeNo" varchar, "SalesValue" numeric,
               "CashValue" numeric, "CreditValue" numeric, "CreditBalance" numeric, "CompanyName" varchar,
               "CSTNo" varchar, "Location" varchar, "Address1" varchar, "Address2" varchar, "Remarks" varchar)
LANGUAGE plpgsql AS $$
#variable_conflict use_column
DECLARE
    p varchar := trim(coalesce(getcollectionanalysisreport.clientcode, ''));
    v_client integer;
BEGIN
    SELECT c.id INTO v_client FROM clientdetails c
    WHERE p <> '' AND (c.id::text = p OR c.clientcode = p)
    ORDER BY (c.id::text = p) DESC, c.id LIMIT 1;
    RETURN QUERY
    SELECT y.collectionno, y.collectiondate, coalesce(c.clientname, y.clientname), coalesce(c.clientcode, ''),
           coalesce(m.invoiceno, ''), m.invoicedate, m.duedate, y.chequeno,
           y.salesvalue, y.cashamount, y.creditvalue, y.salesvalue - y.cashamount,
           co.companyname, co.gstno, co.location, co.address1, co.address2, y.remarks
    FROM (SELECT ic.*, CASE WHEN row_number() OVER (PARTITION BY ic.invoiceid ORDER BY ic.collectiondate, ic.id) = 1
                            THEN ic.netamount ELSE 0::numeric END AS salesvalue
          FROM invoicecollection ic
          WHERE NOT ic.extinct
            AND ic.collectiondate <= coalesce(getcollectionanalysisreport.todate, 'infinity'::date)
            AND (v_client IS NULL OR ic.clientid = v_client)) AS y
    LEFT JOIN invoicebillmaster m ON m.id = y.invoiceid
    LEFT JOIN clientdetails c ON c.id = y.clientid
    LEFT JOIN LATERAL (SELECT cm.companyname, cm.gstno, cm.location, cm.address1, cm.address2 FROM companymaster cm
                       ORDER BY (cm.setdefault = 'Y') DESC, cm.id LIMIT 1) co ON true
    ORDER BY y.collectiondate, y.id;
END $$
GO
-- Daily attendance report: attendance rows dated FROMDATE to TODATE (both included; a NULL end is
-- open); Month is the row's year and month as yyyy-MM.
CREATE OR REPLACE FUNCTION dailyattendancereport(fromdate date DEFAULT NULL, todate date DEFAULT NULL)
RETURNS TABLE ("DayDate" date, "Month" varchar, "EmpID" varchar, "EmployeeName" varchar, "LoginTime" varchar,
               "LogoffTime" varchar, "Status" varchar, "CompanyName" varchar, "CSTNo" varchar, "Location" varchar,
               "Address1" varchar, "Address2" varchar)
LANGUAGE plpgsql AS $$
#variable_conflict use_column
BEGIN
    RETURN QUERY
    SELECT da.attendancedate, to_char(da.attendancedate, 'YYYY-MM')::varchar, da.empid, da.employeename,
           da.logintime, da.logofftime, da.status,
           co.companyname, co.gstno, co.location, co.address1, co.address2
    FROM dailyattendance da
    LEFT JOIN LATERAL (SELECT c.companyname, c.gstno, c.location, c.address1, c.address2 FROM companymaster c
                       ORDER BY (c.setdefault = 'Y') DESC, c.id LIMIT 1) co ON true
    WHERE da.attendancedate >= coalesce(dailyattendancereport.fromdate, '-infinity'::date)
      AND da.attendancedate <= coalesce(dailyattendancereport.todate, 'infinity'::date)
    ORDER BY da.attendancedate, da.empid, da.id;
END $$
GO
-- Employee payment report: active salary payments made up to TODATE (NULL: no limit) to the
-- employee whose EmpId, EmpCode or ID is EmployeeID (matched on the employee's name); a blank
-- EmployeeID gives every employee.
CREATE OR REPLACE FUNCTION getemployeepaymentreport(employeeid varchar DEFAULT '', todate date DEFAULT NULL)
RETURNS TABLE ("EmpID" varchar, "EmployeeName" varchar, "EmployeeMonth" varchar, "PayHead" varchar,
               "Amount" numeric, "Remarks" varchar, "PaidDate" date)
LANGUAGE plpgsql AS $$
#variable_conflict use_column
DECLARE
    p varchar := trim(coalesce(getemployeepaymentreport.employeeid, ''));
    v_name varchar;
BEGIN
    IF p <> '' THEN
        SELECT e.empname INTO v_name FROM employeedetails e
        WHERE e.empid = p OR e.empcode = p OR e.id::text = p ORDER BY e.id LIMIT 1;
        IF v_name IS NULL THEN
            RETURN;
        END IF;
    END IF;
    RETURN QUERY
    SELECT coalesce(e.empid, ''), sa.employeename, sa.employeemonth, sa.payhead, sa.amount, sa.remarks, sa.paiddate
    FROM salary sa
    LEFT JOIN LATERAL (SELECT ed.empid FROM employeedetails ed WHERE ed.empname = sa.employeename
                       ORDER BY ed.id LIMIT 1) e ON true
    WHERE NOT sa.extinct
      AND sa.paiddate <= coalesce(getemployeepaymentreport.todate, 'infinity'::date)
      AND (v_name IS NULL OR sa.employeename = v_name)
    ORDER BY sa.paiddate, sa.id;
END $$
GO
