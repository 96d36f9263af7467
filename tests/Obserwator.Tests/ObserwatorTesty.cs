/*
 * Tests check what an observer setup writes to the console. One test runs the entry point of the
 * assembly that defines Mnożenie and compares its whole output. The other builds a Podmiot,
 * attaches and detaches observers, and checks the order of their output. Both tests capture output
 * through Przechwyć.
 */
using System;
using System.IO;
using ALVAVIK.WzorceOperacyjne;
using Xunit;

namespace Obserwator.Tests
{
    // Jedna klasa: testy przechwytują wspólne dla procesu wyjście konsoli
    public class ObserwatorTesty
    {
        /// <summary>
        /// Swaps Console.Out for a StringWriter while the action runs and restores it in finally,
        /// so a throwing action does not leave later output redirected.
        /// </summary>
        private static string Przechwyć(Action akcja)
        {
            var wyjście = new StringWriter();
            var poprzednie = Console.Out;
            Console.SetOut(wyjście);
            try
            {
                akcja();
            }
            finally
            {
                Console.SetOut(poprzednie);
            }
            return wyjście.ToString();
        }

        [Fact]
        public void ProgramWypisujeWynikiKolejnychZmianWartości()
        {
            // Invoked with a null target and an empty argument array.
            var wejście = typeof(Mnożenie).Assembly.EntryPoint;

            var wynik = Przechwyć(() => wejście.Invoke(null, new object[] { new string[0] }));

            Assert.Equal(
                "9 * 2 = 18\n9 / 3 = 3\n\n" +
                "10 * 2 = 20\n10 / 3 = 3\n10 % 3 = 1\n\n" +
                "2 * 2 = 4\n2 / 3 = 0\n2 % 3 = 2\n\n", wynik);
        }

        [Fact]
        public void StrategiePowiadamianeWKolejnościPodłączeniaPrzedZdarzeniem()
        {
            // Kept in a variable so this same instance can be detached below. Afterwards the
            // change to 7 prints no division line.
            var dzielenie = new Dzielenie(4);
            var podmiot = new Podmiot(dzielenie, new Modulo(5));
            podmiot.PodłączObserwatora(new Mnożenie());
            podmiot.ZmienionaWartość += (sender, e) => Console.WriteLine("zdarzenie {0}", e.NowaWartość);

            var wynik = Przechwyć(() =>
            {
                podmiot.ZmieńWartość(11);
                podmiot.OdłączObserwatora(dzielenie);
                podmiot.ZmieńWartość(7);
            });

            // The expected order is the constructor's strategies, then the attached Mnożenie, then
            // the event handler.
            Assert.Equal(
                "11 / 4 = 2\n11 % 5 = 1\n11 * 2 = 22\nzdarzenie 11\n" +
                "7 % 5 = 2\n7 * 2 = 14\nzdarzenie 7\n", wynik);
        }
    }
}
