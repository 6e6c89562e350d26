/*
 * Reads one value from the param table by name, using the caller's open Npgsql connection and
 * transaction.
 */
#nullable enable
using System.Data;
using Npgsql;

namespace Dalrazo.Bd
{
    public static class Param_pkg
    {
        public static string? DAME_PARAM(IDbTransaction p_transaccion, string? p_nombre)
        {
            using var comando = new NpgsqlCommand("SELECT valor FROM param WHERE nombre = @nombre",
                (NpgsqlConnection?)p_transaccion.Connection, (NpgsqlTransaction)p_transaccion);
            comando.Parameters.AddWithValue("nombre", (object?)p_nombre ?? DBNull.Value);
            // Null when no row matches, including for a null name, since NULL never equals, or
            // when the value is not a string.
            return comando.ExecuteScalar() as string;
        }
    }
}
