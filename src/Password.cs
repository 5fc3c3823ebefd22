/*
 * Wraps a password string as an immutable value type with equality, hashing, ordering and two-way
 * implicit string conversion. Unlike Email it keeps the text exactly as given, with no case
 * folding, and it accepts null, which the hashing and comparison members handle.
 */
using System;

namespace Dalrazo.Modelos
{
    [Serializable]
    public struct Password : IEquatable<Password>, IComparable
                           , IComparable<Password>
    {
        private readonly string valor;

        public Password(Password p_otro)
        {
            valor = p_otro.valor;
        }

        public Password(string p_valor)
        {
            // No normalization: null stays null, so default(Password) and new Password(null) are
            // equal.
            valor = p_valor;
        }

        public override bool Equals(object p_otro)
        {
            if (p_otro is Password)
            {
                var password = (Password)p_otro;
                return Equals(password);
            }
            else
            {
                return false;
            }
        }

        public override int GetHashCode()
        {
            // A null value hashes to 0, keeping default instances usable as dictionary keys.
            return valor?.GetHashCode() ?? 0;
        }

        public override string ToString()
        {
            // Returns the raw value, which may be null.
            return valor;
        }

        public static bool operator ==(Password p_password1, Password p_password2)
        {
            return (p_password1.valor == p_password2.valor);
        }

        public static bool operator !=(Password p_password1, Password p_password2)
        {
            return (p_password1.valor != p_password2.valor);
        }

        #region IEquatable 

        public bool Equals(Password p_password)
        {
            // Ordinal, case-sensitive comparison; two null values are equal.
            return (valor == p_password.valor);
        }

        #endregion IEquatable 

        #region IComparable 

        int IComparable.CompareTo(object p_otro)
        {
            if (p_otro is Password)
            {
                var password = (Password)p_otro;

                return CompareTo(password);
            }
            else
            {
                throw new ArgumentException("No son comparables.");
            }
        }

        #endregion IComparable 

        #region IComparable<Password>

        public int CompareTo(Password p_otro)
        {
            // The static string.Compare accepts null and orders it before any non-null string;
            // non-null text is compared using the current culture.
            return string.Compare(valor, p_otro.valor);
        }

        #endregion IComparable<Password>

        #region conversion

        public static implicit operator Password(string p_valor)
        {
            return new Password(p_valor);
        }

        public static implicit operator string(Password p_password)
        {
            return p_password.valor;
        }

        #endregion conversion
    }
}
