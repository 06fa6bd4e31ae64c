-- The tables and the view under which the procedures' SQL runs (PostgreSQL 15). Each Indice...
-- column that an ORDER BY names is the column that it copies.
CREATE TABLE Empresa (
  EmpresaId bigint PRIMARY KEY,
  EmpresaRUC bigint NOT NULL,
  IndiceEmpresaRUC bigint GENERATED ALWAYS AS (EmpresaRUC) STORED
);

-- Company 0 stands for an unknown RUC, so a parameter's company need not exist.
CREATE TABLE EmpresaParametro (
  EmpresaId bigint NOT NULL,
  EmpresaParametroNombre varchar(40) NOT NULL,
  EmpresaParametroValor varchar(254) NOT NULL,
  PRIMARY KEY (EmpresaId, EmpresaParametroNombre)
);

-- A CAE range: numbers CAEDNro to CAEHNro, CAEUAS the last one handed out.
CREATE TABLE CAES (
  EmpresaId bigint NOT NULL,
  CAERucE bigint NOT NULL,
  CAETCFE smallint NOT NULL,
  CAESerie char(2) NOT NULL,
  CAEDNro integer NOT NULL,
  CAEHNro integer NOT NULL,
  CAENA bigint NOT NULL,
  CAEFA date NOT NULL,
  CAEFVD date NOT NULL,
  CAEUAS integer,
  CAESCAEEspecial smallint,
  CAESCausalCAEEsp smallint,
  CAEEstado char(1) NOT NULL,
  IndiceEmpresaId bigint GENERATED ALWAYS AS (EmpresaId) STORED,
  IndiceCAERucE bigint GENERATED ALWAYS AS (CAERucE) STORED,
  IndiceCAETCFE smallint GENERATED ALWAYS AS (CAETCFE) STORED,
  PRIMARY KEY (EmpresaId, CAERucE, CAETCFE, CAESerie, CAEDNro)
);

-- The blocks of a range reserved for an installation.
CREATE TABLE CAESInstalacion (
  EmpresaId bigint NOT NULL,
  CAERucE bigint NOT NULL,
  CAETCFE smallint NOT NULL,
  CAESerie char(2) NOT NULL,
  CAEDNro integer NOT NULL,
  CAEEmpresaInstalacionId char(10) NOT NULL,
  CAEInstalacionDNumero integer NOT NULL,
  CAEInstalacionHNumero integer NOT NULL,
  CAEInstalacionUAS integer NOT NULL,
  CAEInstalacionSincronizado smallint,
  CAEInstalacionFechaHora timestamp,
  CAEInstalacionProcesoAlta varchar(254),
  PRIMARY KEY (EmpresaId, CAERucE, CAETCFE, CAESerie, CAEDNro, CAEEmpresaInstalacionId, CAEInstalacionDNumero)
);

CREATE VIEW CAESCAESAsign AS
  SELECT i.*, c.CAESCAEEspecial, c.CAEHNro, c.CAENA, c.CAEFA, c.CAEFVD, c.CAESCausalCAEEsp, c.CAEEstado,
         i.CAEEmpresaInstalacionId AS IndiceCAEInstalacionX, i.CAEInstalacionDNumero AS IndiceCAEInstalacion
  FROM CAESInstalacion i JOIN CAES c USING (EmpresaId, CAERucE, CAETCFE, CAESerie, CAEDNro);

CREATE FUNCTION CAESCAESAsignInsert() RETURNS trigger LANGUAGE plpgsql AS $$
BEGIN
  INSERT INTO CAESInstalacion VALUES (NEW.EmpresaId, NEW.CAERucE, NEW.CAETCFE, NEW.CAESerie, NEW.CAEDNro,
    NEW.CAEEmpresaInstalacionId, NEW.CAEInstalacionDNumero, NEW.CAEInstalacionHNumero, NEW.CAEInstalacionUAS,
    NEW.CAEInstalacionSincronizado, NEW.CAEInstalacionFechaHora, NEW.CAEInstalacionProcesoAlta);
  RETURN NEW;
END $$;

CREATE TRIGGER CAESCAESAsignInsert INSTEAD OF INSERT ON CAESCAESAsign
  FOR EACH ROW EXECUTE FUNCTION CAESCAESAsignInsert();
