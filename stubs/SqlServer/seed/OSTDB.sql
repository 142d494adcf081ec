-- Stand-in for SQL Server (+ Agent + Browser): the store database OSTDB of each instance, run through
-- the stand-in's T-SQL engine at start. Tables, rows and CREATE PROCEDURE name AS ... go here,
-- separated by GO lines where a CREATE PROCEDURE needs a batch of its own.

-- Version 2004E on the default instance; the named instances (LORROLIO, ACA) hold a newer F Open Store.
CREATE TABLE OesiSystem (OesiVersion varchar(10) NOT NULL, ExternalSystem varchar(40) NOT NULL)
IF SERVERPROPERTY('InstanceName') IS NULL
    INSERT INTO OesiSystem VALUES ('2004E', 'StoreCenter')
ELSE
    INSERT INTO OesiSystem VALUES ('F', 'StoreCenter')

-- The Open Store PC, its stores, terminals and their sessions of today and yesterday.
CREATE TABLE OSSystem (SystemId varchar(20) NOT NULL, StoreId int NOT NULL, MachineName varchar(40) NOT NULL,
    StoreCenterIP varchar(15) NOT NULL, DoInitialLoad bit NOT NULL, InitialLoadRequested datetime NULL)
INSERT INTO OSSystem VALUES ('OS-0101', 101, 'OSTPC0101', '10.1.1.10', 0, NULL)
CREATE TABLE Store (StoreId int PRIMARY KEY, StoreCode varchar(10) NOT NULL, Name varchar(40) NOT NULL, City varchar(40))
INSERT INTO Store VALUES (101, '4711', 'Garranix Gent Centrum', 'Gent')
INSERT INTO Store VALUES (102, '4712', 'Garranix Brugge Markt', 'Brugge')
CREATE TABLE Terminal (StoreId int NOT NULL, TerminalId int NOT NULL, Description varchar(40), IPAddress varchar(15), EFTVersion varchar(20))
INSERT INTO Terminal VALUES (101, 1, 'Kassa 1', '10.1.1.21', 'EFT 4.2.1')
INSERT INTO Terminal VALUES (101, 2, 'Kassa 2', '10.1.1.22', 'EFT 4.2.1')
INSERT INTO Terminal VALUES (101, 3, 'Kassa 3', '10.1.1.23', 'EFT 4.1.0')
DECLARE @today datetime
SET @today = CONVERT(datetime, CONVERT(varchar(8), GETDATE(), 112))
CREATE TABLE TerminalSession (StoreId int, TerminalId int, EmployeeId int, OpenTime datetime, CloseTime datetime NULL, Suspended bit)
INSERT INTO TerminalSession VALUES (101, 1, 11, DATEADD(hour, -15, @today), DATEADD(hour, -4, @today), 0)
INSERT INTO TerminalSession VALUES (101, 2, 12, DATEADD(hour, -15, @today), NULL, 0)
INSERT INTO TerminalSession VALUES (101, 1, 11, DATEADD(minute, 30, @today), NULL, 0)
INSERT INTO TerminalSession VALUES (101, 3, 13, DATEADD(minute, 45, @today), NULL, 1)

-- Employees, receipt header and footer texts, tenders, tax rates, promotions and clients.
CREATE TABLE Employee (EmployeeId int PRIMARY KEY, Name varchar(40), Role varchar(20), Active bit)
INSERT INTO Employee VALUES (11, 'An Peeters', 'Cashier', 1)
INSERT INTO Employee VALUES (12, 'Bart Janssens', 'Cashier', 1)
INSERT INTO Employee VALUES (13, 'Carla Maes', 'Manager', 1)
INSERT INTO Employee VALUES (14, 'Dirk Wouters', 'Cashier', 0)
CREATE TABLE ReceiptText (Kind varchar(10), LineNumber int, Text varchar(40))
INSERT INTO ReceiptText VALUES ('Header', 1, 'Garranix Gent Centrum')
INSERT INTO ReceiptText VALUES ('Header', 2, 'Veldstraat 1, 9000 Gent')
INSERT INTO ReceiptText VALUES ('Footer', 1, 'Bedankt en tot ziens!')
CREATE TABLE Tender (TenderId int PRIMARY KEY, Description varchar(30), SortOrder int, OpenDrawer bit)
INSERT INTO Tender VALUES (1, 'Cash', 1, 1)
INSERT INTO Tender VALUES (2, 'Bancontact', 2, 0)
INSERT INTO Tender VALUES (3, 'Gift voucher', 3, 1)
CREATE TABLE TaxRate (TaxCode int PRIMARY KEY, Rate decimal(5,2), Description varchar(30))
INSERT INTO TaxRate VALUES (1, 21, 'Standard')
INSERT INTO TaxRate VALUES (2, 6, 'Reduced')
INSERT INTO TaxRate VALUES (3, 0, 'Exempt')
CREATE TABLE Promotion (PromotionId int PRIMARY KEY, Description varchar(40), StartDate datetime, EndDate datetime, DiscountPct decimal(5,2))
INSERT INTO Promotion VALUES (501, 'Koffie 2+1 gratis', DATEADD(day, -10, @today), DATEADD(day, 20, @today), 33.33)
INSERT INTO Promotion VALUES (502, 'Week van de kaas', DATEADD(day, -3, @today), DATEADD(day, 4, @today), 15)
CREATE TABLE Client (ClientId int PRIMARY KEY, CardNumber varchar(20), LastName varchar(40), FirstName varchar(40), City varchar(40))
INSERT INTO Client VALUES (7001, '2500070011', 'Claes', 'Els', 'Gent')
INSERT INTO Client VALUES (7002, '2500070022', 'Desmet', 'Jan', 'Gent')
INSERT INTO Client VALUES (7103, '2500071033', 'Claeys', 'Piet', 'Brugge')

