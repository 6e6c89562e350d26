/*
 * Integration tests against a real database, reached through the ConnectionStrings__Bd environment
 * variable.
 */
#nullable enable
using Dalrazo.Bd;
using Dalrazo.Blazor.Server.Configuraciones;
using Dalrazo.Blazor.Server.Servicios;
using Microsoft.Extensions.Options;
using Xunit;

namespace Dalrazo.Blazor.Server.Pruebas
{
    public class PruebasDeProveedorDeRutasDeApiBD
    {
        /// <summary>
        /// This one instance is shared with every provider Crea builds, so routes run through its
        /// Ejecuta use the same unit of work.
        /// </summary>
        private readonly UnidadDeTrabajo unidadDeTrabajo = new(Environment.GetEnvironmentVariable("ConnectionStrings__Bd")!);

        private ProveedorDeRutasDeApiBD Crea(string? p_parametroApi = null)
        {
            return new ProveedorDeRutasDeApiBD(unidadDeTrabajo, Options.Create(new OpcionesDeRutasDeApi { ParametroApi = p_parametroApi }));
        }

        /// <summary>
        /// Checks the route twice, first with no transaction open and then inside Ejecuta; both
        /// must give the expected value.
        /// </summary>
        private async Task CompruebaAsync(string? p_esperado, Func<Task<string>> p_ruta)
        {
            Assert.Equal(p_esperado, await p_ruta());
            Assert.Equal(p_esperado, await unidadDeTrabajo.Ejecuta(p_ruta));
        }

        [Fact]
        public async Task RutaDeApi()
        {
            await CompruebaAsync("http://api.prueba/", Crea("DALRAZO_API_URL").DameRutaBaseDeApiAsync);
            // Without a ParametroApi, the base route is expected to be null.
            await CompruebaAsync(null, Crea().DameRutaBaseDeApiAsync);
        }

        [Fact]
        public async Task RutaDeApiAuth()
        {
            await CompruebaAsync("http://auth.prueba/", Crea().DameRutaBaseDeApiAuthAsync);
        }
    }
}
