-- Clients, items, invoices (master and lines), collections, expenses, salaries, account
-- transactions. Extinct false means an active row (the code's own lookups filter Extinct=0).
CREATE TABLE IF NOT EXISTS clientdetails (
    id              serial PRIMARY KEY,
    clientname      varchar(250) NOT NULL DEFAULT '',
    clientcode      varchar(150) NOT NULL DEFAULT '',
    address         varchar NOT NULL DEFAULT '',
    country         varchar(80) NOT NULL DEFAULT '',
    email           varchar(150) NOT NULL DEFAULT '',
    gstno           varchar(150) NOT NULL DEFAULT '',
    phoneno         varchar(50) NOT NULL DEFAULT '',
    mobileno        varchar(50) NOT NULL DEFAULT '',
    accountdetails  varchar NOT NULL DEFAULT '',
    extinct         boolean NOT NULL DEFAULT false,
    photo           bytea,
    photopath       varchar(250) NOT NULL DEFAULT ''
)
GO
CREATE TABLE IF NOT EXISTS itemmaster (
    id              serial PRIMARY KEY,
    barcode         varchar(50) NOT NULL UNIQUE,
    itemname        varchar(250) NOT NULL DEFAULT '',
    itemdescription varchar NOT NULL DEFAULT '',
    basicamount     numeric(18,2) NOT NULL DEFAULT 0,
    taxid           integer NOT NULL DEFAULT 0,
    extinct         boolean NOT NULL DEFAULT false
)
GO
CREATE TABLE IF NOT EXISTS invoicebillmaster (
    id              serial PRIMARY KEY,
    invoiceno       varchar(50) NOT NULL DEFAULT '',
    invoicedate     date NOT NULL DEFAULT current_date,
    duedate         date,
    clientid        integer NOT NULL DEFAULT 0,
    taxid           integer NOT NULL DEFAULT 0,
    basicamount     numeric(18,2) NOT NULL DEFAULT 0,
    taxamount       numeric(18,2) NOT NULL DEFAULT 0,
    discount        numeric(18,2) NOT NULL DEFAULT 0,
    netamount       numeric(18,2) NOT NULL DEFAULT 0,
    extinct         boolean NOT NULL DEFAULT false,
    othertext       varchar NOT NULL DEFAULT '',
    createdon       timestamp NOT NULL DEFAULT now()
)
GO
CREATE TABLE IF NOT EXISTS invoicebilldetails (
    id              serial PRIMARY KEY,
    invoiceid       integer NOT NULL,
    linenumber      integer NOT NULL DEFAULT 0,
    serialno        varchar(50) NOT NULL DEFAULT '',
    empid           varchar(150) NOT NULL DEFAULT '',
    item            varchar(250) NOT NULL DEFAULT '',
    itemdescription varchar NOT NULL DEFAULT '',
    basicamount     numeric(18,2) NOT NULL DEFAULT 0,
    qty             numeric(18,3) NOT NULL DEFAULT 0,
    netamount       numeric(18,2) NOT NULL DEFAULT 0
)
GO
CREATE INDEX IF NOT EXISTS invoicebilldetails_invoiceid_ix ON invoicebilldetails (invoiceid)
GO
CREATE TABLE IF NOT EXISTS invoicecollection (
    id              serial PRIMARY KEY,
    collectionno    varchar(50) NOT NULL DEFAULT '',
    collectiondate  date NOT NULL DEFAULT current_date,
    clientname      varchar(250) NOT NULL DEFAULT '',
    clientid        integer NOT NULL DEFAULT 0,
    netamount       numeric(18,2) NOT NULL DEFAULT 0,
    creditvalue     numeric(18,2) NOT NULL DEFAULT 0,
    cashamount      numeric(18,2) NOT NULL DEFAULT 0,
    balanceamount   numeric(18,2) NOT NULL DEFAULT 0,
    chequeno        varchar(150) NOT NULL DEFAULT '',
    remarks         varchar NOT NULL DEFAULT '',
    extinct         boolean NOT NULL DEFAULT false,
    invoiceid       integer NOT NULL DEFAULT 0
)
GO
CREATE TABLE IF NOT EXISTS expenses (
    id              serial PRIMARY KEY,
    expensesname    varchar(250) NOT NULL DEFAULT '',
    expensestype    varchar(150) NOT NULL DEFAULT '',
    expensesamount  numeric(18,2) NOT NULL DEFAULT 0,
    remarks         varchar NOT NULL DEFAULT '',
    extinct         boolean NOT NULL DEFAULT false,
    expensesdate    date NOT NULL DEFAULT current_date
)
GO
CREATE TABLE IF NOT EXISTS salary (
    id              serial PRIMARY KEY,
    employeename    varchar(250) NOT NULL DEFAULT '',
    employeemonth   varchar(50) NOT NULL DEFAULT '',
    payhead         varchar(150) NOT NULL DEFAULT '',
    amount          numeric(18,2) NOT NULL DEFAULT 0,
    remarks         varchar NOT NULL DEFAULT '',
    extinct         boolean NOT NULL DEFAULT false,
    paiddate        date NOT NULL DEFAULT current_date
)
GO
-- Other cash movements: Amount positive for cash in, negative for cash out.
CREATE TABLE IF NOT EXISTS accounttransaction (
    id              serial PRIMARY KEY,
    billno          varchar(150) NOT NULL DEFAULT '',
    billdate        date NOT NULL DEFAULT current_date,
    accounttype     varchar(150) NOT NULL DEFAULT '',
    amount          numeric(18,2) NOT NULL DEFAULT 0,
    remarks         varchar NOT NULL DEFAULT '',
    extinct         boolean NOT NULL DEFAULT false
)
GO
