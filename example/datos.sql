-- Sample data. JPEREZ's password "Clave2026" and group type "A" are stored encrypted with his key "Clave9".
INSERT INTO Grupo VALUES ('ADM', 'Administradores', 'A');
INSERT INTO Programa VALUES ('USU001', 'Mantenimiento de usuarios', 'A'), ('GRP001', 'Mantenimiento de grupos', 'A');
INSERT INTO Parametro VALUES ('Z', 'Z994', 'S', 'N');
INSERT INTO Usuario (UseCod, GrpCod, UseKey, UseClave, UseFlgClave, UseEst, UseFecDes, UseTGrp, GrpSisIni, UseFecIng, UseMail, AreaId, UseNom, UseApePat, UseApeMat)
VALUES ('JPEREZ', 'ADM', 'Clave9', 'fYCmKKS~w', 'N', 'A', NULL, 'd', 'SEG', '2026-01-05', 'jperez@example.com', 1, 'Juan', 'Perez', 'Gomez');
