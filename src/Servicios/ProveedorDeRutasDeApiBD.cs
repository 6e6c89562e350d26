#nullable enable
using Microsoft.Extensions.Options;
using Dalrazo.Blazor.Server.Configuraciones;
using Dalrazo.Blazor.Servicios;
using Dalrazo.Bd;
using System.Threading.Tasks;

namespace Dalrazo.Blazor.Server.Servicios
{
    /// <summary>
    /// Implementación de la interfaz IProveedorDeRutasDeApi para una arquitectura
    /// Blazor con Hosted Servidor (Server Rendering).
    /// Suministra rutas de la Api obtenidas directamente desde la base de datos
    /// mediante los parámetros <see cref="Param_pkg"/> indicados en <see cref="OpcionesDeRutasDeApi"/>.
    /// </summary>
    public class ProveedorDeRutasDeApiBD : IProveedorDeRutasDeApi
    {
        private readonly IUnidadDeTrabajo unidadDeTrabajo;
        private readonly OpcionesDeRutasDeApi opciones;

        public ProveedorDeRutasDeApiBD(IUnidadDeTrabajo p_unidadDeTrabajo, IOptions<OpcionesDeRutasDeApi> p_opciones)
        {
            unidadDeTrabajo = p_unidadDeTrabajo;
            // The options are captured once at construction, so later configuration changes are
            // not seen by this instance.
            opciones = p_opciones.Value;
        }

        public Task<string> DameRutaBaseDeApiAsync()
        {
            // With no open transaction, the read goes through Ejecuta, and the lambda reads
            // Transaccion only when Ejecuta runs it. With an open transaction, the read joins that
            // transaction instead.
            if (unidadDeTrabajo.Transaccion == null)
                return unidadDeTrabajo.Ejecuta(() => Task.FromResult(
                    Param_pkg.DAME_PARAM(unidadDeTrabajo.Transaccion!, opciones.ParametroApi)))!;

            else 
                return Task.FromResult(Param_pkg.DAME_PARAM(unidadDeTrabajo.Transaccion!, opciones.ParametroApi))!;
        }

        /// <summary>
        /// This follows the same transaction rule as the base route but reads the parameter named
        /// by ParametroApiAuth.
        /// </summary>
        public Task<string> DameRutaBaseDeApiAuthAsync()
        {
            if (unidadDeTrabajo.Transaccion == null)
                return unidadDeTrabajo.Ejecuta(() => Task.FromResult(
                    Param_pkg.DAME_PARAM(unidadDeTrabajo.Transaccion!, opciones.ParametroApiAuth)))!;

            else
                return Task.FromResult(Param_pkg.DAME_PARAM(unidadDeTrabajo.Transaccion!, opciones.ParametroApiAuth))!;
        }
    }
}
