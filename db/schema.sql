-- Tables that the procedures read, with the attribute names of their cursors as column names.
CREATE TABLE USUARIO (
   USE_COD varchar(40) PRIMARY KEY,
   USE_NOMBRE varchar(60),
   USE_APE_PAT varchar(60),
   USE_APE_MAT varchar(60)
);

CREATE TABLE TABLERO (
   TABL_ID bigint PRIMARY KEY,
   TABL_NOMBRE varchar(100)
);

CREATE TABLE ESTADO_TAREA (
   TARE_ESTADO bigint PRIMARY KEY,
   TARE_EST_NOMBRE varchar(60)
);

CREATE TABLE TAREA (
   TABL_ID bigint,
   TARE_ID bigint,
   TARE_DESCRIPCION varchar(200),
   TARE_ESTADO bigint,
   TARE_EST_REG char(1),
   TARE_PRIORIDAD smallint,
   TARE_CLIENTE varchar(100),
   TARE_AREA_SOLICITANTE varchar(100),
   TARE_SOLICITADO varchar(100),
   TARE_USUARIO_REG varchar(40),
   TARE_FECHA_REG timestamp,
   TARE_FECHA_SOL timestamp,
   TARE_FECHA_INICIO timestamp,
   TARE_FECHA_VEN timestamp,
   TARE_OBSERVACION varchar(500),
   PRIMARY KEY (TABL_ID, TARE_ID)
);

CREATE TABLE TAREA_RESPONSABLE (
   TABL_ID bigint,
   TARE_ID bigint,
   TARE_RESP_USUARIO varchar(40),
   PRIMARY KEY (TABL_ID, TARE_ID, TARE_RESP_USUARIO)
);

CREATE TABLE TAREA_ACTIVIDAD (
   TABL_ID bigint,
   TARE_ID bigint,
   TARE_ACT_ID bigint,
   TARE_ACT_DESCRIPCION varchar(200),
   TARE_ACT_HRA_INI timestamp,
   TARE_ACT_HRA_FIN timestamp,
   TARE_ACT_USUARIO varchar(40),
   TARE_ACT_EST_REG char(1),
   PRIMARY KEY (TABL_ID, TARE_ID, TARE_ACT_ID)
);

CREATE TABLE TABLERO_ETIQUETA (
   TABL_ID bigint,
   TABL_ETI_TAR_ID bigint,
   TABL_ETI_TAR_NOM varchar(60),
   PRIMARY KEY (TABL_ID, TABL_ETI_TAR_ID)
);

CREATE TABLE TAREA_ETIQUETA (
   TABL_ID bigint,
   TARE_ID bigint,
   TABL_ETI_TAR_ID bigint,
   TABL_ETI_TAR_EST char(1),
   PRIMARY KEY (TABL_ID, TARE_ID, TABL_ETI_TAR_ID)
);
