/*
 * Async source of the API base route and its auth route.
 */
#nullable enable

namespace Dalrazo.Blazor.Servicios
{
    public interface IProveedorDeRutasDeApi
    {
        Task<string> DameRutaBaseDeApiAsync();

        Task<string> DameRutaBaseDeApiAuthAsync();
    }
}
