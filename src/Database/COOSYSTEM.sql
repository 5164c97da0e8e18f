-- COO module, system database (App.config SystemDB, e.g. COOSYSTEM): the COO tables the program writes and
-- the CargoCare job tables its print screens read. Types and sizes follow the program's SqlParameters.

CREATE TABLE COO_HEADER (
    BOOKING_NO      nvarchar(20) NOT NULL,
    OPEN_DATE       datetime     NULL,
    APPROVE_DATE    datetime     NULL,
    REF_NO          nvarchar(20) NULL,
    ISSUER          nvarchar(10) NULL,
    IMPORTER        nvarchar(10) NULL,
    N_PARTY         nvarchar(10) NULL,
    TRANSPORT_MODE  nvarchar(1)  NULL,
    AWB_NO          nvarchar(20) NULL,
    VESSEL_ID       nvarchar(9)  NULL,
    FLIGHT_NO       nvarchar(20) NULL,
    ETD             datetime     NULL,
    LINER_BOOK_NO   nvarchar(20) NULL,
    DISC_PORT       nvarchar(5)  NULL,
    LOAD_PORT       nvarchar(5)  NULL,
    FINAL_DEST      nvarchar(5)  NULL,
    INVOICE_NO_DATE text         NULL,
    SHIPPING_MARK   text         NULL,
    IM_NAME         nvarchar(35) NULL,
    IM_ADDRESS1     nvarchar(35) NULL,
    IM_ADDRESS2     nvarchar(35) NULL,
    IM_ADDRESS3     nvarchar(35) NULL,
    PARTY_NAME      nvarchar(35) NULL,
    PARTY_ADDRESS1  nvarchar(35) NULL,
    PARTY_ADDRESS2  nvarchar(35) NULL,
    PARTY_ADDRESS3  nvarchar(35) NULL,
    STATUS          nvarchar(10) NULL,
    USER_ID         nvarchar(10) NULL,
    CREATED_DATE    datetime     NULL,
    UPDATED_DATE    datetime     NULL,
    CONSTRAINT PK_COO_HEADER PRIMARY KEY (BOOKING_NO)
);

CREATE TABLE COO_ITEMS (
    BOOKING_NO       nvarchar(20)   NOT NULL,
    LINE_NO          int            NOT NULL,
    PACKAGE_NO       nvarchar(35)   NULL,
    PACKAGE_TYPE     nvarchar(2)    NULL,
    DESCRIPTION      text           NULL,
    GROSS_WEIGHT     decimal(14, 4) NULL,
    GROSS_UNIT       nvarchar(3)    NULL,
    MEASUREMENT      decimal(14, 4) NULL,
    MEASUREMENT_UNIT nvarchar(3)    NULL,
    USER_ID          nvarchar(10)   NULL,
    CREATED_DATE     datetime       NULL,
    UPDATED_DATE     datetime       NULL,
    CONSTRAINT PK_COO_ITEMS PRIMARY KEY (BOOKING_NO, LINE_NO)
);

