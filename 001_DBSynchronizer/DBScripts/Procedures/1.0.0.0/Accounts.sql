-- Expenses, salary and account transaction procedures. SpExpenses and SpSalary are called by
-- position: their parameters stay in the program's order.
DO $$
DECLARE r record;
BEGIN
    FOR r IN SELECT p.oid::regprocedure AS sig FROM pg_proc p
             WHERE p.pronamespace = current_schema()::text::regnamespace
               AND p.proname IN ('spexpenses', 'spsalary', 'spaccounttransaction')
    LOOP
        EXECUTE 'DROP FUNCTION ' || r.sig::text;
    END LOOP;
END $$
GO
-- Returns the expense's ID (0 when ID is not found on update): 'Delete...' removes expense ID,
-- 'Update...' rewrites it, any other Type adds one dated today.
CREATE OR REPLACE FUNCTION spexpenses(type varchar DEFAULT '', id integer DEFAULT 0, expensesname varchar DEFAULT '',
    expensestype varchar DEFAULT '', expensesamount numeric DEFAULT 0, remarks varchar DEFAULT '',
    extinct boolean DEFAULT false)
RETURNS integer LANGUAGE plpgsql AS $$
#variable_conflict use_column
DECLARE t varchar := coalesce(spexpenses.type, ''); v_id integer := coalesce(spexpenses.id, 0);
BEGIN
    IF t ILIKE 'delete%' THEN
        DELETE FROM expenses e WHERE e.id = v_id;
    ELSIF t ILIKE 'update%' THEN
        UPDATE expenses e SET expensesname = coalesce(spexpenses.expensesname, ''),
                              expensestype = coalesce(spexpenses.expensestype, ''),
                              expensesamount = coalesce(spexpenses.expensesamount, 0),
                              remarks = coalesce(spexpenses.remarks, ''), extinct = coalesce(spexpenses.extinct, false)
        WHERE e.id = v_id;
        IF NOT FOUND THEN
            RETURN 0;
        END IF;
    ELSE
        INSERT INTO expenses (expensesname, expensestype, expensesamount, remarks, extinct, expensesdate)
        VALUES (coalesce(spexpenses.expensesname, ''), coalesce(spexpenses.expensestype, ''),
                coalesce(spexpenses.expensesamount, 0), coalesce(spexpenses.remarks, ''),
                coalesce(spexpenses.extinct, false), current_date)
        RETURNING id INTO v_id;
    END IF;
    RETURN v_id;
END $$
GO
-- Returns the salary payment's ID (0 when ID is not found on update): 'Delete...' removes payment
-- ID, 'Update...' rewrites it, any other Type adds one paid today.
CREATE OR REPLACE FUNCTION spsalary(type varchar DEFAULT '', id integer DEFAULT 0, employeename varchar DEFAULT '',
    employeemonth varchar DEFAULT '', payhead varchar DEFAULT '', amount numeric DEFAULT 0,
    remarks varchar DEFAULT '', extinct boolean DEFAULT false)
RETURNS integer LANGUAGE plpgsql AS $$
#variable_conflict use_column
DECLARE t varchar := coalesce(spsalary.type, ''); v_id integer := coalesce(spsalary.id, 0);
BEGIN
    IF t ILIKE 'delete%' THEN
        DELETE FROM salary s WHERE s.id = v_id;
    ELSIF t ILIKE 'update%' THEN
        UPDATE salary s SET employeename = coalesce(spsalary.employeename, ''),
                            employeemonth = coalesce(spsalary.employeemonth, ''),
                            payhead = coalesce(spsalary.payhead, ''), amount = coalesce(spsalary.amount, 0),
                            remarks = coalesce(spsalary.remarks, ''), extinct = coalesce(spsalary.extinct, false)
        WHERE s.id = v_id;
        IF NOT FOUND THEN
            RETURN 0;
        END IF;
    ELSE
        INSERT INTO salary (employeename, employeemonth, payhead, amount, remarks, extinct, paiddate)
        VALUES (coalesce(spsalary.employeename, ''), coalesce(spsalary.employeemonth, ''),
                coalesce(spsalary.payhead, ''), coalesce(spsalary.amount, 0), coalesce(spsalary.remarks, ''),
                coalesce(spsalary.extinct, false), current_date)
        RETURNING id INTO v_id;
    END IF;
    RETURN v_id;
END $$
GO
-- Other cash movements (the cash report adds them in). 'Insert...' adds one (PassCode1 BillNo,
-- PassCode2 BillDate as yyyy-MM-dd or dd/MM/yyyy, blank today, PassCode3 AccountType, PassCode4
-- Amount, positive for cash in and negative for cash out, PassCode5 Remarks) and returns it;
-- 'Delete...' removes transaction ID PassCode1; any other Type returns the active transactions
-- dated PassCode1 to PassCode2 (a blank end is open).
CREATE OR REPLACE FUNCTION spaccounttransaction(type varchar DEFAULT '', passcode1 varchar DEFAULT '',
    passcode2 varchar DEFAULT '', passcode3 varchar DEFAULT '', passcode4 varchar DEFAULT '',
    passcode5 varchar DEFAULT '', passcode6 varchar DEFAULT '')
RETURNS TABLE ("ID" integer, "BillNo" varchar, "BillDate" date, "AccountType" varchar, "Amount" numeric, "Remarks" varchar)
LANGUAGE plpgsql AS $$
#variable_conflict use_column
DECLARE
    t varchar := coalesce(spaccounttransaction.type, '');
    p1 varchar := trim(coalesce(spaccounttransaction.passcode1, ''));
    p2 varchar := trim(coalesce(spaccounttransaction.passcode2, ''));
    v_id integer;
BEGIN
    IF t ILIKE 'insert%' THEN
        INSERT INTO accounttransaction (billno, billdate, accounttype, amount, remarks)
        VALUES (p1, coalesce(dbs_todate(p2), current_date), trim(coalesce(spaccounttransaction.passcode3, '')),
                coalesce(nullif(trim(coalesce(spaccounttransaction.passcode4, '')), '')::numeric, 0),
                coalesce(spaccounttransaction.passcode5, ''))
        RETURNING id INTO v_id;
        RETURN QUERY SELECT a.id, a.billno, a.billdate, a.accounttype, a.amount, a.remarks
        FROM accounttransaction a WHERE a.id = v_id;
    ELSIF t ILIKE 'delete%' THEN
        DELETE FROM accounttransaction a WHERE a.id::text = p1;
    ELSE
        RETURN QUERY SELECT a.id, a.billno, a.billdate, a.accounttype, a.amount, a.remarks
        FROM accounttransaction a
        WHERE NOT a.extinct AND a.billdate >= coalesce(dbs_todate(p1), '-infinity'::date)
          AND a.billdate <= coalesce(dbs_todate(p2), 'infinity'::date)
        ORDER BY a.billdate, a.id;
    END IF;
END $$
GO
