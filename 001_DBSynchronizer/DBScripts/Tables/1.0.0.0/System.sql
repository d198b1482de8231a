-- Start-up and system tables: settings, licence, database version, users, login log, locations,
-- report layouts, auto numbers, transaction history. Each batch is one statement and can run again.
CREATE TABLE IF NOT EXISTS settings (
    settingsid  serial PRIMARY KEY,
    key         varchar(100) NOT NULL UNIQUE,
    value       boolean NOT NULL DEFAULT false,
    valuesting  varchar(100) NOT NULL DEFAULT ''
)
GO
INSERT INTO settings (key, value) VALUES ('PeopleCountShow', false), ('Report_BackColour', false)
ON CONFLICT (key) DO NOTHING
GO
CREATE TABLE IF NOT EXISTS licensedetails (
    id          serial PRIMARY KEY,
    wtl         boolean NOT NULL DEFAULT false,
    wll         boolean NOT NULL DEFAULT false,
    hfn         varchar(100) NOT NULL DEFAULT '',
    edc         varchar(100) NOT NULL DEFAULT '',
    nolc        varchar(100) NOT NULL DEFAULT '',
    lbl         boolean NOT NULL DEFAULT false,
    companyname varchar(100) NOT NULL DEFAULT '' UNIQUE,
    savedon     timestamp NOT NULL DEFAULT now()
)
GO
CREATE TABLE IF NOT EXISTS dbversion (
    id          integer PRIMARY KEY,
    dbversion   varchar(50) NOT NULL DEFAULT '',
    updatedon   timestamp NOT NULL DEFAULT now()
)
GO
-- Users who log in. PASSWORD is stored encrypted (NORRIVIO.Common.ConvertEncrypt); the seeded one is admin.
CREATE TABLE IF NOT EXISTS usersetting (
    entid       varchar(50) PRIMARY KEY,
    empid       varchar(50) NOT NULL DEFAULT '',
    username    varchar(150) NOT NULL DEFAULT '',
    logginname  varchar(100) NOT NULL UNIQUE,
    password    varchar(250),
    loccode     varchar(50) NOT NULL DEFAULT '1'
)
GO
INSERT INTO usersetting (entid, empid, username, logginname, password, loccode)
VALUES ('1', '1', 'Administrator', 'admin', 'boVnbQIAtFKtDhBEmXOaqxo5OMSNeJ99AUHWi0Us9Jc=', '1')
ON CONFLICT DO NOTHING
GO
CREATE TABLE IF NOT EXISTS logindetails (
    id          serial PRIMARY KEY,
    loginname   varchar(50) NOT NULL DEFAULT '',
    terminal    varchar(50) NOT NULL DEFAULT '',
    logintime   timestamp NOT NULL DEFAULT now(),
    logouttime  timestamp,
    active      varchar(50) NOT NULL DEFAULT 'Y'
)
GO
CREATE TABLE IF NOT EXISTS locationmaster (
    locationcode varchar(50) PRIMARY KEY,
    locationname varchar(150) NOT NULL DEFAULT '',
    password     varchar(250)
)
GO
CREATE TABLE IF NOT EXISTS reportlayout (
    reportname  varchar(100) PRIMARY KEY,
    layout      varchar NOT NULL DEFAULT ''
)
GO
-- Each report starts with a stored layout that keeps the form's own arrangement: opening a report
-- writes its stored layout to ImportReport.xml, which Save Layout reads first (an empty layout
-- writes no file, so the first save would fail).
INSERT INTO reportlayout (reportname, layout)
SELECT r, '<PivotGridLayout version="1" />'
FROM unnest(ARRAY['CompanyAccountReport', 'InvoiceReport', 'InvoiceCollectionReport', 'DailyAttendanceReport']) AS r
ON CONFLICT (reportname) DO UPDATE SET layout = EXCLUDED.layout WHERE reportlayout.layout = ''
GO
CREATE TABLE IF NOT EXISTS autonumber (
    name        varchar(20) PRIMARY KEY,
    lastnumber  integer NOT NULL DEFAULT 0
)
GO
CREATE TABLE IF NOT EXISTS transactionhistory (
    id          serial PRIMARY KEY,
    type        varchar(50) NOT NULL DEFAULT '',
    passcode1   varchar(50) NOT NULL DEFAULT '',
    passcode2   varchar(50) NOT NULL DEFAULT '',
    passcode3   varchar(50) NOT NULL DEFAULT '',
    passcode4   varchar(50) NOT NULL DEFAULT '',
    passcode5   varchar(50) NOT NULL DEFAULT '',
    passcode6   varchar(50) NOT NULL DEFAULT '',
    createdon   timestamp NOT NULL DEFAULT now()
)
GO
