/*
 * Gives each action its own new connection and transaction, and exposes that transaction through
 * Transaccion while the action runs.
 */
#nullable enable
using System.Data;
using Npgsql;

namespace Dalrazo.Bd
{
    public class UnidadDeTrabajo : IUnidadDeTrabajo
    {
        private readonly string cadenaDeConexion;

        public UnidadDeTrabajo(string p_cadenaDeConexion)
        {
            cadenaDeConexion = p_cadenaDeConexion;
        }

        public IDbTransaction? Transaccion { get; private set; }

        public async Task<T> Ejecuta<T>(Func<Task<T>> p_accion)
        {
            await using var conexion = new NpgsqlConnection(cadenaDeConexion);
            await conexion.OpenAsync();
            await using var transaccion = await conexion.BeginTransactionAsync();
            Transaccion = transaccion;
            try
            {
                var resultado = await p_accion();
                // Commits only once the action succeeds; if it throws, the transaction is disposed
                // without a commit.
                await transaccion.CommitAsync();
                return resultado;
            }
            finally
            {
                // Cleared on success and failure alike, so Transaccion is null outside Ejecuta.
                Transaccion = null;
            }
        }
    }
}
