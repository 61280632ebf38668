-- The tests' own rows: company 900, receipts of 2026-12-01. Loading again replaces them.
DELETE FROM FERef WHERE EmpresaId = 900;
DELETE FROM FEDetRetPerc WHERE EmpresaId = 900;
DELETE FROM FEDet WHERE EmpresaId = 900;
DELETE FROM FECab WHERE EmpresaId = 900;
DELETE FROM EmpresaParm WHERE EmpresaId = 900;
DELETE FROM Empresa WHERE EmpresaId = 900;
DELETE FROM TipoCFE WHERE TipoCFE = 113;

INSERT INTO Empresa (EmpresaId) VALUES (900);
INSERT INTO EmpresaParm VALUES (900, 'RESOLUCION_DGI', 'Resolucion de la empresa novecientos: texto de prueba que pasa los 75 caracteres CORTADO');
INSERT INTO TipoCFE VALUES (113, 'Nota Debito Propia', 'Resolucion propia del tipo');

-- 1: ordinary E-Factura; 2: external E-Ticket to a C.I; 3: type with a TipoCFE row; 4: E-Resguardo; 5: forty lines.
INSERT INTO FECab (EmpresaId, FEFechaAlta, FECabId, FEIDDocTipoCFE, FEIDDocSerie, FEIDDocNro, FEIDDocFmaPago, FEFacturaEsExterna,
   FEEMIRznSoc, FERECTipoDocRecep, FERECCodPaisRecep, FERECDocRecep, FERECDirRecep, FETOTMntTotRetenido, FETOTMntPagar,
   FECAENA, FECAEDnro, FECAEHnro, FEHash, FEAdenda) VALUES
   (900, '2026-12-01', 1, 111, 'A', 7, 1, 0, 'Emisor Novecientos', 2, 'UY', '211111110019', 'Dir Receptor Uno', 0, 1234.50, 90123456789, 1, 5000, 'HASH900', '   '),
   (900, '2026-12-01', 2, 101, 'B', 8, 2, 1, 'Emisor Novecientos', 3, 'UY', '12345678', 'Dir Receptor Dos', 0, 10, 1, 1, 10, 'HASHEXT', ''),
   (900, '2026-12-01', 3, 113, 'C', 9, 1, 0, 'Emisor Novecientos', 2, 'UY', '1', '', 0, 10, 1, 1, 10, '', ''),
   (900, '2026-12-01', 4, 182, 'D', 10, 1, 0, 'Emisor Novecientos', 2, 'UY', '1', '', 1220, 0, 1, 1, 10, '', ''),
   (900, '2026-12-01', 5, 111, 'E', 11, 1, 0, 'Emisor Novecientos', 2, 'UY', '1', '', 0, 10, 1, 1, 10, '', '');

INSERT INTO FEDet (EmpresaId, FEFechaAlta, FECabId, DETNroLinDet, DETNomItem, DETDscItem, DETCantidad, DETPrecioUnitario, DETMontoItem) VALUES
   (900, '2026-12-01', 1, 1, 'Item largo', 'Una descripcion larga que ocupa mas de ciento veinte caracteres, para que el texto del item pase a una segunda linea impresa FINAL', 1, 1, 1),
   (900, '2026-12-01', 1, 2, 'Item igual', 'Item igual', 1, 1, 1);
INSERT INTO FEDet (EmpresaId, FEFechaAlta, FECabId, DETNroLinDet, DETNomItem, DETDscItem, DETCantidad, DETPrecioUnitario, DETMontoItem)
   SELECT 900, '2026-12-01', 5, n, 'Linea ' || n, '', 1, 1, 1 FROM generate_series(1, 40) n;

INSERT INTO FEDetRetPerc VALUES (900, '2026-12-01', 4, 1, 1, '2183114', 22, 5545.45, 1220);

INSERT INTO FERef VALUES
   (900, '2026-12-01', 1, 1, 'A', 5, 'Primera referencia'),
   (900, '2026-12-01', 1, 2, 'A', 6, 'Segunda referencia');
