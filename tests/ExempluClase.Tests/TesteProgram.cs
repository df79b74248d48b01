/*
 * Tests a console program by starting its built DLL through dotnet in a separate process, writing
 * names to its standard input and comparing the captured output. Two tests check the output for
 * three names and for three empty names. The third fills the static Copil list directly in the
 * test process until it reaches its limit.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace ExempluClase.Tests
{
    public class TesteProgram
    {
        // Fiecare rulare are procesul ei, caci lista de copii e statica.
        static string ruleaza(string intrare)
        {
            var info = new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, "ExempluClase.dll"));
            info.RedirectStandardInput = true;
            info.RedirectStandardOutput = true;
            using var p = Process.Start(info);
            p.StandardInput.Write(intrare);
            // Closing input marks the end of the data, and reading all output before WaitForExit
            // keeps a full pipe from blocking the child.
            p.StandardInput.Close();
            string iesire = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            Assert.Equal(0, p.ExitCode);
            return iesire;
        }

        static string linii(params string[] l)
        {
            // The last line also ends with the platform newline, so on Linux linii("a", "b") gives
            // "a\nb\n".
            return string.Join(Environment.NewLine, l) + Environment.NewLine;
        }

        [Fact]
        public void trei_copii_sunt_listati_se_joaca_si_isi_arata_numele()
        {
            Assert.Equal(linii(
                "Copilul?", "(fetita)", "Copilul?", "(baiat)", "Copilul?", "(baiat)",
                "Sunt 3 copii:", "Nr.1. ana", "Nr.2. Mihai", "Nr.3. dan",
                "ana leagana papusa.", "dan chinuie pisica.", "Mihai chinuie pisica.",
                "Numele copiilor sunt ANA cea nastrusnica, Mihai si DAN"),
                ruleaza(linii("ana", "Mihai", "dan")));
        }

        [Fact]
        public void nume_goale_nu_opresc_programul()
        {
            string iesire = ruleaza(linii("", "", ""));
            Assert.Contains(linii("Sunt 3 copii:"), iesire);
            Assert.EndsWith(linii("Numele copiilor sunt  CEA NASTRUSNICA,  si "), iesire);
        }

        [Fact]
        public void al_zecelea_copil_incape_iar_al_unsprezecelea_nu()
        {
            // The loop counts from the current nr_copii, so children already added in this process
            // count toward nr_max.
            while (Copil.nr_copii < Copil.nr_max)
                Copil.adaug_copil(new Copil("copil"));
            var e = Assert.Throws<Exception>(() => Copil.adaug_copil(new Copil("in plus")));
            Assert.Equal("Prea multi copii", e.Message);
            Assert.Equal(Copil.nr_max, Copil.nr_copii);
        }
    }
}
