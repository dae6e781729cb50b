/*
 * Pairs a logic element with an integer grid column and row, which the positioning code can shift
 * with MoveToOffset and later reads to compute pixel positions. Equality and hashing cover the
 * element and both axes, so the same element in two different cells counts as two unequal values.
 */
using System;
using LSGLLogicInterfaces;  

namespace DownloadComponent.Reconstruction.Positioning
{
    public class ElementWithPositioningAxis
    {
        private readonly IElement _element;
        private int _xAxis;
        private int _yAxis;

        public IElement Element
        {
            get { return _element; }
        }

        public int XAxis
        {
            get { return _xAxis; }
        }

        public int YAxis
        {
            get { return _yAxis; }
        }

        /// <summary>
        /// Mutable axes feed the hash, so an instance whose axes change after it is stored in a
        /// hashed collection is no longer found there.
        /// </summary>
        public override int GetHashCode()
        {
            int hashCode = _element.GetHashCode();
            // Mixes each axis in with factor 29; the arithmetic is unchecked by default, so large
            // values wrap rather than throw.
            hashCode = 29 * hashCode + _xAxis;
            hashCode = 29 * hashCode + _yAxis;
            return hashCode;
        }

        public override bool Equals(object obj)
        {
            if (this == obj)
            {
                return true;
            }

            ElementWithPositioningAxis other = obj as ElementWithPositioningAxis;
            if (other == null)
            {
                return false;
            }

            // Object.Equals also treats two null elements as equal.
            if (!Object.Equals(_element, other._element))
            {
                return false;
            }
            if (_xAxis != other._xAxis)
            {
                return false;
            }
            if (_yAxis != other._yAxis)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Adds the offsets to the current axes; negative offsets move up or left.
        /// </summary>
        internal void MoveToOffset(int xOffset, int yOffset)
        {
            _xAxis += xOffset;
            _yAxis += yOffset;
        }

        public ElementWithPositioningAxis(IElement element, int xAxis, int yAxis)
        {
            _element = element;
            _xAxis = xAxis;
            _yAxis = yAxis;
        }
    }
}
