/*
 * Compares two _Size objects by area, X times Y, so smaller areas sort first; the area difference
 * is cast to int.
 */
using Velsatro.StorageCommander.ConfigurationManager.ESTServices;
using System.Collections;
using System.Windows;

namespace Velsatro.StorageCommander.StorageCommanderV5
{
    public class SizesSort : IComparer
    {
        int IComparer.Compare(object x, object y)
        {
            // A 10 by 10 size against a 5 by 15 gives 100 minus 75, a positive result, so the
            // first sorts after.
            return (int)((((_Size)x).X * ((_Size)x).Y) - (((_Size)y).X * ((_Size)y).Y));
        }
    }
}
