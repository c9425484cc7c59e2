CREATE TABLE DictLocation (Location TEXT NOT NULL);
CREATE TABLE Warehouse (Warehouse_No TEXT PRIMARY KEY, Warehouse_Name TEXT);
CREATE TABLE Goods (Goods_No TEXT PRIMARY KEY, Goods_Name TEXT);
