/*
 * Represents a user identifier as an immutable string, derived from an email by Base62-encoding
 * its UTF-8 bytes so the email can be read back from the identifier alone. Equality, hashing and
 * ordering work on the encoded text, which Hash exposes.
 */
using System;
using System.Text;
using Base62;

namespace Dalrazo.Modelos
{
    [Serializable]
    public struct IdUsuario : IEquatable<IdUsuario>, IComparable
                       , IComparable<IdUsuario>
    {
        private readonly string id;

        public IdUsuario(IdUsuario p_otro)
        {
            id = p_otro.id;
        }

        public IdUsuario(string p_id)
        {
            // Stores the text unchecked; the Email getter assumes it is Base62 text as produced by
            // CreaParaEmail.
            id = p_id;
        }

        public static IdUsuario CreaParaEmail(Email p_email)
        {
            // Since Email lower-cases its text, addresses differing only in case give the same
            // identifier: "AbC" and "abc" both encode the bytes of "abc".
            return new IdUsuario(Encoding.UTF8.GetBytes(p_email.ToString()).ToBase62(false));
        }

        public Email Email
        {
            get
            {
                // Reverses CreaParaEmail with the matching decode and flag, then rebuilds an
                // Email, which lower-cases the text again.
                var bytes = id.FromBase62(false);

                return new Email(Encoding.UTF8.GetString(bytes));
            }
        }

        public override bool Equals(object p_otro)
        {
            if (p_otro is IdUsuario)
            {
                var idUsuario = (IdUsuario)p_otro;
                return Equals(idUsuario);
            }
            else
            {
                return false;
            }
        }

        public override int GetHashCode()
        {
            return id.GetHashCode();
        }

        /// <summary>
        /// The raw encoded text; there is no implicit conversion to string, so this is how callers
        /// read the identifier as a string.
        /// </summary>
        public string Hash => id;

        public static bool operator ==(IdUsuario p_IdUsuario1, IdUsuario p_IdUsuario2)
        {
            return p_IdUsuario1.id == p_IdUsuario2.id;
        }

        public static bool operator !=(IdUsuario p_IdUsuario1, IdUsuario p_IdUsuario2)
        {
            return p_IdUsuario1.id != p_IdUsuario2.id;
        }

        #region IEquatable 

        public bool Equals(IdUsuario p_IdUsuario)
        {
            return id == p_IdUsuario.id;
        }

        #endregion IEquatable 

        #region IComparable 

        int IComparable.CompareTo(object p_otro)
        {
            if (p_otro is IdUsuario)
            {
                var idUsuario = (IdUsuario)p_otro;

                return CompareTo(idUsuario);
            }
            else
            {
                throw new ArgumentException("No son comparables.");
            }
        }

        #endregion IComparable 

        #region IComparable<IdUsuario>

        public int CompareTo(IdUsuario p_otro)
        {
            // Culture-sensitive comparison of the encoded text, not of the email it came from.
            return id.CompareTo(p_otro.id);
        }

        #endregion IComparable<IdUsuario>

        #region conversion

        public static implicit operator IdUsuario(string p_id)
        {
            return new IdUsuario(p_id);
        }

        #endregion conversion
    }
}
