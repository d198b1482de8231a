-- Operators the program's inline SQL needs on PostgreSQL: bit columns compared with integers,
-- e.g. "WHERE Extinct=0" or "IC.Extinct = 0" (0 is false, any other number true).
CREATE OR REPLACE FUNCTION dbs_bool_eq_int(boolean, integer) RETURNS boolean
LANGUAGE sql IMMUTABLE AS $$ SELECT $1 = ($2 <> 0) $$
GO
CREATE OR REPLACE FUNCTION dbs_bool_ne_int(boolean, integer) RETURNS boolean
LANGUAGE sql IMMUTABLE AS $$ SELECT $1 <> ($2 <> 0) $$
GO
CREATE OR REPLACE FUNCTION dbs_int_eq_bool(integer, boolean) RETURNS boolean
LANGUAGE sql IMMUTABLE AS $$ SELECT ($1 <> 0) = $2 $$
GO
CREATE OR REPLACE FUNCTION dbs_int_ne_bool(integer, boolean) RETURNS boolean
LANGUAGE sql IMMUTABLE AS $$ SELECT ($1 <> 0) <> $2 $$
GO
DO $$
BEGIN
    IF NOT EXISTS (SELECT 1 FROM pg_operator o WHERE o.oprname = '=' AND o.oprleft = 'boolean'::regtype
                   AND o.oprright = 'integer'::regtype AND o.oprnamespace = current_schema()::text::regnamespace) THEN
        CREATE OPERATOR = (LEFTARG = boolean, RIGHTARG = integer, FUNCTION = dbs_bool_eq_int);
    END IF;
    IF NOT EXISTS (SELECT 1 FROM pg_operator o WHERE o.oprname = '<>' AND o.oprleft = 'boolean'::regtype
                   AND o.oprright = 'integer'::regtype AND o.oprnamespace = current_schema()::text::regnamespace) THEN
        CREATE OPERATOR <> (LEFTARG = boolean, RIGHTARG = integer, FUNCTION = dbs_bool_ne_int);
    END IF;
    IF NOT EXISTS (SELECT 1 FROM pg_operator o WHERE o.oprname = '=' AND o.oprleft = 'integer'::regtype
                   AND o.oprright = 'boolean'::regtype AND o.oprnamespace = current_schema()::text::regnamespace) THEN
        CREATE OPERATOR = (LEFTARG = integer, RIGHTARG = boolean, FUNCTION = dbs_int_eq_bool);
    END IF;
    IF NOT EXISTS (SELECT 1 FROM pg_operator o WHERE o.oprname = '<>' AND o.oprleft = 'integer'::regtype
                   AND o.oprright = 'boolean'::regtype AND o.oprnamespace = current_schema()::text::regnamespace) THEN
        CREATE OPERATOR <> (LEFTARG = integer, RIGHTARG = boolean, FUNCTION = dbs_int_ne_bool);
    END IF;
END $$
GO
