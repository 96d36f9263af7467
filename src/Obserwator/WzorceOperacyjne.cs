using System.Collections.Generic;

namespace ALVAVIK.WzorceOperacyjne
{
    #region Defines IObserwator
    /// <summary>
    /// Obserwator strategii zmiany danych w źródle
    /// </summary>
    internal interface IObserwator
    {
        void Aktualizuj(int dzielna);
    }
    #endregion
    // Określa strategię reakcji obserwatora na zmianę wartości w źródle
    internal class Dzielenie : IObserwator
    {
        private int dzielnik;
        private int wartość = 0;

        /// <summary>
        /// A zero divisor makes every call to Aktualizuj throw DivideByZeroException.
        /// </summary>
        public Dzielenie(int dzielnik)
        {
            this.dzielnik = dzielnik;
        }

        // Reakcja na zmianę wartości w źródle
        public void Aktualizuj(int dzielna)
        {
            // Division truncates toward zero, so -7 / 2 = -3.
            wartość = dzielna / dzielnik;

            System.Console.WriteLine("{0} / {1} = {2}", dzielna, dzielnik, wartość);
        }
    }

    // Określa strategię reakcji obserwatora na zmianę wartości w źródle
    internal class Modulo : IObserwator
    {
        private int dzielnik;
        private int wartość = 0;

        public Modulo(int dzielnik)
        {
            this.dzielnik = dzielnik;
        }

        // Reakcja na zmianę wartości w źródle
        public void Aktualizuj(int dzielna)
        {
            // The remainder takes the sign of the dividend, so -7 % 3 = -1.
            wartość = dzielna % dzielnik;

            System.Console.WriteLine("{0} % {1} = {2}", dzielna, dzielnik, wartość);
        }
    }

    #region Defines Podmiot
    /// <summary>
    /// Źródło zmiany danych
    /// </summary>
    internal class Podmiot
    {
        private int wartość;
        private void powiadom()
        {
            // Observers run in list order. Attaching or detaching an observer from inside
            // Aktualizuj changes the list mid-loop, and List throws InvalidOperationException.
            foreach (IObserwator o in obserwatorzy)                      // Do każdego obserwatora
                o.Aktualizuj(wartość);                                   // wysyłany jest komunikat z informacją o zmianie wartości w temacie/źródle
        }
        private List<IObserwator> obserwatorzy = new List<IObserwator>();

        public Podmiot(params IObserwator[] obserwatorzy)                // Konstruktor z zestawem obserwatorów tematu/źródła
        {
            wartość = 0;
            this.obserwatorzy.AddRange(obserwatorzy);
        }

        /// <summary>
        /// Duplicates are not checked, so an observer added twice is updated twice per change.
        /// </summary>
        public void PodłączObserwatora(IObserwator obserwator)           // Podłączenie strategii modyfikacji danych
        {
            obserwatorzy.Add(obserwator);
        }

        public void OdłączObserwatora(IObserwator obserwator)            // Odłączenie strategii modyfikacji danych
        {
            // Only the first matching entry is removed, and an observer that is not in the list is
            // ignored.
            obserwatorzy.Remove(obserwator);
        }

        public void ZmieńWartość(int nowaWartość)                        // Zmiana wartości w temacie/źródle
        {
            wartość = nowaWartość;
            powiadom();
            // The interface observers are always notified before the event subscribers.
            onZmienionaWartość(nowaWartość);
        }

        public class ZmienionaWartośćEventArgs : System.EventArgs
        {
            public int NowaWartość;
        }
        public event System.EventHandler<ZmienionaWartośćEventArgs> ZmienionaWartość;
        private void onZmienionaWartość(int nowaWartość)
        {
            // With no subscribers the event is null and nothing is raised.
            ZmienionaWartość?.Invoke(this, new ZmienionaWartośćEventArgs() { NowaWartość = nowaWartość });
        }
    }
    #endregion
}
