-- Tables that the receipt procedure and prcgetempresaparm read; column names are the procedure's attribute names.
CREATE TABLE IF NOT EXISTS Empresa (
   EmpresaId bigint PRIMARY KEY,
   EmpresaLogo bytea,
   EmpresaLogo_GXI varchar
);

CREATE TABLE IF NOT EXISTS EmpresaParm (
   EmpresaId bigint NOT NULL,
   EmpresaParmCodigo varchar NOT NULL,
   EmpresaParmValor text,
   PRIMARY KEY (EmpresaId, EmpresaParmCodigo)
);

CREATE TABLE IF NOT EXISTS TipoCFE (
   TipoCFE smallint PRIMARY KEY,
   TipoCFENombre varchar,
   TipoCFEResolucion varchar
);

CREATE TABLE IF NOT EXISTS FECab (
   EmpresaId bigint NOT NULL,
   FEFechaAlta date NOT NULL,
   FECabId bigint NOT NULL,
   FEIDDocTipoCFE smallint,
   FEIDDocSerie varchar,
   FEIDDocNro integer,
   FEIDDocFchEmis date,
   FEIDDocFchVenc date,
   FEIDDocFmaPago smallint,
   FEFacturaEsExterna smallint,
   FEEMIRUCEmisor bigint,
   FEEMIRznSoc varchar,
   FEEMIDomFiscal varchar,
   FEEMIDepartamento varchar,
   FEEMITelefono varchar,
   FERECTipoDocRecep smallint,
   FERECCodPaisRecep varchar,
   FERECDocRecep varchar,
   FERECRznSocRecep varchar,
   FERECDirRecep varchar,
   FETOTTpoMoneda varchar,
   FETOTMntNoGrv numeric(17,2),
   FETOTMntExpoyAsim numeric(17,2),
   FETOTMntImpuestoPerc numeric(17,2),
   FETOTMntIVaenSusp numeric(17,2),
   FETOTMntNetoIvaTasaMin numeric(17,2),
   FETOTMntNetoIVATasaBasica numeric(17,2),
   FETOTMntIVATasaMin numeric(17,2),
   FETOTMntIVATasaBasica numeric(17,2),
   FETOTMntTotal numeric(17,2),
   FETOTMntTotRetenido numeric(17,2),
   FETOTMntTotCredFisc numeric(17,2),
   FETOTMontoNF numeric(17,2),
   FETOTMntPagar numeric(17,2),
   FECAENA bigint,
   FECAEDnro integer,
   FECAEHnro integer,
   FECAEFVD date,
   FEHash varchar,
   FEAdenda text,
   FEQRImage bytea,
   FEQRImageName varchar,
   FEQRImageType varchar,
   PRIMARY KEY (EmpresaId, FEFechaAlta, FECabId)
);

CREATE TABLE IF NOT EXISTS FEDet (
   EmpresaId bigint NOT NULL,
   FEFechaAlta date NOT NULL,
   FECabId bigint NOT NULL,
   DETNroLinDet smallint NOT NULL,
   DETNomItem varchar,
   DETDscItem text,
   DETCantidad numeric(17,3),
   DETUniMed varchar,
   DETPrecioUnitario numeric(17,3),
   DETMontoItem numeric(17,2),
   PRIMARY KEY (EmpresaId, FEFechaAlta, FECabId, DETNroLinDet)
);

CREATE TABLE IF NOT EXISTS FEDetRetPerc (
   EmpresaId bigint NOT NULL,
   FEFechaAlta date NOT NULL,
   FECabId bigint NOT NULL,
   DETNroLinDet smallint NOT NULL,
   DetRetPercId smallint NOT NULL,
   DETCodRet varchar,
   DETTasa numeric(6,3),
   DETMntSujetoaRet numeric(17,2),
   DETValRetPerc numeric(17,2),
   PRIMARY KEY (EmpresaId, FEFechaAlta, FECabId, DETNroLinDet, DetRetPercId)
);

CREATE TABLE IF NOT EXISTS FERef (
   EmpresaId bigint NOT NULL,
   FEFechaAlta date NOT NULL,
   FECabId bigint NOT NULL,
   REFNroLinRef smallint NOT NULL,
   REFSerie varchar,
   REFNroCFERef integer,
   REFRazonRef varchar,
   PRIMARY KEY (EmpresaId, FEFechaAlta, FECabId, REFNroLinRef)
);
