-- Schema and sample data of the personal-data page, loaded anew by ./run.sh.
SET client_min_messages = warning;
DROP TABLE IF EXISTS funatributovalor, funatributo, funcionario, camoblig, auditoria;

CREATE TABLE funcionario (
	funid integer PRIMARY KEY,
	funtelef varchar(30) NOT NULL DEFAULT '',
	funcelular varchar(30) NOT NULL DEFAULT '',
	fundomici1 varchar(60) NOT NULL DEFAULT '',
	fundomici2 varchar(60) NOT NULL DEFAULT '',
	funnrocalle varchar(10) NOT NULL DEFAULT '',
	funnrodepto varchar(10) NOT NULL DEFAULT '',
	funlocalidad varchar(40) NOT NULL DEFAULT '',
	fundepto varchar(40) NOT NULL DEFAULT '',
	funcp numeric(8) NOT NULL DEFAULT 0,
	funemail varchar(100) NOT NULL DEFAULT '',
	funactegr char(1) NOT NULL DEFAULT '',
	funfecultactdatpers date
);

-- Extra attributes: type AN alphanumeric, CH yes/no, FE date, NU numeric; table C cargo, F funcionario.
CREATE TABLE funatributo (
	funaid integer PRIMARY KEY,
	funadescripcion varchar(60) NOT NULL,
	funatipo char(2) NOT NULL CHECK (funatipo IN ('AN', 'CH', 'FE', 'NU')),
	funalongitud smallint NOT NULL DEFAULT 0,
	funadecimales smallint NOT NULL DEFAULT 0,
	funaayuda varchar(200) NOT NULL DEFAULT '',
	funamayusculas char(1) NOT NULL DEFAULT 'N',
	funatabla char(1) NOT NULL DEFAULT 'F',
	funaobligatorio char(1) NOT NULL DEFAULT 'N',
	funavalidacion varchar(200) NOT NULL DEFAULT '',
	funavalinicializacion varchar(100) NOT NULL DEFAULT ''
);

CREATE TABLE funatributovalor (
	funid integer REFERENCES funcionario,
	funaid integer REFERENCES funatributo,
	funavalor varchar(200) NOT NULL DEFAULT '',
	PRIMARY KEY (funid, funaid)
);

-- Contact fields 1 phone, 2 cell, 3 e-mail: S required, A warning only, anything else not checked.
CREATE TABLE camoblig (
	camobligid smallint PRIMARY KEY,
	camobligtipocontrol char(1) NOT NULL
);

CREATE TABLE auditoria (
	audid serial PRIMARY KEY,
	audcodigo smallint NOT NULL,
	audtexto text NOT NULL,
	funid integer NOT NULL,
	audfechora timestamp NOT NULL
);

INSERT INTO funcionario VALUES
	(1, '2400 1234', '099 123 456', 'Av. Italia', 'esq. Comercio', '2525', '101', 'Montevideo', 'Montevideo', 11600, 'ana@example.com', 'A', '2026-01-15'),
	(2, '4332 9876', '', 'Rivera', '', '840', '', 'Maldonado', 'Maldonado', 20000, '', 'E', NULL);

INSERT INTO funatributo VALUES
	(1, 'Talle de camisa', 'AN', 4, 0, 'Talle de la camisa del uniforme', 'S', 'F', 'N', 'S,M,L,XL', 'M'),
	(2, 'Usa lentes', 'CH', 1, 0, 'Indique S si usa lentes', 'S', 'F', 'N', '', 'N'),
	(3, 'Fecha de carné de salud', 'FE', 8, 0, 'Vencimiento del carné de salud', 'N', 'F', 'S', '', '01/01/26'),
	(4, 'Horas semanales', 'NU', 5, 2, 'Horas semanales en el cargo', 'N', 'C', 'S', '', '40'),
	(5, 'Contacto de emergencia', 'AN', 40, 0, 'Nombre de quien avisar', 'N', 'F', 'N', '', ''),
	(6, 'Teléfono de emergencia', 'AN', 20, 0, 'Teléfono de quien avisar', 'N', 'F', 'N', '', ''),
	(7, 'Grupo sanguíneo', 'AN', 3, 0, 'Grupo y factor', 'S', 'F', 'N', 'A+,A-,B+,B-,AB+,AB-,O+,O-', ''),
	(8, 'Donante de órganos', 'CH', 1, 0, 'Indique S si es donante', 'S', 'F', 'N', '', 'N'),
	(9, 'Hijos a cargo', 'NU', 2, 0, 'Cantidad de hijos a cargo', 'N', 'F', 'N', '', '0'),
	(10, 'Fecha de ingreso al cargo', 'FE', 8, 0, 'Fecha en que asumió el cargo', 'N', 'C', 'N', '', '01/03/20'),
	(11, 'Idioma', 'AN', 20, 0, 'Idioma extranjero que domina', 'N', 'F', 'N', '', ''),
	(12, 'Peso', 'NU', 5, 1, 'Peso en kilos', 'N', 'F', 'N', '', ''),
	(13, 'Vehículo propio', 'CH', 1, 0, 'Indique S si tiene vehículo', 'S', 'F', 'N', '', 'N');

INSERT INTO funatributovalor VALUES
	(1, 1, 'L'), (1, 2, 'S'), (1, 3, '15/06/27'), (1, 4, '44.50'), (1, 5, 'Juan Pérez'), (1, 9, '2'), (1, 12, '71.5'), (1, 13, 'S'),
	(2, 1, 'XL');

INSERT INTO camoblig VALUES (1, 'S'), (2, 'A'), (3, 'A');
