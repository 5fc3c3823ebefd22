/*
 * Checks the behaviour expected of the Email, IdUsuario, Password and Secreto values: conversions
 * to and from string, equality, hashing and ordering. Email must ignore case and treat null as
 * empty. Password and Secreto must keep text exactly, null included. IdUsuario is built from an
 * e-mail and must not depend on its case. The non-generic CompareTo must reject null and operands
 * of another type.
 */
using System;
using System.Globalization;
using Xunit;

namespace Dalrazo.Modelos.Tests
{
    public class ModelosTests
    {
        #region trabajos

        [Fact]
        public void Email_IgnoraMayusculasYNullEsVacio()
        {
            Email mayusculas = "Ana@Ejemplo.COM";
            Email minusculas = "ana@ejemplo.com";

            Assert.Equal(minusculas, mayusculas);
            Assert.Equal(minusculas.GetHashCode(), mayusculas.GetHashCode());
            Assert.Equal("ana@ejemplo.com", (string)mayusculas);
            Assert.True(new Email("Beto@x.es").CompareTo(mayusculas) > 0);
            // Null and empty text must build equal Email values.
            Assert.True(new Email((string)null) == new Email(""));

            var cultura = CultureInfo.CurrentCulture;
            try
            {
                // Turkish culture lowercases "I" to dotless "ı", so culture-sensitive lowercasing
                // would make these two addresses differ. The finally block restores the culture so
                // other tests are unaffected.
                CultureInfo.CurrentCulture = new CultureInfo("tr-TR");
                Assert.Equal(new Email("admin@ejemplo.com"), new Email("ADMIN@EJEMPLO.COM"));
            }
            finally
            {
                CultureInfo.CurrentCulture = cultura;
            }
        }

        [Theory]
        [InlineData("Luis.Gomez@Ejemplo.ORG")]
        [InlineData("ñandú@Correo.es")]
        public void IdUsuario_DevuelveElEmailEnMinusculas(string p_email)
        {
            var id = IdUsuario.CreaParaEmail(p_email);

            // The hash must contain only ASCII letters and digits.
            Assert.Matches("^[0-9A-Za-z]+$", id.Hash);
            Assert.Equal(p_email.ToLower(), (string)id.Email);
            Assert.Equal(id, IdUsuario.CreaParaEmail(p_email.ToUpper()));
            Assert.NotEqual(id, IdUsuario.CreaParaEmail("otro" + p_email));
        }

        [Fact]
        public void Password_ConservaElTextoTalCual()
        {
            Assert.NotEqual(new Password("Abc"), new Password("abc"));
            Assert.Equal("Abc", (string)(Password)"Abc");

            // Null is kept as null: casts and ToString return null, hashing works, and null sorts
            // before any text.
            var nulo = new Password((string)null);
            Assert.Null((string)nulo);
            Assert.Equal(nulo.GetHashCode(), new Password((string)null).GetHashCode());
            Assert.Null(nulo.ToString());
            Assert.True(nulo.CompareTo("a") < 0 && nulo.CompareTo(nulo) == 0);
        }

        [Fact]
        public void Secreto_ConservaElTextoTalCual()
        {
            Assert.NotEqual(new Secreto("Abc"), new Secreto("abc"));
            Assert.Equal("Abc", (string)(Secreto)"Abc");

            var nulo = new Secreto((string)null);
            Assert.Null((string)nulo);
            Assert.Equal(nulo.GetHashCode(), new Secreto((string)null).GetHashCode());
            Assert.Null(nulo.ToString());
            Assert.True(nulo.CompareTo("a") < 0 && nulo.CompareTo(nulo) == 0);
        }

        #endregion trabajos

        #region errores

        [Fact]
        public void CompareTo_OtroTipoLanzaArgumentException()
        {
            Assert.Throws<ArgumentException>(() => ((IComparable)new Email("a")).CompareTo("a"));
            // Null is rejected as a wrong operand rather than treated as the smallest value.
            Assert.Throws<ArgumentException>(() => ((IComparable)new IdUsuario("a")).CompareTo(null));
            // Password and Secreto with equal text still cannot be compared with each other.
            Assert.Throws<ArgumentException>(() => ((IComparable)new Password("a")).CompareTo(new Secreto("a")));
            Assert.Throws<ArgumentException>(() => ((IComparable)new Secreto("a")).CompareTo(new Password("a")));
        }

        #endregion errores
    }
}
