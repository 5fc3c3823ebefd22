// Stand-in for the Base62 package, which is not served here: only the two extension methods that
// IdUsuario calls, each handing on to SimpleBase's Base62.
namespace Base62
{
    /// <summary>
    /// Base62 text of a byte array and back. The flag picks one of SimpleBase's two alphabets
    /// (false: the default one), so text must be decoded with the flag it was encoded with.
    /// </summary>
    public static class Base62Extensiones
    {
        #region codificacion

        public static string ToBase62(this byte[] p_bytes, bool p_minusculasPrimero)
        {
            return Codificador(p_minusculasPrimero).Encode(p_bytes);
        }

        public static byte[] FromBase62(this string p_texto, bool p_minusculasPrimero)
        {
            return Codificador(p_minusculasPrimero).Decode(p_texto);
        }

        private static SimpleBase.Base62 Codificador(bool p_minusculasPrimero)
        {
            return p_minusculasPrimero ? SimpleBase.Base62.LowerFirst : SimpleBase.Base62.Default;
        }

        #endregion codificacion
    }
}
