/*
 * Prints each received number doubled, whether it is passed directly or through a value-changed
 * event.
 */
using ALVAVIK.WzorceOperacyjne;
using System;
namespace Obserwator;
class Mnożenie : IObserwator
{
    public void Aktualizuj(int dzielna)
    {
        Aktualizuj(this, new WartośćZmienionaEventArgs() { Wartość = dzielna });
    }

    public void Aktualizuj(object sender, WartośćZmienionaEventArgs e)
    {
        int a = e.Wartość;
        // Example: 7 prints "7 * 2 = 14".
        Console.WriteLine($"{a} * 2 = {a*2}");
    }
}
