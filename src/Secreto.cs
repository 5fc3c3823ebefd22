/*
 * Wraps a secret string as an immutable value type with the same structure as Password: value
 * equality, null-tolerant hashing, ordering and implicit conversion both ways. The text is stored
 * as given, so case and null are preserved and compared exactly.
 */
using System;

namespace Dalrazo.Modelos
{
    [Serializable]
    public struct Secreto : IEquatable<Secreto>, IComparable
                          , IComparable<Secreto>
    {
        private readonly string valor;

        public Secreto(Secreto p_otro)
        {
            valor = p_otro.valor;
        }

        public Secreto(string p_valor)
        {
            // Stores the argument unchanged; a default Secreto also holds null and equals new
            // Secreto(null).
            valor = p_valor;
        }

        public override bool Equals(object p_otro)
        {
            if (p_otro is Secreto)
            {
                var secreto = (Secreto)p_otro;
                return Equals(secreto);
            }
            else
            {
                return false;
            }
        }

        public override int GetHashCode()
        {
            // Null maps to hash 0, matching equality in which two null values are equal.
            return valor?.GetHashCode() ?? 0;
        }

        public override string ToString()
        {
            // Hands back the raw secret, possibly null.
            return valor;
        }

        public static bool operator ==(Secreto p_secreto1, Secreto p_secreto2)
        {
            return (p_secreto1.valor == p_secreto2.valor);
        }

        public static bool operator !=(Secreto p_secreto1, Secreto p_secreto2)
        {
            return (p_secreto1.valor != p_secreto2.valor);
        }

        #region IEquatable 

        public bool Equals(Secreto p_secreto)
        {
            return (valor == p_secreto.valor);
        }

        #endregion IEquatable 

        #region IComparable 

        /// <summary>
        /// Only boxed Secreto values are accepted; any other object, including null, throws
        /// ArgumentException rather than sorting.
        /// </summary>
        int IComparable.CompareTo(object p_otro)
        {
            if (p_otro is Secreto)
            {
                var secreto = (Secreto)p_otro;

                return CompareTo(secreto);
            }
            else
            {
                throw new ArgumentException("No son comparables.");
            }
        }

        #endregion IComparable 

        #region IComparable<Secreto>

        public int CompareTo(Secreto p_otro)
        {
            // string.Compare puts null before any text and uses the current culture for the rest.
            return string.Compare(valor, p_otro.valor);
        }

        #endregion IComparable<Secreto>

        #region conversion

        public static implicit operator Secreto(string p_valor)
        {
            return new Secreto(p_valor);
        }

        public static implicit operator string(Secreto p_secreto)
        {
            return p_secreto.valor;
        }

        #endregion conversion
    }
}
