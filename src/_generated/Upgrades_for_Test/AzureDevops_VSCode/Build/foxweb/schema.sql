CREATE TABLE PCPoliza (
   PCPolizaId bigint PRIMARY KEY,
   PContratanteCodIdentificador varchar(40),
   PPolizaNumero varchar(40),
   PPolizaEndosoNumeros smallint,
   PCorredorId bigint,
   PContratanteNombreCompleto varchar(100),
   PPolizaFechaEmision date
);
