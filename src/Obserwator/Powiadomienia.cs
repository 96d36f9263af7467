/*
 * Defines the delegate and argument type that carry a changed integer value to handlers.
 */
namespace ALVAVIK.WzorceOperacyjne;
using System;

internal delegate void WartośćZmienionaEventHandler(object sender, WartośćZmienionaEventArgs e);
class WartośćZmienionaEventArgs : EventArgs
{
    public int Wartość;
}
