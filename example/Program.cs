// Does the web-service host's part: calls the login as the host does, and prints what it returns.
using System;
using System.Text.Json;
using GeneXus.Programs;

new aws_obtener_usuario().execute(args[0], args[1], args[2], out short codigoError, out string mensaje, out SdtSDT_Usuario usuario);
Console.WriteLine("codigoError: " + codigoError);
Console.WriteLine("mensaje: " + mensaje);
Console.WriteLine(JsonSerializer.Serialize(usuario, new JsonSerializerOptions { WriteIndented = true }));
