CREATE TABLE pliki (id integer PRIMARY KEY AUTOINCREMENT,numer nvarchar(20),hasz nvarchar(64),data date,data_bl date);
CREATE TABLE pozycje (idPliku int,itm8 nvarchar(8),termin date,dlv int,nrzamitm nvarchar(20),itm8z nvarchar(8));
