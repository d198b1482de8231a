-- Employee and HR procedures. spDailyAttendance is called by position: its parameters stay in the
-- program's order.
DO $$
DECLARE r record;
BEGIN
    FOR r IN SELECT p.oid::regprocedure AS sig FROM pg_proc p
             WHERE p.pronamespace = current_schema()::text::regnamespace
               AND p.proname IN ('spemployeedetails', 'spadddepartment', 'spadddesignation', 'spaddemployeetype',
                                 'spaddleavecategory', 'spleaveapplication', 'spdailyattendance')
    LOOP
        EXECUTE 'DROP FUNCTION ' || r.sig::text;
    END LOOP;
END $$
GO
-- 'Insert...' adds an employee, 'Update...' changes employee ID, 'Delete...' removes it.
-- No result set.
CREATE OR REPLACE FUNCTION spemployeedetails(type varchar DEFAULT '', id integer DEFAULT 0, empid varchar DEFAULT '',
    empname varchar DEFAULT '', empcode varchar DEFAULT '', gender varchar DEFAULT '', department varchar DEFAULT '',
    emptype varchar DEFAULT '', joiningdate date DEFAULT NULL, designation varchar DEFAULT '',
    qualification varchar DEFAULT '', dob date DEFAULT NULL, passportno varchar DEFAULT '',
    experience varchar DEFAULT '', visavalidity date DEFAULT NULL, emiratesid varchar DEFAULT '',
    insuranceno varchar DEFAULT '', insurancename varchar DEFAULT '', mobileno varchar DEFAULT '',
    salaryamount numeric DEFAULT 0, emailid varchar DEFAULT '', homecontact varchar DEFAULT '',
    address varchar DEFAULT '', country varchar DEFAULT '', photo bytea DEFAULT NULL, photopath varchar DEFAULT '',
    extinct boolean DEFAULT false)
RETURNS void LANGUAGE plpgsql AS $$
#variable_conflict use_column
DECLARE t varchar := coalesce(spemployeedetails.type, '');
BEGIN
    IF t ILIKE 'insert%' THEN
        INSERT INTO employeedetails (empid, empname, empcode, gender, department, emptype, joiningdate, designation,
            qualification, dob, passportno, experience, visavalidity, emiratesid, insuranceno, insurancename,
            mobileno, salaryamount, emailid, homecontact, address, country, photo, photopath, extinct)
        VALUES (coalesce(spemployeedetails.empid, ''), coalesce(spemployeedetails.empname, ''),
            coalesce(spemployeedetails.empcode, ''), coalesce(spemployeedetails.gender, ''),
            coalesce(spemployeedetails.department, ''), coalesce(spemployeedetails.emptype, ''),
            spemployeedetails.joiningdate, coalesce(spemployeedetails.designation, ''),
            coalesce(spemployeedetails.qualification, ''), spemployeedetails.dob,
            coalesce(spemployeedetails.passportno, ''), coalesce(spemployeedetails.experience, ''),
            spemployeedetails.visavalidity, coalesce(spemployeedetails.emiratesid, ''),
            coalesce(spemployeedetails.insuranceno, ''), coalesce(spemployeedetails.insurancename, ''),
            coalesce(spemployeedetails.mobileno, ''), coalesce(spemployeedetails.salaryamount, 0),
            coalesce(spemployeedetails.emailid, ''), coalesce(spemployeedetails.homecontact, ''),
            coalesce(spemployeedetails.address, ''), coalesce(spemployeedetails.country, ''),
            spemployeedetails.photo, coalesce(spemployeedetails.photopath, ''),
            coalesce(spemployeedetails.extinct, false));
    ELSIF t ILIKE 'update%' THEN
        UPDATE employeedetails e SET
            empid = coalesce(spemployeedetails.empid, ''), empname = coalesce(spemployeedetails.empname, ''),
            empcode = coalesce(spemployeedetails.empcode, ''), gender = coalesce(spemployeedetails.gender, ''),
            department = coalesce(spemployeedetails.department, ''), emptype = coalesce(spemployeedetails.emptype, ''),
            joiningdate = spemployeedetails.joiningdate, designation = coalesce(spemployeedetails.designation, ''),
            qualification = coalesce(spemployeedetails.qualification, ''), dob = spemployeedetails.dob,
            passportno = coalesce(spemployeedetails.passportno, ''), experience = coalesce(spemployeedetails.experience, ''),
            visavalidity = spemployeedetails.visavalidity, emiratesid = coalesce(spemployeedetails.emiratesid, ''),
            insuranceno = coalesce(spemployeedetails.insuranceno, ''),
            insurancename = coalesce(spemployeedetails.insurancename, ''),
            mobileno = coalesce(spemployeedetails.mobileno, ''), salaryamount = coalesce(spemployeedetails.salaryamount, 0),
            emailid = coalesce(spemployeedetails.emailid, ''), homecontact = coalesce(spemployeedetails.homecontact, ''),
            address = coalesce(spemployeedetails.address, ''), country = coalesce(spemployeedetails.country, ''),
            photo = spemployeedetails.photo, photopath = coalesce(spemployeedetails.photopath, ''),
            extinct = coalesce(spemployeedetails.extinct, false)
        WHERE e.id = spemployeedetails.id;
    ELSIF t ILIKE 'delete%' THEN
        DELETE FROM employeedetails e WHERE e.id = spemployeedetails.id;
    END IF;
