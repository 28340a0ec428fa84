INSERT INTO SEGUSUA10 (UseCod, UseNom, UseApePat, UseApeMat) VALUES ('U01', 'Ana', 'Ruiz', 'Soto');
INSERT INTO SEGUSUA10 (UseCod, UseNom, UseApePat, UseApeMat) VALUES ('U02', 'Luis', 'Mora', 'Vega');
INSERT INTO ACMTRAB10 (TrabCod, TrabDes) VALUES ('W01', 'Sistema de registro de actividades');
INSERT INTO ACMTRAB20 (TrabCod, TActCod, TActDes) VALUES ('W01', 'A1', 'Análisis');
INSERT INTO ACMTRAB20 (TrabCod, TActCod, TActDes) VALUES ('W01', 'A2', 'Programación');
INSERT INTO ACMTTRA10 (TTraCod, TTraDes) VALUES ('TT1', 'Proyecto');
INSERT INTO ACMACTI10 (CActCod, CActDes, CActFchIni, CActFchFin, CActFchRepr, CactEstado, ActSupUseCod, TTraCod, TrabCod)
  VALUES ('T001', 'Levantamiento de requisitos', '2026-01-01 00:00:00', '2027-12-31 00:00:00', NULL, 1, 'U02', 'TT1', 'W01');
INSERT INTO ACMACTI10 (CActCod, CActDes, CActFchIni, CActFchFin, CActFchRepr, CactEstado, ActSupUseCod, TTraCod, TrabCod)
  VALUES ('T002', 'Migración de datos', '2026-01-01 00:00:00', '2027-12-31 00:00:00', NULL, 3, 'U02', 'TT1', 'W01');
INSERT INTO ACMACTI10 (CActCod, CActDes, CActFchIni, CActFchFin, CActFchRepr, CactEstado, ActSupUseCod, TTraCod, TrabCod)
  VALUES ('T003', 'Pruebas de integración', '2026-01-01 00:00:00', '2026-06-30 00:00:00', '2027-12-31 00:00:00', 1, 'U02', 'TT1', 'W01');
INSERT INTO ACMACTI20 (CActCod, UseCod, EstadoEvol) VALUES ('T001', 'U01', 0);
INSERT INTO ACMACTI20 (CActCod, UseCod, EstadoEvol) VALUES ('T002', 'U01', 0);
INSERT INTO ACMACTI20 (CActCod, UseCod, EstadoEvol) VALUES ('T003', 'U01', 0);
INSERT INTO ACMACTI20 (CActCod, UseCod, EstadoEvol) VALUES ('T001', 'U02', 0);
