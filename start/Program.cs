/*
 * Runs one request from the command line and prints the result as indented JSON.
 */
using System;
using System.Text.Json;
using GeneXus.Programs;

// Anything but six arguments prints the usage and exits.
if ( args.Length != 6 )
{
   Console.WriteLine("usage: start EmpresaRUC empresaInstalacionId CAETCFE CAESCAEEspecial Cantidad DiasParaVencimiento");
   return;
}
// A non-numeric argument throws FormatException.
new solicitarcaeinstalacion().execute(long.Parse(args[0]), args[1], short.Parse(args[2]), short.Parse(args[3]), long.Parse(args[4]), int.Parse(args[5]), out SdtSDT_CAES sdt);
Console.WriteLine(JsonSerializer.Serialize(sdt, new JsonSerializerOptions { WriteIndented = true }));
