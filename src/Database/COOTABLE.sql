-- COO module, reference-table database (App.config TableDB, e.g. COOTABLE): the lookups of the screens.
-- The print queries reach it from the system database by three-part names (COOTABLE.dbo.PORT).

CREATE TABLE TRADER (
    TRADER   nvarchar(10) NOT NULL,
    NAME     nvarchar(35) NULL,
    ADDRESS1 nvarchar(35) NULL,
    ADDRESS2 nvarchar(35) NULL,
    ADDRESS3 nvarchar(35) NULL,
    CATEGORY nvarchar(1)  NULL
);

CREATE TABLE VESSEL (
    VSL_ID nvarchar(9)  NOT NULL,
    DESC1  nvarchar(35) NULL
);

CREATE TABLE PORT (
    CODE  nvarchar(5)  NOT NULL,
    DESC1 nvarchar(35) NULL
);

CREATE TABLE COUNTRY (
    CODE  nvarchar(5)  NOT NULL,
    DESC1 nvarchar(35) NULL
);

CREATE TABLE WTUNIT (
    CODE  nvarchar(3)  NOT NULL,
    DESC1 nvarchar(35) NULL
);

CREATE TABLE PACKAGE (
    CODE  nvarchar(2)  NOT NULL,
    DESC1 nvarchar(35) NULL
);