CREATE TABLE COO_ITEMS_NEW (
    BRANCH            nvarchar(5)  NOT NULL,
    JOB_NO            nvarchar(20) NOT NULL,
    Doc_Type          nvarchar(20) NOT NULL,
    Ex_Name           nvarchar(35) NULL,
    Ex_Address1       nvarchar(35) NULL,
    Ex_Address2       nvarchar(35) NULL,
    Ex_Address3       nvarchar(35) NULL,
    Im_Name           nvarchar(35) NULL,
    Im_Address1       nvarchar(35) NULL,
    Im_Address2       nvarchar(35) NULL,
    Im_Address3       nvarchar(35) NULL,
    No_Name           nvarchar(35) NULL,
    No_Address1       nvarchar(35) NULL,
    No_Address2       nvarchar(35) NULL,
    No_Address3       nvarchar(35) NULL,
    BL_No             nvarchar(35) NULL,
    Depart_Date       datetime     NULL,
    Vessel_Name       nvarchar(35) NULL,
    Load_Port         nvarchar(5)  NULL,
    Disch_Port        nvarchar(5)  NULL,
    Final_Dest        nvarchar(5)  NULL,
    Item_No           ntext        NULL,
    MARKING           ntext        NULL,
    DESCRIPTION       ntext        NULL,
    GROSS_WEIGHT      ntext        NULL,
    INVOICE_NO_DATE   ntext        NULL,
    Issued_Country    nvarchar(5)  NULL,
    Issued_Date       datetime     NULL,
    Import_Country    nvarchar(5)  NULL,
    Auth_Name         nvarchar(35) NULL,
    Auth_Place        nvarchar(35) NULL,
    Auth_Date         datetime     NULL,
    Origin_Criterion  ntext        NULL,
    Receipt_Place     nvarchar(35) NULL,
    Freight_Payable   nvarchar(35) NULL,
    No_Original_BL    nvarchar(35) NULL,
    Vessel_Name2      nvarchar(35) NULL,
    No_of_CT          nvarchar(35) NULL,
    Freight_Charges   nvarchar(35) NULL,
    Delivery_Name     nvarchar(35) NULL,
    Delivery_Address1 nvarchar(35) NULL,
    Delivery_Address2 nvarchar(35) NULL,
    Delivery_Address3 nvarchar(35) NULL,
    USER_ID           nvarchar(10) NULL,
    CREATED_DATE      datetime     NULL,
    UPDATED_DATE      datetime     NULL,
    CONSTRAINT PK_COO_ITEMS_NEW PRIMARY KEY (BRANCH, JOB_NO, Doc_Type)
);

-- CargoCare job tables, read only: the columns the print screens and the report row use
CREATE TABLE JOBFILE (
    JOB_NO    nvarchar(20) NOT NULL,
    BRANCH    nvarchar(5)  NOT NULL,
    ORIGIN    nvarchar(5)  NULL,
    TRPT_MODE nvarchar(1)  NULL,
    TRX_TYPE  nvarchar(5)  NULL,
    L_TRADER  nvarchar(10) NULL,
    O_TRADER  nvarchar(10) NULL
);

CREATE TABLE JCOMBINE (
    JOB_NO nvarchar(20) NOT NULL,
    BRANCH nvarchar(5)  NOT NULL
);

CREATE TABLE C2DTLS (
    JOB_NO nvarchar(20) NOT NULL,
    BRANCH nvarchar(5)  NOT NULL
);

CREATE TABLE JOBTRD (
    JOB_NO   nvarchar(20) NOT NULL,
    BRANCH   nvarchar(5)  NOT NULL,
    CATEGORY nvarchar(1)  NOT NULL,
    SMK_TYPE nvarchar(2)  NULL,
    NAME     nvarchar(35) NULL,
    ADDRESS1 nvarchar(35) NULL,
    ADDRESS2 nvarchar(35) NULL,
    ADDRESS3 nvarchar(35) NULL,
    ADDRESS4 nvarchar(35) NULL
);

CREATE TABLE JCONTAINE (
    JOB_NO  nvarchar(20) NOT NULL,
    BRANCH  nvarchar(5)  NOT NULL,
    CT_NO   nvarchar(20) NULL,
    SEAL_NO nvarchar(20) NULL
);

CREATE TABLE SEAFILE (
    JOB_NO     nvarchar(20) NOT NULL,
    BRANCH     nvarchar(5)  NOT NULL,
    OCEAN_BL   nvarchar(35) NULL,
    ETD_DATE   datetime     NULL,
    VESSEL     nvarchar(35) NULL,
    LOAD_PORT  nvarchar(5)  NULL,
    DISC_PORT  nvarchar(5)  NULL,
    FINAL_PORT nvarchar(5)  NULL
);
