-- DORVOLIO restaurant database (SQLite), as at version 78 of configWeb "Ver".
-- Startup applies it to an empty database; Rservice.UpdateDB then upgrades it to the final version.
CREATE TABLE "Orders" (
  "OrderID" INTEGER PRIMARY KEY,
  "CustomerID" TEXT,
  "ShipCity" TEXT,
  "Status" TEXT,
  "TaxInclude" INTEGER,
  "PayMode" TEXT,
  "Cash" DECIMAL(19,4),
  "VISA" DECIMAL(19,4),
  "PayOthers" DECIMAL(19,4),
  "Vouchers" DECIMAL(19,4),
  "OrderDate" DATETIME,
  "OrderTime" DATETIME,
  "RequiredDate" DATETIME,
  "ShippedDate" DATETIME,
  "MakeDate" DATETIME,
  "Discount" REAL,
  "Body" INTEGER,
  "InvoiceLabel" TEXT,
  "FacturaID" INTEGER,
  "AlbaranID" INTEGER,
  "SubTotal" DECIMAL(19,4),
  "HisTotal" DECIMAL(19,4),
  "ShipType" TEXT,
  "ShipCustomerID" TEXT,
  "PaymentType" TEXT,
  "Remark" TEXT,
  "txtInvoice" TEXT,
  "EInvoiceUUID" TEXT,
  "EInvoiceNote" TEXT,
  "EInvoiceNumber" TEXT
);
CREATE TABLE "Order Details" (
  "ID" INTEGER PRIMARY KEY AUTOINCREMENT,
  "OrderID" INTEGER,
  "ProductID" INTEGER,
  "UserCode" TEXT,
  "ProductName" TEXT,
  "Quantity" DECIMAL(19,4),
  "PrnQty" DECIMAL(19,4),
  "UnitPrice" DECIMAL(19,4),
  "PriceBase" DECIMAL(19,4),
  "Discount" DECIMAL(19,4),
  "Tax" REAL,
  "Remark" TEXT,
  "Action" TEXT,
  "SalesAmount" DECIMAL(19,4),
  "ProduceName" TEXT
);
CREATE TABLE "Products" (
  "ProductID" INTEGER PRIMARY KEY AUTOINCREMENT,
  "UserCode" TEXT,
  "BarCode" TEXT,
  "ProductName" TEXT,
  "ProductName2" TEXT,
  "UnitPrice" DECIMAL(19,4) DEFAULT 0,
  "UnitPrice2" DECIMAL(19,4),
  "CategoryID" INTEGER,
  "Tax" REAL DEFAULT 0.1,
  "Discount" INTEGER DEFAULT 0,
  "UnitsOnOrder" REAL,
  "limitQty" INTEGER,
  "Parent" TEXT,
  "Picture" TEXT,
  "Remark" TEXT,
  "Step" REAL,
  "Color" TEXT,
  "QuantityPerUnit" INTEGER,
  "QuantityPerUnit2nd" INTEGER,
  "OptionS1" TEXT,
  "SupplierID" INTEGER,
  "ProductName3" TEXT,
  "PricePurchase" DECIMAL(19,4),
  "UnitsInStock" REAL,
  "MarketingNO" INTEGER,
  "OptionS2" TEXT
);
CREATE TABLE "Categories" (
  "PrintCookTicket" INTEGER,
  "PrintCookTicket2" INTEGER,
  "PrintCookTicketII" INTEGER,
  "PrintGroup" INTEGER,
  "CategoryID" INTEGER PRIMARY KEY AUTOINCREMENT,
  "CategoryName" TEXT,
  "CategoryName2" TEXT,
  "Description" TEXT,
  "Reserve_function" TEXT,
  "type1" TEXT
);
CREATE TABLE "Customers" (
  "CustomerID" TEXT PRIMARY KEY,
  "CompanyName" TEXT,
  "CusGroup" INTEGER,
  "Phone" TEXT,
  "TelPhone" TEXT,
  "Address" TEXT,
  "City" TEXT,
  "Region" TEXT,
  "PostalCode" TEXT,
  "TaxNumber" TEXT,
  "Color" TEXT,
  "username" TEXT,
  "password" TEXT,
  "HomePhone" TEXT,
  "Email" TEXT
);
CREATE TABLE "CusGroupName" (
  "CusGroupID" INTEGER PRIMARY KEY AUTOINCREMENT,
  "CusGroupname" TEXT,
  "UsePrice2" INTEGER
);
CREATE TABLE "Config" (
  "EmployeeID" INTEGER PRIMARY KEY AUTOINCREMENT,
  "UserID" TEXT,
  "UserPW" TEXT,
  "EditCustomer" INTEGER,
  "EditProduct" INTEGER,
  "Authority_Vouchers" INTEGER,
  "OrderList" INTEGER,
  "ReportDay" INTEGER,
  "ReportMonth" INTEGER,
  "ReportHide" INTEGER,
  "CustomerPay" INTEGER,
  "DelDB" INTEGER,
  "Config" INTEGER,
  "Language" TEXT,
  "fjson" TEXT,
  "fjson2" TEXT,
  "ProductionRecord" INTEGER,
  "FeePaymentRecord" INTEGER,
  "SalesRecord" INTEGER,
  "User_hide" INTEGER,
  "webaut" INTEGER,
  "Authority1" INTEGER,
  "Authority2" INTEGER,
  "Authority3" INTEGER,
  "Authority4" INTEGER,
  "Code1" TEXT,
  "Code2" TEXT,
  "Code3" TEXT,
  "Permissions" TEXT
);
CREATE TABLE "configWeb" (
  "ID" INTEGER PRIMARY KEY AUTOINCREMENT,
  "keyname" TEXT,
  "Descr" TEXT,
  "kevalue" TEXT,
  "KeyType" INTEGER NOT NULL DEFAULT 0,
  "bitOnly" INTEGER,
  "keyGroup" TEXT
);
CREATE TABLE "TaskList" (
  "ID" INTEGER PRIMARY KEY AUTOINCREMENT,
  "Code" TEXT,
  "Task" TEXT,
  "Contents" TEXT,
  "Format" INTEGER
);
CREATE TABLE "E_Invoice" (
  "ID" INTEGER PRIMARY KEY AUTOINCREMENT,
  "RequestDate" DATETIME,
  "OrderID" INTEGER,
  "serie" TEXT,
  "DateCreated" DATETIME,
  "Einvoiceodenacriaticket" TEXT,
  "IsTicket" INTEGER,
  "CustomerName" TEXT,
  "numero" TEXT,
  "UUID" TEXT,
  "Url" TEXT,
  "Error" TEXT,
  "RequestTbai" TEXT,
  "ResponseTbai" TEXT,
  "RequestGuatemala" TEXT,
  "ResponseGuatemala" TEXT,
  "RequestEcuador" TEXT,
  "ResponseEcuador" TEXT,
  "RequestPeru" TEXT,
  "ResponsePeru" TEXT,
  "RequestPortugal" TEXT,
  "ResponsePortugal" TEXT,
  "RequestPanama" TEXT,
  "ResponsePanama" TEXT
);
CREATE TABLE "Orders_hitory" (
  "OrderDate" DATETIME,
  "OrderID" INTEGER PRIMARY KEY,
  "CustomerID" TEXT,
  "FacturaID" INTEGER,
  "SubTotal" DECIMAL(19,4),
  "PayMode" TEXT,
  "Cash" DECIMAL(19,4),
  "VISA" DECIMAL(19,4),
  "Vouchers" DECIMAL(19,4),
  "PayOthers" DECIMAL(19,4),
  "txtInvoice" TEXT,
  "Body" INTEGER,
  "OrderTime" DATETIME,
  "RequiredDate" DATETIME,
  "ShippedDate" DATETIME,
  "Remark" TEXT,
  "EInvoiceUUID" TEXT,
  "EInvoiceNote" TEXT,
  "EInvoiceNumber" TEXT,
  "InvoiceLabel" TEXT
);
CREATE TABLE "Orders_hitory_Details" (
  "OrderID" INTEGER,
  "UserCode" TEXT,
  "ProductName" TEXT,
  "Quantity" INTEGER,
  "Discount" REAL,
  "UnitPrice" DECIMAL(19,4),
  "Tax" REAL
);
CREATE TABLE "Suppliers" (
  "SupplierID" INTEGER PRIMARY KEY AUTOINCREMENT,
  "CompanyName" TEXT,
  "hide" INTEGER
);
CREATE TABLE "SpecList" (
  "ID" INTEGER PRIMARY KEY AUTOINCREMENT,
  "ProductID" INTEGER,
  "SpecID" INTEGER,
  "SpecName" TEXT
);

INSERT INTO "configWeb" ("keyname", "kevalue", "Descr", "KeyType") VALUES
  ('Ver', '78', '', 1),
  ('Printer', '', '打印机', 0),
  ('PrinterCook', '', '厨单打印机', 0),
  ('PrinterCookII', '', '厨单打印机II', 0),
  ('PrinterBar', '', '酒水单打印机', 0),
  ('PrinterInvoice', '', '专用发票打印机', 0),
  ('EInvoiceCode', '', '电子发票代码', 0),
  ('Cloud_TicketBAI', '', 'TicketBAI 代码', 0),
  ('Cloud_TicketBAI_API', '', 'TicketBAI API', 0);
