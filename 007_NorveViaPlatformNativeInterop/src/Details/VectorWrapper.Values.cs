// The vector wrappers of plain values, moved here from VectorWrapper.cs, whose other wrappers need
// element types that are not built yet.
using System;

namespace NorveVia.Platform.NativeInterop.Details
{
    /// <summary>
    /// Managed list view over a native vector of 64-bit unsigned integers.
    /// </summary>
    internal class UInt64VectorWrapper : VectorWrapperBase<ulong>
    {
        #region Constructor

        public UInt64VectorWrapper(IStructHolder holder)
            : base(holder)
        {
        }
        #endregion

        #region VectorWrapperBase<T> Members
        /// <summary>
        /// Appending is insertion at Count, so it shares the same native insertion path.
        /// </summary>
        public override void Add(ulong item)
        {
            this.InsertImpl(this.Count, item);
        }

        /// <summary>
        /// A linear scan of native elements, reading each through the indexer. Returns -1 when
        /// nothing matches, including on an empty vector.
        /// </summary>
        public override int IndexOf(ulong item)
        {
            int count = Count;
            for (int index = 0; index < count; ++index)
            {
                // Equals on boxed values compares by value, so identical numbers match.
                if (object.Equals(this[index], item))
                    return index;
            }

            return -1;
        }

        /// <summary>
        /// Index may equal Count, which appends. Negative values, or values past Count, throw
        /// before any native call.
        /// </summary>
        public override void Insert(int index, ulong item)
        {
            if (index < 0 || index > this.Count)
            {
                throw new System.ArgumentOutOfRangeException();
            }

            this.InsertImpl(index, item);
        }
        #endregion
    }

    /// <summary>
    /// Managed list view over a native string vector.
    /// </summary>
    internal class StringVectorWrapper : VectorWrapperBase<string>
    {
        #region Constructor

        public StringVectorWrapper(IStructHolder holder)
            : base(holder)
        {
        }
        #endregion

        #region VectorWrapperBase<T> Members
        public override void Add(string item)
        {
            this.InsertImpl(this.Count, item);
        }

        /// <summary>
        /// The comparison is ordinal and case-sensitive. A null item matches only a null element.
        /// </summary>
        public override int IndexOf(string item)
        {
            int count = Count;
            for (int index = 0; index < count; ++index)
            {
                if (object.Equals(this[index], item))
                    return index;
            }

            return -1;
        }

        /// <summary>
        /// Accepts 0 through Count inclusive, and throws otherwise.
        /// </summary>
        public override void Insert(int index, string item)
        {
            if (index < 0 || index > this.Count)
            {
                throw new System.ArgumentOutOfRangeException();
            }

            this.InsertImpl(index, item);
        }
        #endregion
    }

    /// <summary>
    /// A second string vector wrapper with the same list behaviour. Native strings are handled by
    /// the base class's InsertImpl and indexer.
    /// </summary>
    internal class StringVectorWrapperAlt : VectorWrapperBase<string>
    {
        #region Constructor

        public StringVectorWrapperAlt(IStructHolder holder)
            : base(holder)
        {
        }
        #endregion

        #region VectorWrapperBase<T> Members
        public override void Add(string item)
        {
            this.InsertImpl(this.Count, item);
        }

        /// <summary>
        /// The comparison is ordinal and case-sensitive, and the first match wins.
        /// </summary>
        public override int IndexOf(string item)
        {
            int count = Count;
            for (int index = 0; index < count; ++index)
            {
                if (object.Equals(this[index], item))
                    return index;
            }

            return -1;
        }

        /// <summary>
        /// Accepts 0 through Count inclusive, and throws otherwise.
        /// </summary>
        public override void Insert(int index, string item)
        {
            if (index < 0 || index > this.Count)
            {
                throw new System.ArgumentOutOfRangeException();
            }

            this.InsertImpl(index, item);
        }
        #endregion
    }

    /// <summary>
    /// Managed list view over a native vector of signed 64-bit integers.
    /// </summary>
    internal class Int64VectorWrapper : VectorWrapperBase<long>
    {
        #region Constructor

        public Int64VectorWrapper(IStructHolder holder)
            : base(holder)
        {
        }
        #endregion

        #region VectorWrapperBase<T> Members
        public override void Add(long item)
        {
            this.InsertImpl(this.Count, item);
        }

        /// <summary>
        /// Values are compared after boxing, so the comparison is numeric equality. For example, 5L
        /// matches an element holding 5.
        /// </summary>
        public override int IndexOf(long item)
        {
            int count = Count;
            for (int index = 0; index < count; ++index)
            {
                if (object.Equals(this[index], item))
                    return index;
            }

            return -1;
        }

        /// <summary>
        /// Accepts 0 through Count inclusive, and throws otherwise.
        /// </summary>
        public override void Insert(int index, long item)
        {
            if (index < 0 || index > this.Count)
            {
                throw new System.ArgumentOutOfRangeException();
            }

            this.InsertImpl(index, item);
        }
        #endregion
    }

    /// <summary>
    /// Managed list view over a native vector of dates.
    /// </summary>
    internal class DateTimeVectorWrapper : VectorWrapperBase<DateTime>
    {
        #region Constructor

        public DateTimeVectorWrapper(IStructHolder holder)
            : base(holder)
        {
        }
        #endregion

        #region VectorWrapperBase<T> Members
        public override void Add(DateTime item)
        {
            this.InsertImpl(this.Count, item);
        }

        /// <summary>
        /// DateTime equality compares ticks only and ignores Kind. A local time and a UTC time with
        /// the same ticks therefore match.
        /// </summary>
        public override int IndexOf(DateTime item)
        {
            int count = Count;
            for (int index = 0; index < count; ++index)
            {
                if (object.Equals(this[index], item))
                    return index;
            }

            return -1;
        }

        /// <summary>
        /// Accepts 0 through Count inclusive, and throws otherwise.
        /// </summary>
        public override void Insert(int index, DateTime item)
        {
            if (index < 0 || index > this.Count)
            {
                throw new System.ArgumentOutOfRangeException();
            }

            this.InsertImpl(index, item);
        }
        #endregion
    }
}
