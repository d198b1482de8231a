-- Company, terminal and tax tables. COMPANYMASTER is the one company table: SpCompanyCreation
-- writes it, POS printing and the reports read it, the password migration updates its PASSWORD.
-- SetDefault 'Y' marks the default company.
CREATE TABLE IF NOT EXISTS companymaster (
    id              serial PRIMARY KEY,
    companycode     varchar(250) NOT NULL UNIQUE,
    companyname     varchar(250) NOT NULL DEFAULT '',
    initial         varchar(20) NOT NULL DEFAULT '',
    institutioncode varchar(100) NOT NULL DEFAULT '',
    address1        varchar NOT NULL DEFAULT '',
    address2        varchar NOT NULL DEFAULT '',
    phoneno         varchar(50) NOT NULL DEFAULT '',
    mobileno        varchar(50) NOT NULL DEFAULT '',
    faxno           varchar(50) NOT NULL DEFAULT '',
    location        varchar(80) NOT NULL DEFAULT '',
    email           varchar(150) NOT NULL DEFAULT '',
    gstno           varchar(150) NOT NULL DEFAULT '',
    setdefault      varchar(1) NOT NULL DEFAULT '',
    pincode         varchar(50) NOT NULL DEFAULT '',
    photo           bytea,
    photopath       varchar(250) NOT NULL DEFAULT '',
    accountdetails  varchar NOT NULL DEFAULT '',
    password        varchar(250)
)
GO
INSERT INTO companymaster (companycode, companyname, initial, institutioncode, address1, address2, phoneno, mobileno,
                           faxno, location, email, gstno, setdefault, pincode, accountdetails)
SELECT '1', 'Demo Company', 'DC', '1', '1 Main Street', 'City Centre', '000-0000000', '0000000000',
       '', 'Head Office', 'info' || chr(64) || 'example.com', 'GST0000000000', 'Y', '000000', 'Bank: Demo Bank  A/c No: 000000000'
WHERE NOT EXISTS (SELECT 1 FROM companymaster)
GO
CREATE TABLE IF NOT EXISTS terminalmaster (
    id              serial PRIMARY KEY,
    terminalname    varchar(150) NOT NULL UNIQUE,
    prefix          varchar(10) NOT NULL DEFAULT '',
    printtype       varchar(50) NOT NULL DEFAULT '',
    companyname     varchar(250) NOT NULL DEFAULT '',
    extinct         varchar(1) NOT NULL DEFAULT '0'
)
GO
CREATE TABLE IF NOT EXISTS taxdetails (
    id              serial PRIMARY KEY,
    taxname         varchar(250) NOT NULL DEFAULT '',
    taxtype         varchar(150) NOT NULL DEFAULT '',
    taxvalue        numeric(18,4) NOT NULL DEFAULT 0,
    extinct         boolean NOT NULL DEFAULT false
)
GO
