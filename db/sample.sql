-- The rows that the README's start prints: company 1 and its receipt of 2026-12-01, id 1. Loading again replaces them.
DELETE FROM FERef WHERE EmpresaId = 1;
DELETE FROM FEDet WHERE EmpresaId = 1;
DELETE FROM FECab WHERE EmpresaId = 1;
DELETE FROM EmpresaParm WHERE EmpresaId = 1;
DELETE FROM Empresa WHERE EmpresaId = 1;

-- A blank 1x1 PNG stands for the logo and the QR image.
INSERT INTO Empresa (EmpresaId, EmpresaLogo, EmpresaLogo_GXI) VALUES
   (1, decode('89504e470d0a1a0a0000000d49484452000000010000000108000000003a7e9b550000000a49444154789c63f80f0001010100b138f6140000000049454e44ae426082', 'hex'), '');

INSERT INTO EmpresaParm (EmpresaId, EmpresaParmCodigo, EmpresaParmValor) VALUES
   (1, 'RESOLUCION_DGI', 'Res. DGI 123/2026 - Emisor electronico autorizado - Verifique comprobante en www.dgi.gub.uy');

INSERT INTO FECab (EmpresaId, FEFechaAlta, FECabId, FEIDDocTipoCFE, FEIDDocSerie, FEIDDocNro, FEIDDocFchEmis, FEIDDocFchVenc,
   FEIDDocFmaPago, FEFacturaEsExterna, FEEMIRUCEmisor, FEEMIRznSoc, FEEMIDomFiscal, FEEMIDepartamento, FEEMITelefono,
   FERECTipoDocRecep, FERECCodPaisRecep, FERECDocRecep, FERECRznSocRecep, FERECDirRecep, FETOTTpoMoneda,
   FETOTMntNoGrv, FETOTMntExpoyAsim, FETOTMntImpuestoPerc, FETOTMntIVaenSusp, FETOTMntNetoIvaTasaMin, FETOTMntNetoIVATasaBasica,
   FETOTMntIVATasaMin, FETOTMntIVATasaBasica, FETOTMntTotal, FETOTMntTotRetenido, FETOTMntTotCredFisc, FETOTMontoNF, FETOTMntPagar,
   FECAENA, FECAEDnro, FECAEHnro, FECAEFVD, FEHash, FEAdenda, FEQRImage, FEQRImageName, FEQRImageType) VALUES
   (1, '2026-12-01', 1, 111, 'A', 42, '2026-12-01', '2026-12-31',
   1, 0, 214567890018, 'Comercial Ejemplo S.A.', 'Av. Principal 1234', 'Montevideo', '2901 2345',
   2, 'UY', '217654320012', 'Cliente Ejemplo SRL', 'Calle Secundaria 567', 'UYU',
   0, 0, 0, 0, 0, 1011.89, 0, 222.61, 1234.50, 0, 0, 0, 1234.50,
   90123456789, 1, 5000, '2027-12-31', 'aB3dE5', 'Entregar en horario de oficina.',
   decode('89504e470d0a1a0a0000000d49484452000000010000000108000000003a7e9b550000000a49444154789c63f80f0001010100b138f6140000000049454e44ae426082', 'hex'), 'qr.png', 'png');

INSERT INTO FEDet (EmpresaId, FEFechaAlta, FECabId, DETNroLinDet, DETNomItem, DETDscItem, DETCantidad, DETUniMed, DETPrecioUnitario, DETMontoItem) VALUES
   (1, '2026-12-01', 1, 1, 'Resma papel A4', '', 10, 'Unid', 25.5, 255.00),
   (1, '2026-12-01', 1, 2, 'Toner negro', 'Toner negro de alto rendimiento para impresoras laser de oficina, compatible con los modelos de la serie 400 y 500, rinde 12000 paginas', 2, 'Unid', 300, 600.00),
   (1, '2026-12-01', 1, 3, 'Servicio tecnico', 'Servicio tecnico', 1, 'Hora', 156.89, 156.89);

INSERT INTO FERef (EmpresaId, FEFechaAlta, FECabId, REFNroLinRef, REFSerie, REFNroCFERef, REFRazonRef) VALUES
   (1, '2026-12-01', 1, 1, 'A', 41, 'Anula factura anterior');
