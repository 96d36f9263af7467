/*
 * Drives the subject through three value changes, first with a static event handler and then also
 * with an anonymous delegate, printing a blank line after each change.
 */
using System;

namespace Obserwator
{
    class Program
    {
        static void Main(string[] args)
        {
            // Inicjalizacja tematu obserwacji
            var podmiot = new ALVAVIK.WzorceOperacyjne.Podmiot(new Mnożenie());
            podmiot.ZmienionaWartość += Podmiot_ZmienionaWartość;
            // Constructor observers run first, then the handler prints 9 / 3 = 3.
            podmiot.ZmieńWartość(9);
            Console.WriteLine();

            // Powiązanie obserwatora za pomocą anonimowego delegata
            podmiot.ZmienionaWartość += delegate (object sender, ALVAVIK.WzorceOperacyjne.Podmiot.ZmienionaWartośćEventArgs e)
            {
                Console.WriteLine("{0} % {1} = {2}", e.NowaWartość, 3, e.NowaWartość % 3);
            };
            // Handlers run in subscription order: 10 / 3 = 3 with integer division, then 10 % 3 =
            // 1.
            podmiot.ZmieńWartość(10);
            Console.WriteLine();

            // Prints 2 / 3 = 0, then 2 % 3 = 2.
            podmiot.ZmieńWartość(2);
            Console.WriteLine();
        }

        private static void Podmiot_ZmienionaWartość(object sender, ALVAVIK.WzorceOperacyjne.Podmiot.ZmienionaWartośćEventArgs e)
        {
            Console.WriteLine("{0} / {1} = {2}", e.NowaWartość, 3, e.NowaWartość / 3);
        }
    }
}
