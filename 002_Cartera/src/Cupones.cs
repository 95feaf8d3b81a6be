/*
 * Builds the fixed catalogue of four sample coupons that both the main page and the coupon page
 * read. Each call creates new Cupon objects with expiry dates counted from the current day, so
 * state set on one returned list never reaches the next.
 */
using System;
using System.Collections.Generic;

namespace Cartera
{
    public static class Cupones
    {
        public static List<Cupon> CrearCupones()
        {
            // Today is read once, so all four expiry dates share the same midnight base: on day D
            // the coupons expire on D+30, D+10, D+5 and D+10.
            DateTime hoy = DateTime.Today;
            // PuntosLibros is the point cost the coupon page subtracts from the membership
            // balance, with zero meaning free; the IDs "1" to "4" also become the wallet item IDs.
            return new List<Cupon>
            {
                new Cupon("1", "10% de descuento en un libro")
                {
                    Descripcion = "Ten 10% en la compra de cualquier libro",
                    FechaExpiracion = hoy + TimeSpan.FromDays(30),
                    Terminos = "Válido solo en países participantes",
                    Codigo = "*RCWP101A",
                    PuntosLibros = 10
                    },
                    new Cupon("2", "Costo de envío gratis")
                {
                    Descripcion = "Si compras 2 libros o más el envío es gratis",
                    FechaExpiracion = hoy + TimeSpan.FromDays(10),
                    Terminos = "Válido solo en España",
                    Codigo = "*RCPW909B",
                    PuntosLibros = 0
                    },
                    new Cupon("3", "30% de descuento en libro digital")
                {
                    Descripcion = "Si compras un libro digital tendrás un 30% de descuento",
                    FechaExpiracion = hoy + TimeSpan.FromDays(5),
                    Terminos = "Válido solo en Colombia",
                    Codigo = "*RCAW808Z",
                    PuntosLibros = 27
                    },
                    new Cupon("4", "20% en monedero digital")
                {
                    Descripcion = "Por cada libro comprado con tu dispositivo recibe un 20% electrónico",
                    FechaExpiracion = hoy + TimeSpan.FromDays(10),
                    Terminos = "Válido solo en países participantes",
                    Codigo = "*RCBU505X",
                    PuntosLibros = 50
                    }
                };
        }
    }
}
