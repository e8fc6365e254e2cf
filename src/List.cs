/*
 * Looks up a key by position: each method scans sourceList for the key and uses the entry at the
 * same index in destinationList. The last sourceList entry is never compared, so its paired
 * destination acts as the fallback when no earlier key matches. The bool result reports whether an
 * earlier match was found.
 */
using System;
using System.Collections.Generic;

namespace MidaVia
{
    public static class List
    {
        public delegate bool Subfunction(object args);

        public delegate void Subroutine();

        public static string ClassName
        {
            get { return "List"; }
        }

        public static string FullClassName
        {
            get { return "MidaVia.List"; }
        }

        /// <summary>
        /// destination is set whether or not the key matched, so callers read the fallback value
        /// when this returns false.
        /// </summary>
        public static bool Swap<TSrc, TDst>(
            TSrc source,
            TSrc[] sourceList,
            TDst[] destinationList,
            out TDst destination)
            where TSrc : IEquatable<TSrc>
        {
            // Count is the last index, so the loop compares indices 0 to Count-1 only; with three
            // keys and no match, i ends at 2 and the third destination is returned with false.
            int Count = sourceList.GetLength(0) - 1;

            int i;
            for (i = 0; i < Count; i += 1)
            {
                if (sourceList[i].Equals(source)) break;
            }

            destination = destinationList[i];

            if (i < Count) return true;

            return false;
        }

        public static bool Call<TSrc>(
            TSrc source,
            TSrc[] sourceList,
            Subroutine[] destinationList)
            where TSrc : IEquatable<TSrc>
        {
            int Count = sourceList.GetLength(0) - 1;

            int i;
            for (i = 0; i < Count; i += 1)
            {
                if (sourceList[i].Equals(source)) break;
            }

            Subroutine subroutine = destinationList[i];

            // i exceeds Count only when sourceList is empty (Count is -1), so in every other case
            // a delegate runs, either the matched one or the fallback.
            if (i <= Count) subroutine();

            if (i < Count) return true;

            return false;
        }

        public static bool Call<TSrc>(
            TSrc source,
            TSrc[] sourceList,
            Subfunction[] destinationList,
            object args)
            where TSrc : IEquatable<TSrc>
        {
            int Count = sourceList.GetLength(0) - 1;

            int i;
            for (i = 0; i < Count; i += 1)
            {
                if (sourceList[i].Equals(source)) break;
            }

            Subfunction subfunction = destinationList[i];

            // As in the Subroutine overload, args reaches either the matched or the fallback
            // Subfunction, and its bool result is discarded.
            if (i <= Count) subfunction(args);

            if (i < Count) return true;

            return false;
        }

        public static bool Call<TSrc>(
            TSrc source,
            TSrc[] sourceList,
            EventHandler[] destinationList,
            object sender,
            EventArgs e)
            where TSrc : IEquatable<TSrc>
        {
            int Count = sourceList.GetLength(0) - 1;

            int i;
            for (i = 0; i < Count; i += 1)
            {
                if (sourceList[i].Equals(source)) break;
            }

            EventHandler eventHandler = destinationList[i];

            // sender and e are passed unchanged to the selected handler.
            if (i <= Count) eventHandler(sender, e);

            if (i < Count) return true;

            return false;
        }
    }
}
