/*
 * Contract for running async work inside a database transaction that callers can reach.
 */
#nullable enable
using System.Data;

namespace Dalrazo.Bd
{
    public interface IUnidadDeTrabajo
    {
        IDbTransaction? Transaccion { get; }

        Task<T> Ejecuta<T>(Func<Task<T>> p_accion);
    }
}
