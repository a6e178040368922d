-- Tables of the schedule page, columns named as the attributes.
CREATE TABLE IF NOT EXISTS GRUPOHORARIO (
   GHId       char(10) PRIMARY KEY,
   GHDesc     char(20) NOT NULL,
   GHCalFerId char(10),
   GHHMId     smallint
);
CREATE TABLE IF NOT EXISTS FUNSUPTURNO (
   FunId  integer  NOT NULL,
   SaGHId char(10) NOT NULL REFERENCES GRUPOHORARIO (GHId),
   PRIMARY KEY (FunId, SaGHId)
);
CREATE TABLE IF NOT EXISTS CRONOGRAMA (
   CroFunId integer  NOT NULL,
   CroFecha date     NOT NULL,
   CroGHId  char(10) NOT NULL REFERENCES GRUPOHORARIO (GHId),
   PRIMARY KEY (CroFunId, CroFecha)
);
CREATE TABLE IF NOT EXISTS PARAMETRO (
   ParGrupo  char(20) NOT NULL,
   ParNombre char(20) NOT NULL,
   ParNumero smallint NOT NULL,
   ParValorC varchar(200),
   ParValorF date,
   PRIMARY KEY (ParGrupo, ParNombre, ParNumero)
);
CREATE TABLE IF NOT EXISTS AUDITORIA (
   AudId          serial PRIMARY KEY,
   AudFecha       timestamp NOT NULL,
   AudTipo        smallint NOT NULL,
   AudDescripcion varchar(500) NOT NULL,
   AudFunId       integer NOT NULL
);