END $$
GO
-- 'Insert...' adds department ItemName (a blank name is skipped), 'Update...' changes department
-- ID, 'Delete...' removes it; every Type then returns all departments ("ID", "ItemName", "Extinct").
CREATE OR REPLACE FUNCTION spadddepartment(type varchar DEFAULT '', itemname varchar DEFAULT '',
    extinct boolean DEFAULT false, id integer DEFAULT 0)
RETURNS TABLE ("ID" integer, "ItemName" varchar, "Extinct" boolean) LANGUAGE plpgsql AS $$
#variable_conflict use_column
DECLARE t varchar := coalesce(spadddepartment.type, ''); v_name varchar := trim(coalesce(spadddepartment.itemname, ''));
BEGIN
    IF t ILIKE 'insert%' AND v_name <> '' THEN
        INSERT INTO adddepartment (department, extinct) VALUES (v_name, coalesce(spadddepartment.extinct, false));
    ELSIF t ILIKE 'update%' THEN
        UPDATE adddepartment x SET department = v_name, extinct = coalesce(spadddepartment.extinct, false)
        WHERE x.id = spadddepartment.id;
    ELSIF t ILIKE 'delete%' THEN
        DELETE FROM adddepartment x WHERE x.id = spadddepartment.id;
    END IF;
    RETURN QUERY SELECT x.id, x.department, x.extinct FROM adddepartment x ORDER BY x.id;
END $$
GO
-- 'Insert...' adds designation ItemName (a blank name is skipped), 'Update...' changes designation
-- ID, 'Delete...' removes it; every Type then returns all designations ("ID", "ItemName", "Extinct").
CREATE OR REPLACE FUNCTION spadddesignation(type varchar DEFAULT '', itemname varchar DEFAULT '',
    extinct boolean DEFAULT false, id integer DEFAULT 0)
RETURNS TABLE ("ID" integer, "ItemName" varchar, "Extinct" boolean) LANGUAGE plpgsql AS $$
#variable_conflict use_column
DECLARE t varchar := coalesce(spadddesignation.type, ''); v_name varchar := trim(coalesce(spadddesignation.itemname, ''));
BEGIN
    IF t ILIKE 'insert%' AND v_name <> '' THEN
        INSERT INTO adddesignation (designation, extinct) VALUES (v_name, coalesce(spadddesignation.extinct, false));
    ELSIF t ILIKE 'update%' THEN
        UPDATE adddesignation x SET designation = v_name, extinct = coalesce(spadddesignation.extinct, false)
        WHERE x.id = spadddesignation.id;
    ELSIF t ILIKE 'delete%' THEN
        DELETE FROM adddesignation x WHERE x.id = spadddesignation.id;
    END IF;
    RETURN QUERY SELECT x.id, x.designation, x.extinct FROM adddesignation x ORDER BY x.id;
