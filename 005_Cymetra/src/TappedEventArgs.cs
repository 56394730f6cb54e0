/*
 * Event data for a tap, holding a point and an index. A constructor given only one of them sets
 * the other to Point.Empty or to an index of -1.
 */
using System;
namespace Cymetra
{
    public class TappedEventArgs : EventArgs
    {
        public UI.Point Point { get; internal set; }

        public int Index { get; internal set; }

        public TappedEventArgs(UI.Point point, int index)
        {
            Point = point;
            Index = index;
        }

        public TappedEventArgs(int index)
            : this(UI.Point.Empty, index)
        {
        }

        public TappedEventArgs(UI.Point point)
            : this(point, -1)
        {
        }
    }
}
