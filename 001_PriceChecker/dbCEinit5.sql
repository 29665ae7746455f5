CREATE TABLE pliki (id integer PRIMARY KEY AUTOINCREMENT,okres_start date,okres_end date,stan int);
CREATE INDEX i3 ON pliki (okres_start);
CREATE INDEX i4 ON pliki (okres_end);
CREATE TABLE pozycje_okresy (id integer PRIMARY KEY AUTOINCREMENT,IdPlik int,ean nvarchar(20),itm8 nvarchar(10),ilosc money,cena money,d1 TEXT,d2 TEXT,d3 TEXT);
