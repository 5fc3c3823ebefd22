using System;

namespace Dalrazo.Modelos.Ejemplo
{
    /// <summary>
    /// Prints, for each address given, the Email, its IdUsuario's Hash and the e-mail read back.
    /// </summary>
    public static class Program
    {
        public static void Main(string[] p_args)
        {
            foreach (var texto in p_args)
            {
                Email email = texto;
                var id = IdUsuario.CreaParaEmail(email);

                Console.WriteLine($"{email}\t{id.Hash}\t{id.Email}");
            }
        }
    }
}
