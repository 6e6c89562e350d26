CREATE TABLE param (nombre text PRIMARY KEY, valor text);
