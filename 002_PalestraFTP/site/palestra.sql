-- Site database used by PalestraFTP: the tables that its SQL reads and writes and the stored
-- procedures that it calls, with sample data. Loaded by configurar-site.sh.
DROP DATABASE IF EXISTS palestra;
CREATE DATABASE palestra CHARACTER SET utf8mb4;
USE palestra;

-- usuSitu: 1 must change the password, 2 active, 3 blocked (SituacaoUsuario).
-- usuSenha: as clsAcesso.criptografar gives it for an active user, plain while usuSitu is 1.
CREATE TABLE Usuario (
    usuID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    usuEmail VARCHAR(100) NOT NULL UNIQUE,
    usuSenha VARCHAR(100) NOT NULL,
    usuNome VARCHAR(100) NOT NULL,
    usuSitu TINYINT NOT NULL,
    usuExpiracao DATE NULL
);

-- Pages of the site that each user may use.
CREATE TABLE UsuarioPagina (
    usuID INT NOT NULL,
    upaPagina VARCHAR(100) NOT NULL,
    PRIMARY KEY (usuID, upaPagina)
);

CREATE TABLE Publica (
    pubData DATE NOT NULL PRIMARY KEY,
    pubExpositor VARCHAR(100) NOT NULL,
    pubTema VARCHAR(200) NOT NULL
);

CREATE TABLE Envio (
    envID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    usuID INT NOT NULL,
    envDataPalestra DATE NOT NULL
);

DELIMITER //

CREATE PROCEDURE SP_Admin_UsuarioInfo(IN p_email VARCHAR(100))
BEGIN
    -- Always one row; nID is NULL for an unknown e-mail.
    SELECT u.usuID AS nID, u.usuSenha AS sSenha, u.usuNome AS sNome, u.usuSitu AS nSitu
    FROM (SELECT 1 AS uma) AS linha LEFT JOIN Usuario u ON u.usuEmail = p_email;
END //

CREATE PROCEDURE SP_Admin_ValidarPagina(IN p_usuID INT, IN p_pagina VARCHAR(100))
BEGIN
    SELECT EXISTS (SELECT 1 FROM UsuarioPagina WHERE usuID = p_usuID AND upaPagina = p_pagina) AS bValido;
END //

CREATE PROCEDURE SP_Palestra_RegEnvio(IN p_usuID INT, IN p_DataPalestra DATE)
BEGIN
    INSERT INTO Envio (usuID, envDataPalestra) VALUES (p_usuID, p_DataPalestra);
END //

DELIMITER ;

-- Sample users: bloqueado (blocked), usuario (password "palestra"), novo (must change "trocar").
INSERT INTO Usuario (usuID, usuEmail, usuSenha, usuNome, usuSitu, usuExpiracao) VALUES
    (1, 'bloqueado@evbelio.org.br', '207221117531688414614414147116100217135189122', 'Usuário Bloqueado', 3, NULL),
    (2, 'usuario@evbelio.org.br', '1481361108515213212214719319852202184253107190', 'Usuário de Exemplo', 2, NULL),
    (3, 'novo@evbelio.org.br', 'trocar', 'Usuário Novo', 1, NULL);

INSERT INTO UsuarioPagina (usuID, upaPagina) VALUES
    (1, '/servico/palestra.asmx'),
    (2, '/servico/palestra.asmx'),
    (3, '/servico/palestra.asmx');

INSERT INTO Publica (pubData, pubExpositor, pubTema) VALUES
    ('2010-12-04', 'Maria da Silva', 'Palestra pública "Antes da data mínima"'),
    ('2011-03-05', 'João Pereira', 'Palestra pública "A Fé" no lar'),
    ('2011-03-12', 'Ana Souza', 'Palestra pública "O Perdão"'),
    ('2011-03-19', 'Carlos Lima', 'Palestra pública "A Caridade"'),
    ('2011-03-26', 'Beatriz Rocha', 'Palestra pública "A Esperança"');
