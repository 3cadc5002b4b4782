CREATE TABLE "Cadastro" (
    "Id" serial PRIMARY KEY,
    cpf varchar(11),
    nome varchar(100),
    tamanho varchar(10),
    padrinho varchar(100),
    usuario varchar(50),
    "CELULAR" varchar(20),
    "EMAIL" varchar(100),
    dt timestamp
);
