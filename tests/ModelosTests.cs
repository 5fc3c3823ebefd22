using System;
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
            Assert.True(new Email((string)null) == new Email(""));
        }

        [Theory]
        [InlineData("Luis.Gomez@Ejemplo.ORG")]
        [InlineData("ñandú@Correo.es")]
        public void IdUsuario_DevuelveElEmailEnMinusculas(string p_email)
        {
            var id = IdUsuario.CreaParaEmail(p_email);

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
            Assert.Null((string)new Password((string)null));
        }

        [Fact]
        public void Secreto_ConservaElTextoTalCual()
        {
            Assert.NotEqual(new Secreto("Abc"), new Secreto("abc"));
            Assert.Equal("Abc", (string)(Secreto)"Abc");
            Assert.Null((string)new Secreto((string)null));
        }

        #endregion trabajos

        #region errores

        [Fact]
        public void CompareTo_OtroTipoLanzaArgumentException()
        {
            Assert.Throws<ArgumentException>(() => ((IComparable)new Email("a")).CompareTo("a"));
            Assert.Throws<ArgumentException>(() => ((IComparable)new IdUsuario("a")).CompareTo(null));
            Assert.Throws<ArgumentException>(() => ((IComparable)new Password("a")).CompareTo(new Secreto("a")));
            Assert.Throws<ArgumentException>(() => ((IComparable)new Secreto("a")).CompareTo(new Password("a")));
        }

        #endregion errores
    }
}