END $$
GO
-- 'Insert...' adds employee type ItemName (a blank name is skipped), 'Update...' changes type ID,
-- 'Delete...' removes it; every Type then returns all employee types ("ID", "ItemName", "Extinct").
CREATE OR REPLACE FUNCTION spaddemployeetype(type varchar DEFAULT '', itemname varchar DEFAULT '',
    extinct boolean DEFAULT false, id integer DEFAULT 0)
RETURNS TABLE ("ID" integer, "ItemName" varchar, "Extinct" boolean) LANGUAGE plpgsql AS $$
#variable_conflict use_column
DECLARE t varchar := coalesce(spaddemployeetype.type, ''); v_name varchar := trim(coalesce(spaddemployeetype.itemname, ''));
BEGIN
    IF t ILIKE 'insert%' AND v_name <> '' THEN
        INSERT INTO addemployeetype (employeetype, extinct) VALUES (v_name, coalesce(spaddemployeetype.extinct, false));
    ELSIF t ILIKE 'update%' THEN
        UPDATE addemployeetype x SET employeetype = v_name, extinct = coalesce(spaddemployeetype.extinct, false)
        WHERE x.id = spaddemployeetype.id;
    ELSIF t ILIKE 'delete%' THEN
        DELETE FROM addemployeetype x WHERE x.id = spaddemployeetype.id;
    END IF;
    RETURN QUERY SELECT x.id, x.employeetype, x.extinct FROM addemployeetype x ORDER BY x.id;
END $$
GO
-- 'InsertLeaveCategory' adds category ItemName (ID is ignored; a blank name, such as the form's
-- placeholder row, is skipped), 'UpdateLeaveCategory' changes category ID, 'Delete...' removes
-- it; every Type then returns all categories ("ID", "ItemName", "LeaveCount", "Extinct").
CREATE OR REPLACE FUNCTION spaddleavecategory(type varchar DEFAULT '', itemname varchar DEFAULT '',
    leavecount integer DEFAULT 0, extinct boolean DEFAULT false, id integer DEFAULT 0)
RETURNS TABLE ("ID" integer, "ItemName" varchar, "LeaveCount" integer, "Extinct" boolean) LANGUAGE plpgsql AS $$
#variable_conflict use_column
DECLARE t varchar := coalesce(spaddleavecategory.type, ''); v_name varchar := trim(coalesce(spaddleavecategory.itemname, ''));
BEGIN
    IF t ILIKE 'insert%' AND v_name <> '' THEN
        INSERT INTO addleavecategory (leavecategory, leavecount, extinct)
        VALUES (v_name, coalesce(spaddleavecategory.leavecount, 0), coalesce(spaddleavecategory.extinct, false));
    ELSIF t ILIKE 'update%' THEN
        UPDATE addleavecategory x SET leavecategory = v_name, leavecount = coalesce(spaddleavecategory.leavecount, 0),
                                      extinct = coalesce(spaddleavecategory.extinct, false)
        WHERE x.id = spaddleavecategory.id;
    ELSIF t ILIKE 'delete%' THEN
        DELETE FROM addleavecategory x WHERE x.id = spaddleavecategory.id;
    END IF;
    RETURN QUERY SELECT x.id, x.leavecategory, x.leavecount, x.extinct FROM addleavecategory x ORDER BY x.id;
