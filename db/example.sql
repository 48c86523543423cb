-- Example data for the start command: board 1 of JPEREZ with member MLOPEZ; CRAMOS may not open boards.
INSERT INTO NMUSU10 VALUES ('JPEREZ','Juan','Perez','clave1','A'), ('MLOPEZ','Maria','Lopez','clave2','A'), ('CRAMOS','Carlos','Ramos','clave3','A'), ('GGOMEZ','Gloria','Gomez','clave4','A');
INSERT INTO ACTORGA10 VALUES ('MLOPEZ','JPEREZ'), ('JPEREZ','GGOMEZ'), ('CRAMOS','JPEREZ');
INSERT INTO NMUSUACC10 VALUES ('JPEREZ','AC600000000'), ('MLOPEZ','AC600000000');
INSERT INTO TMTABLERO10 VALUES (1,'2026-10-01');
INSERT INTO TMTABLERO20 VALUES (1,1,'Por hacer',1,1,1,'A'), (1,2,'En curso',2,0,2,'A'), (1,3,'Terminado',3,0,3,'A');
INSERT INTO TMTABLERO30 VALUES (1,'JPEREZ','A'), (1,'MLOPEZ','A');
INSERT INTO TMTABLERO40 VALUES (1,1,'Urgente'), (1,2,'Cliente');
INSERT INTO ACTPROY10 VALUES ('P001','Portal','A','A','Acme','S',1,1,'Ventas','JPEREZ','2026-09-15'), ('P002','Intranet','A','A','Interno','S',2,2,'Sistemas','GGOMEZ','2026-09-20');
INSERT INTO ACTPROY20 VALUES ('P001','JPEREZ','A'), ('P002','GGOMEZ','A');
INSERT INTO TMTAREAS10 VALUES (1,1,'Disenar la portada',1,'JPEREZ','2026-11-02',0,'P001'), (1,2,'Migrar usuarios',2,'MLOPEZ','2026-11-05',0,'P002'), (1,3,'Publicar version',3,'JPEREZ','2026-11-09',0,'P001');
INSERT INTO TMTAREAS20 VALUES (1,1,'MLOPEZ'), (1,2,'JPEREZ'), (1,3,'JPEREZ');
INSERT INTO TMTAREAS30 VALUES (1,2,1,'JPEREZ','Revision de datos','S'), (1,2,2,'JPEREZ','Carga inicial','P');
INSERT INTO TMTAREAS50 VALUES (1,1,1), (1,2,2);
INSERT INTO TMTAREAS40 VALUES (1,'JPEREZ',1), (1,'JPEREZ',2), (1,'JPEREZ',3), (1,'MLOPEZ',1), (1,'MLOPEZ',2);
