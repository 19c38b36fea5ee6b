-- Tables that the login service reads. Dates are 'YYYY-MM-DD' text.
CREATE TABLE Grupo (
  GrpCod char(5) NOT NULL PRIMARY KEY,
  GrpDes char(100) NOT NULL,
  GrpTipUsu char(1) NOT NULL
);

CREATE TABLE Usuario (
  UseCod char(20) NOT NULL PRIMARY KEY,
  GrpCod char(5),
  UseKey char(100),
  UseClave char(20),
  UseFlgClave char(5),
  UseEst char(20),
  UseFecDes date,
  UseTGrp char(5),
  GrpObjIni char(100),
  GrpSisIni char(20) NOT NULL,
  UseCorTra char(20),
  UseFecIng date,
  UseNomCo char(50),
  UseRegUsu char(20),
  UseRegFch datetime,
  UseMail char(50),
  UseRegEst char(1),
  UseCorPer char(20),
  UseTelTra1 char(20),
  UseAnx1 char(20),
  UseTelTra2 char(20),
  UseAnx2 char(20),
  UseTelPer char(20),
  UseNroDoc char(15),
  UseTip char(15),
  UseCel char(60),
  UseFlow char(20),
  UseFchClave date,
  AreaId int NOT NULL,
  UseApeMat char(100),
  UseApePat char(100),
  UseNom char(100)
);

CREATE TABLE Sesion (
  UseCod char(20) NOT NULL,
  SesId char(50) NOT NULL,
  SesBlo smallint,
  SesAccIP char(1),
  SesIP varchar(20),
  PRIMARY KEY (UseCod, SesId)
);

CREATE TABLE Parametro (
  ParTip char(1) NOT NULL,
  ParCod char(4) NOT NULL,
  ParFlg char(1),
  ParVal char(100),
  PRIMARY KEY (ParTip, ParCod)
);

CREATE TABLE Programa (
  PrgCod char(10) NOT NULL PRIMARY KEY,
  PrgDes char(100) NOT NULL,
  GrpTipUsu char(1) NOT NULL
);
