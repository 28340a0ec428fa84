CREATE TABLE ACTACTI10 (
  ActNro INTEGER PRIMARY KEY AUTOINCREMENT,
  ActFch datetime,
  ActEventId varchar(20),
  ActFchReg datetime,
  ActDes varchar(500),
  ActHorIni datetime,
  ActHorFin datetime,
  ActPAvan smallint,
  CActCod char(16),
  UseCod varchar(20),
  ActRegUseCod varchar(20),
  TrabCod_ST char(10),
  TActCod_ST char(10)
);
CREATE TABLE ACMACTI10 (
  CActCod char(16) PRIMARY KEY,
  CActDes varchar(100),
  CActFchIni datetime,
  CActFchFin datetime,
  CActFchRepr datetime,
  CactEstado smallint,
  ActSupUseCod varchar(20),
  TTraCod char(10),
  TrabCod char(10)
);
CREATE TABLE ACMACTI20 (
  CActCod char(16),
  UseCod varchar(20),
  EstadoEvol smallint,
  PRIMARY KEY (CActCod, UseCod)
);
CREATE TABLE SEGUSUA10 (
  UseCod varchar(20) PRIMARY KEY,
  UseNom char(30),
  UseApePat char(30),
  UseApeMat char(30)
);
CREATE TABLE ACMTRAB10 (
  TrabCod char(10) PRIMARY KEY,
  TrabDes varchar(100)
);
CREATE TABLE ACMTTRA10 (
  TTraCod char(10) PRIMARY KEY,
  TTraDes varchar(100)
);
CREATE TABLE ACMTRAB20 (
  TrabCod char(10),
  TActCod char(10),
  TActDes varchar(100),
  PRIMARY KEY (TrabCod, TActCod)
);
CREATE TABLE AUDACTI10 (
  AActNro INTEGER PRIMARY KEY AUTOINCREMENT,
  AActFch datetime,
  AActUsu varchar(20),
  AActUsuNom varchar(100),
  AActPgmNom varchar(40),
  AActPgmDes varchar(100),
  AActDes varchar(500)
);