-- Merchandise: groups in a tree, their ancestors (GenMerchAncestor), items and their barcodes.
CREATE TABLE MerchGroup (GroupId int PRIMARY KEY, ParentGroupId int NULL, Name varchar(40))
INSERT INTO MerchGroup VALUES (1, NULL, 'Food')
INSERT INTO MerchGroup VALUES (10, 1, 'Drinks')
INSERT INTO MerchGroup VALUES (11, 10, 'Coffee')
INSERT INTO MerchGroup VALUES (12, 1, 'Dairy')
CREATE TABLE MerchAncestor (GroupId int, AncestorId int, Depth int)
CREATE TABLE Item (PLU varchar(20) PRIMARY KEY, Description varchar(40), SortName varchar(20), GroupId int, TaxCode int, Price money)
INSERT INTO Item VALUES ('1001', 'Koffie bonen 1kg', 'KOFFIE', 11, 2, 12.95)
INSERT INTO Item VALUES ('1002', 'Melk halfvol 1l', 'MELK', 12, 2, 1.09)
INSERT INTO Item VALUES ('1003', 'Gouda jong 500g', 'KAAS', 12, 2, 5.49)
INSERT INTO Item VALUES ('2001', 'Koffiefilters 100st', 'FILTERS', 10, 1, 2.19)
CREATE TABLE ItemBarcode (Barcode varchar(20) PRIMARY KEY, PLU varchar(20))
INSERT INTO ItemBarcode VALUES ('5410001000011', '1001')
INSERT INTO ItemBarcode VALUES ('5410001000028', '1002')
INSERT INTO ItemBarcode VALUES ('5410001000035', '1003')
INSERT INTO ItemBarcode VALUES ('5410001000042', '2001')

-- Sales: receipts of today and yesterday with their lines and tenders.
CREATE TABLE SalesTransaction (StoreId int, TerminalId int, TransactionNumber int, TransactionDate datetime, EmployeeId int, ClientId int NULL, Total money)
INSERT INTO SalesTransaction VALUES (101, 1, 1001, DATEADD(minute, -900, @today), 11, NULL, 14.04)
INSERT INTO SalesTransaction VALUES (101, 2, 2001, DATEADD(minute, -600, @today), 12, 7001, 5.49)
INSERT INTO SalesTransaction VALUES (101, 1, 1002, DATEADD(minute, 40, @today), 11, 7002, 16.23)
INSERT INTO SalesTransaction VALUES (101, 3, 3001, DATEADD(minute, 50, @today), 13, NULL, 2.18)
CREATE TABLE SalesLine (StoreId int, TerminalId int, TransactionNumber int, LineNumber int, PLU varchar(20), Quantity int, Amount money, TaxCode int)
INSERT INTO SalesLine VALUES (101, 1, 1001, 1, '1001', 1, 12.95, 2)
INSERT INTO SalesLine VALUES (101, 1, 1001, 2, '1002', 1, 1.09, 2)
INSERT INTO SalesLine VALUES (101, 2, 2001, 1, '1003', 1, 5.49, 2)
INSERT INTO SalesLine VALUES (101, 1, 1002, 1, '1001', 1, 12.95, 2)
INSERT INTO SalesLine VALUES (101, 1, 1002, 2, '2001', 1, 2.19, 1)
INSERT INTO SalesLine VALUES (101, 1, 1002, 3, '1002', 1, 1.09, 2)
INSERT INTO SalesLine VALUES (101, 3, 3001, 1, '1002', 2, 2.18, 2)
CREATE TABLE SalesTender (StoreId int, TerminalId int, TransactionNumber int, TenderId int, Amount money)
INSERT INTO SalesTender VALUES (101, 1, 1001, 1, 14.04)
INSERT INTO SalesTender VALUES (101, 2, 2001, 2, 5.49)
INSERT INTO SalesTender VALUES (101, 1, 1002, 2, 10)
INSERT INTO SalesTender VALUES (101, 1, 1002, 1, 6.23)
INSERT INTO SalesTender VALUES (101, 3, 3001, 1, 2.18)
GO
-- Rebuilds MerchAncestor: each group with itself (depth 0) and every group above it.
CREATE PROCEDURE GenMerchAncestor AS
DECLARE @depth int, @added int
SET @depth = 0
DELETE FROM MerchAncestor
INSERT INTO MerchAncestor SELECT GroupId, GroupId, 0 FROM MerchGroup
SET @added = @@ROWCOUNT
WHILE @added > 0
BEGIN
    INSERT INTO MerchAncestor SELECT a.GroupId, g.ParentGroupId, @depth + 1
        FROM MerchAncestor a JOIN MerchGroup g ON g.GroupId = a.AncestorId
        WHERE a.Depth = @depth AND g.ParentGroupId IS NOT NULL
    SET @added = @@ROWCOUNT
    SET @depth = @depth + 1
END
GO
EXEC GenMerchAncestor
