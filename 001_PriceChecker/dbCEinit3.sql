CREATE TABLE dokumenty (IdDok integer PRIMARY KEY AUTOINCREMENT,opis nvarchar(40),flaga int,typ int,data_start date,data_end date,nrmea nvarchar(30));
CREATE TABLE pozycje (Id integer PRIMARY KEY AUTOINCREMENT,IdDok int,ean nvarchar(20),nazwa nvarchar(80),ilosc money,ilecoli int,ilewcoli int,minilosc decimal,itmdostawy nvarchar(40),cn money,cb money,dvl int,infod nvarchar(100),cd int);
CREATE TABLE pozycje_okresy (id integer PRIMARY KEY AUTOINCREMENT,IdPlik int,ean nvarchar(20),itm8 nvarchar(10),ilosc money,cena money,d1 TEXT,d2 TEXT,d3 TEXT);
CREATE INDEX i1 ON pozycje_okresy (ean);
CREATE INDEX i2 ON pozycje_okresy (itm8);
