#nullable enable
using Dalrazo.Bd;

namespace Dalrazo.Blazor.Server.Configuraciones
{
    /// <summary>
    /// ParametroApi has no default and stays null unless configured. ParametroApiAuth falls back to
    /// DALRAZO_API_URL_AUTH.
    /// </summary>
    public class OpcionesDeRutasDeApi
    {
        /// <summary>
        /// Nombre del parámetro <see cref="Param_pkg"/> que contiene la URL de la Api.
        /// </summary>
        public string? ParametroApi { get; set; }

        /// <summary>
        /// Nombre del parámetro <see cref="Param_pkg"/> que contiene la URL de la Api Auth.
        /// </summary>
        public string? ParametroApiAuth { get; set; } = "DALRAZO_API_URL_AUTH";
    }
}
