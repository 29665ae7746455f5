CREATE TABLE gazetki (id integer PRIMARY KEY AUTOINCREMENT,numer nvarchar(30),status int,data_start date,data_end date,data_sent datetime,IdFile int,rezerwacja_do date,przetworzone int,asent date,ailecoli int,apozycje int,astatus int);
CREATE INDEX idx_data_end ON gazetki (data_end);
CREATE INDEX idx_data_start ON gazetki (data_start);
CREATE INDEX idx_numer ON gazetki (numer);
CREATE INDEX idx_rezerwacja_do ON gazetki (rezerwacja_do);
CREATE TABLE pliki (Id integer PRIMARY KEY AUTOINCREMENT,dane BLOB);
CREATE TABLE log (id INTEGER,nrmea TEXT,tresc TEXT,data datetime,PRIMARY KEY(id AUTOINCREMENT));
CREATE TABLE parametry (nazwa nvarchar(20),intvalue integer,stringvalue nvarchar(100),decimalvalue money,datevalue date);
