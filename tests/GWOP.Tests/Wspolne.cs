/*
 * Shared helpers for the tests. The assembly attribute turns off parallel runs, because tests
 * share the working directory and the files in it.
 */
using System;
using System.IO;
using System.Windows.Forms;
using GWOPCtx;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GWOP.Tests
{
    /// <summary>
    /// Kontekst aplikacji tak jak tworzy go Program.Main (słowniki z katalogu programu)
    /// </summary>
    internal static class Wspolne
    {
        public static CAppContext DajKontekst()
        {
            // Sets the working directory to the test output folder, so that files opened by
            // relative paths are found there.
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            CAppContext ctx = new CAppContext();
            ctx.InicjujWniosek();
            return ctx;
        }

        public static T Kontrolka<T>(Control okno, string nazwa) where T : Control
        {
            // Searches all nested controls; a missing name throws, because element 0 is read from
            // an empty array.
            return (T)okno.Controls.Find(nazwa, true)[0];
        }

        public static string PlikTymczasowy()
        {
            // A GUID name keeps temporary files from colliding.
            return Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xml");
        }
    }
}
