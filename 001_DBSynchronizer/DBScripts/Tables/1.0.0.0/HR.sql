-- Employees and HR tables. AddLeaveCategory is read directly by the leave category form.
CREATE TABLE IF NOT EXISTS employeedetails (
    id              serial PRIMARY KEY,
    empid           varchar(150) NOT NULL DEFAULT '',
    empname         varchar(250) NOT NULL DEFAULT '',
    empcode         varchar(150) NOT NULL DEFAULT '',
    gender          varchar(50) NOT NULL DEFAULT '',
    department      varchar(250) NOT NULL DEFAULT '',
    emptype         varchar(50) NOT NULL DEFAULT '',
    joiningdate     date,
    designation     varchar(150) NOT NULL DEFAULT '',
    qualification   varchar(150) NOT NULL DEFAULT '',
    dob             date,
    passportno      varchar(150) NOT NULL DEFAULT '',
    experience      varchar(150) NOT NULL DEFAULT '',
    visavalidity    date,
    emiratesid      varchar(150) NOT NULL DEFAULT '',
    insuranceno     varchar(150) NOT NULL DEFAULT '',
    insurancename   varchar(250) NOT NULL DEFAULT '',
    mobileno        varchar(150) NOT NULL DEFAULT '',
    salaryamount    numeric(18,2) NOT NULL DEFAULT 0,
    emailid         varchar(150) NOT NULL DEFAULT '',
    homecontact     varchar(150) NOT NULL DEFAULT '',
    address         varchar NOT NULL DEFAULT '',
    country         varchar(150) NOT NULL DEFAULT '',
    photo           bytea,
    photopath       varchar(250) NOT NULL DEFAULT '',
    extinct         boolean NOT NULL DEFAULT false
)
GO
CREATE TABLE IF NOT EXISTS adddepartment (
    id              serial PRIMARY KEY,
    department      varchar(100) NOT NULL DEFAULT '',
    extinct         boolean NOT NULL DEFAULT false
)
GO
CREATE TABLE IF NOT EXISTS adddesignation (
    id              serial PRIMARY KEY,
    designation     varchar(100) NOT NULL DEFAULT '',
    extinct         boolean NOT NULL DEFAULT false
)
GO
CREATE TABLE IF NOT EXISTS addemployeetype (
    id              serial PRIMARY KEY,
    employeetype    varchar(100) NOT NULL DEFAULT '',
    extinct         boolean NOT NULL DEFAULT false
)
GO
CREATE TABLE IF NOT EXISTS addleavecategory (
    id              serial PRIMARY KEY,
    leavecategory   varchar(100) NOT NULL DEFAULT '',
    leavecount      integer NOT NULL DEFAULT 0,
    extinct         boolean NOT NULL DEFAULT false
)
GO
CREATE TABLE IF NOT EXISTS leaveapplication (
    id              serial PRIMARY KEY,
    leavecategory   varchar(150) NOT NULL DEFAULT '',
    employeename    varchar(150) NOT NULL DEFAULT '',
    fromdate        date,
    todate          date,
    reason          varchar NOT NULL DEFAULT '',
    extinct         boolean NOT NULL DEFAULT false
)
GO
-- LoginTime and LogoffTime are kept as the text the caller sends.
CREATE TABLE IF NOT EXISTS dailyattendance (
    id              serial PRIMARY KEY,
    attendancedate  date NOT NULL DEFAULT current_date,
    empid           varchar(150) NOT NULL DEFAULT '',
    employeename    varchar(250) NOT NULL DEFAULT '',
    logintime       varchar(50) NOT NULL DEFAULT '',
    logofftime      varchar(50) NOT NULL DEFAULT '',
    status          varchar(50) NOT NULL DEFAULT '',
    masterid        varchar(50) NOT NULL DEFAULT ''
)
GO
