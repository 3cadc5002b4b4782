TRUNCATE "Cadastro" RESTART IDENTITY;
INSERT INTO "Cadastro" (cpf, nome, tamanho, padrinho, dt, usuario, "EMAIL", "CELULAR") VALUES
    ('11122233344', 'Ana Souza', 'M', 'Carlos Lima', NULL, NULL, NULL, NULL),
    ('11155566677', 'Antonio Pereira', 'G', 'Maria Dias', NULL, NULL, NULL, NULL),
    ('22233344455', 'Amanda Reis', 'P', 'Carlos Lima', '2026-11-30 10:00', 'Operador', 'amanda@exemplo.com', '11988887777'),
    ('33344455566', 'Bruno Costa', 'GG', 'joana prado', NULL, NULL, NULL, NULL),
    ('44455566677', 'Carla Nunes', 'P', 'Maria Dias', NULL, NULL, NULL, NULL);