END $$
GO
-- 'Insert...' adds a leave application, 'Update...' changes application ID, 'Delete...' removes it.
-- No result set.
CREATE OR REPLACE FUNCTION spleaveapplication(type varchar DEFAULT '', id integer DEFAULT 0,
    leavecategory varchar DEFAULT '', employeename varchar DEFAULT '', fromdate date DEFAULT NULL,
    todate date DEFAULT NULL, reason varchar DEFAULT '', extinct boolean DEFAULT false)
RETURNS void LANGUAGE plpgsql AS $$
#variable_conflict use_column
DECLARE t varchar := coalesce(spleaveapplication.type, '');
BEGIN
    IF t ILIKE 'insert%' THEN
        INSERT INTO leaveapplication (leavecategory, employeename, fromdate, todate, reason, extinct)
        VALUES (coalesce(spleaveapplication.leavecategory, ''), coalesce(spleaveapplication.employeename, ''),
                spleaveapplication.fromdate, spleaveapplication.todate, coalesce(spleaveapplication.reason, ''),
                coalesce(spleaveapplication.extinct, false));
    ELSIF t ILIKE 'update%' THEN
        UPDATE leaveapplication x SET leavecategory = coalesce(spleaveapplication.leavecategory, ''),
            employeename = coalesce(spleaveapplication.employeename, ''), fromdate = spleaveapplication.fromdate,
            todate = spleaveapplication.todate, reason = coalesce(spleaveapplication.reason, ''),
            extinct = coalesce(spleaveapplication.extinct, false)
        WHERE x.id = spleaveapplication.id;
    ELSIF t ILIKE 'delete%' THEN
        DELETE FROM leaveapplication x WHERE x.id = spleaveapplication.id;
    END IF;
END $$
GO
-- Returns the attendance row's ID (0 when ID is not found on update): 'Delete...' removes row ID,
-- 'Update...' rewrites it, any other Type adds one. Date is text, yyyy-MM-dd or dd/MM/yyyy (blank:
-- today); LoginTime and LogoffTime are kept as sent.
CREATE OR REPLACE FUNCTION spdailyattendance(type varchar DEFAULT '', id integer DEFAULT 0, date varchar DEFAULT '',
    empid varchar DEFAULT '', employeename varchar DEFAULT '', logintime varchar DEFAULT '',
    logofftime varchar DEFAULT '', status varchar DEFAULT '', masterid varchar DEFAULT '')
RETURNS integer LANGUAGE plpgsql AS $$
#variable_conflict use_column
DECLARE
    t varchar := coalesce(spdailyattendance.type, '');
    v_id integer := coalesce(spdailyattendance.id, 0);
    v_date date := coalesce(dbs_todate(spdailyattendance.date), current_date);
BEGIN
    IF t ILIKE 'delete%' THEN
        DELETE FROM dailyattendance x WHERE x.id = v_id;
    ELSIF t ILIKE 'update%' THEN
        UPDATE dailyattendance x SET attendancedate = v_date, empid = coalesce(spdailyattendance.empid, ''),
            employeename = coalesce(spdailyattendance.employeename, ''), logintime = coalesce(spdailyattendance.logintime, ''),
            logofftime = coalesce(spdailyattendance.logofftime, ''), status = coalesce(spdailyattendance.status, ''),
            masterid = coalesce(spdailyattendance.masterid, '')
        WHERE x.id = v_id;
        IF NOT FOUND THEN
            RETURN 0;
        END IF;
    ELSE
        INSERT INTO dailyattendance (attendancedate, empid, employeename, logintime, logofftime, status, masterid)
        VALUES (v_date, coalesce(spdailyattendance.empid, ''), coalesce(spdailyattendance.employeename, ''),
                coalesce(spdailyattendance.logintime, ''), coalesce(spdailyattendance.logofftime, ''),
                coalesce(spdailyattendance.status, ''), coalesce(spdailyattendance.masterid, ''))
        RETURNING id INTO v_id;
    END IF;
    RETURN v_id;
END $$
GO
