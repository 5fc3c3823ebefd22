/*
 * Wraps an email string as an immutable value type that the string constructor lower-cases, so
 * equality, hashing and ordering ignore letter case. Implicit conversions to and from string let
 * callers pass plain strings, and the string-to-Email direction goes through that normalizing
 * constructor.
 */
using System;

namespace Dalrazo.Modelos
{
    [Serializable]
    public struct Email : IEquatable<Email>, IComparable
                        , IComparable<Email>
    {
        private readonly string valor;

        public Email(Email p_otro)
        {
            valor = p_otro.valor;
        }

        public Email(string p_valor)
        {
            // Null becomes the empty string, and ToLowerInvariant ignores the current culture, so
            // "AbC" and "ABC" both store "abc".
            valor = (p_valor ?? "").ToLowerInvariant();
        }

        public override bool Equals(object p_otro)
        {
            if (p_otro is Email)
            {
                var email = (Email)p_otro;
                return Equals(email);
            }
            else
            {
                return false;
            }
        }

        public override int GetHashCode()
        {
            return valor.GetHashCode();
        }

        public override string ToString()
        {
            return valor.ToString();
        }

        public static bool operator ==(Email p_Email1, Email p_Email2)
        {
            return (p_Email1.valor == p_Email2.valor);
        }

        public static bool operator !=(Email p_Email1, Email p_Email2)
        {
            return (p_Email1.valor != p_Email2.valor);
        }

        #region IEquatable 

        public bool Equals(Email p_Email)
        {
            // Ordinal comparison of the stored lower-case text.
            return (valor == p_Email.valor);
        }

        #endregion IEquatable 

        #region IComparable 

        int IComparable.CompareTo(object p_otro)
        {
            if (p_otro is Email)
            {
                var email = (Email)p_otro;

                return CompareTo(email);
            }
            else
            {
                // Any non-Email argument, including null, throws instead of sorting.
                throw new ArgumentException("No son comparables.");
            }
        }

        #endregion IComparable 

        #region IComparable<Email>

        public int CompareTo(Email p_otro)
        {
            // Ordering uses string.CompareTo, which follows the current culture, whereas equality
            // compares ordinally.
            return valor.CompareTo(p_otro.valor);
        }

        #endregion IComparable<Email>

        #region conversion

        /// <summary>
        /// Normalizes exactly as the string constructor does.
        /// </summary>
        public static implicit operator Email(string p_valor)
        {
            return new Email(p_valor);
        }

        public static implicit operator string(Email p_email)
        {
            return p_email.valor;
        }

        #endregion conversion
    }
}
