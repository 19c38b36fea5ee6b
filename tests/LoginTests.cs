/*
 * Runs the login end to end against a throwaway SQLite file. CrearBase builds the schema from
 * Security.sql, adds fixed rows plus each test's extra SQL, and points GX_CONNECTION_DEFAULT at
 * the file. Each test then checks the returned code and message, and where relevant the profile.
 */
using System;
using System.IO;
using System.Linq;
using GeneXus.Programs;
using Microsoft.Data.Sqlite;
using Xunit;

/// <summary>
/// xUnit makes a new instance for each test, so every test gets its own file name, and Dispose
/// deletes that file afterwards.
/// </summary>
public class LoginTests : IDisposable
{
   // Every password is "Clave2026" and every group type "A", stored encrypted with the key "Clave9".
   const string Datos = @"
      INSERT INTO Grupo VALUES ('ADM', 'Administradores', 'A');
      INSERT INTO Programa VALUES ('PRG02', 'Grupos', 'A'), ('PRG01', 'Usuarios', 'A'), ('PRG03', 'Consultas', 'B');
      INSERT INTO Parametro VALUES ('Z', 'Z994', 'S', 'N');
      INSERT INTO Usuario (UseCod, GrpCod, UseKey, UseClave, UseEst, UseFecDes, UseTGrp, GrpSisIni, AreaId, UseNom, UseApePat, UseApeMat) VALUES
         ('ANA', 'ADM', 'Clave9', 'fYCmKKS~w', 'A', '{hoy}', 'd', 'SEG', 7, 'Ana', 'Torres', 'Ruiz'),
         ('LUIS', 'ADM', 'Clave9', 'fYCmKKS~w', 'I', NULL, 'd', 'SEG', 7, 'Luis', 'Vega', 'Soto'),
         ('MARIA', 'ADM', 'Clave9', 'fYCmKKS~w', 'A', '{ayer}', 'd', 'SEG', 7, 'Maria', 'Rios', 'Paz'),
         ('PEDRO', 'ADM', 'Clave9', 'fYCmKKS~w', 'A', NULL, 'd', 'SEG', 7, 'Pedro', 'Leon', 'Diaz');";

   readonly string archivo = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db");

   void CrearBase( string masDatos )
   {
      // With pooling off, disposing the connection releases the file, which lets Dispose delete
      // it.
      string conexion = "Data Source=" + archivo + ";Pooling=False";
      using ( SqliteConnection db = new SqliteConnection(conexion) )
      {
         db.Open();
         SqliteCommand comando = db.CreateCommand();
         // Schema first, then the fixed rows, then the test's extra SQL, all in one batch. The
         // order matters because the extra statements update or add to rows that the earlier
         // statements create.
         comando.CommandText = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Security.sql"))
            + Datos.Replace("{hoy}", DateTime.Today.ToString("yyyy-MM-dd")).Replace("{ayer}", DateTime.Today.AddDays(-1).ToString("yyyy-MM-dd"))
            + masDatos;
         comando.ExecuteNonQuery();
      }
      // Set for the whole process. xUnit runs tests of the same class one at a time, so no two
      // tests change this variable at once.
      Environment.SetEnvironmentVariable("GX_CONNECTION_DEFAULT", conexion);
   }

   public void Dispose( )
   {
      File.Delete(archivo);
   }

   [Fact]
   public void LoginReturnsProfileAndProgramsOfGroupType( )
   {
      CrearBase("");
      new aws_obtener_usuario().execute("ANA", "Clave2026", "192.0.2.7", out short codigo, out string mensaje, out SdtSDT_Usuario usuario);
      Assert.Equal(0, codigo);
      Assert.Equal("", mensaje);
      Assert.Equal("Ana  Torres Ruiz", usuario.gxTpr_Fullname);
      Assert.Equal("Administradores", usuario.gxTpr_Grpdes);
      Assert.Equal(7, usuario.gxTpr_Areaid);
      // The password and key columns come back empty in the profile.
      Assert.Equal("", usuario.gxTpr_Useclave);
      Assert.Equal("", usuario.gxTpr_Usekey);
      // Only group type A programs are returned, in code order.
      Assert.Equal(new[] { "PRG01", "PRG02" }, usuario.gxTpr_Programas.Select(p => p.gxTpr_Prgcod));
   }

   /// <summary>
   /// Each case gives a user, a password, the expected code and the expected message. An unknown
   /// user and a wrong password give the same message.
   /// </summary>
   [Theory]
   [InlineData("NADIE", "Clave2026", 1, "El usuario no existe / Clave no es correcta")]
   [InlineData("ANA", "Clave2025", 1, "El usuario no existe / Clave no es correcta")]
   [InlineData("LUIS", "Clave2026", 1, "Usuario No Activo")]
   [InlineData("MARIA", "Clave2026", 1, "Ya espiró la fecha de activación")]
   [InlineData("PEDRO", "Clave2026", 0, "")]
   public void UserRules( string useCod, string usuCla, short codigoEsperado, string mensajeEsperado )
   {
      CrearBase("");
      new aws_obtener_usuario().execute(useCod, usuCla, "192.0.2.7", out short codigo, out string mensaje, out SdtSDT_Usuario usuario);
      Assert.Equal(codigoEsperado, codigo);
      Assert.Equal(mensajeEsperado, mensaje);
   }

   /// <summary>
   /// Each case gives the Sesion rows to insert and the caller's IP. An empty string inserts no
   /// Sesion row.
   /// </summary>
   [Theory]
   [InlineData("", "192.0.2.7", 1, "Usuario no registrado")]
   [InlineData("('ANA', 'S001', 0, 'N', NULL), ('ANA', 'S002', 1, 'N', NULL)", "192.0.2.7", 1, "Usuario Bloqueado")]
   [InlineData("('ANA', 'S001', 0, 'S', '192.0.2.7')", "192.0.2.9", 1, "No puede ingresar desde esa PC")]
   [InlineData("('ANA', 'S001', 0, 'S', '192.0.2.7')", "192.0.2.7", 0, "")]
   public void SessionControlWhenZ994IsS( string sesiones, string ipAct, short codigoEsperado, string mensajeEsperado )
   {
      // Sets ParVal to 'S' on every Parametro row. Datos inserts only one, Z994.
      CrearBase("UPDATE Parametro SET ParVal = 'S';" + (sesiones == "" ? "" : "INSERT INTO Sesion VALUES " + sesiones + ";"));
      new aws_obtener_usuario().execute("ANA", "Clave2026", ipAct, out short codigo, out string mensaje, out SdtSDT_Usuario usuario);
      Assert.Equal(codigoEsperado, codigo);
      Assert.Equal(mensajeEsperado, mensaje);
   }
}
