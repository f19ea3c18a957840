/*
 * Provides three-component vectors, sizes and boxes built from JInt values for the simulation.
 * Each JVector3 operator copies the left operand through the copy constructor, then applies the
 * operation per component, either with the matching component of another vector or with one scalar
 * JInt for all three. JRect stores a position and a size as six separate fields and can split them
 * back into a JVector3 and a JSize.
 */
using UnityEngine;

namespace SyncClient
{
    public partial class JVector3
    {
        /// <summary>
        /// Default-constructed vectors start each component from JInt.NEW(), whereas JSize and
        /// JRect fields stay null until a constructor or initializer sets them.
        /// </summary>
        public JInt X = JInt.NEW();
        public JInt Y = JInt.NEW();
        public JInt Z = JInt.NEW();

        public JVector3() { }

        /// <summary>
        /// The operators build their result here, so each returns a new JVector3 object and _a
        /// itself is not reassigned.
        /// </summary>
        public JVector3(JVector3 _vec3)
        {
            X = _vec3.X;
            Y = _vec3.Y;
            Z = _vec3.Z;
        }
        public JVector3(JInt _x, JInt _y, JInt _z) { X = _x; Y = _y; Z = _z; }

        public JVector3(JInt _all) { X = _all; Y = _all; Z = _all; }

        /// <summary>
        /// Component-wise sum: (1,2,3) + (4,5,6) gives (5,7,9).
        /// </summary>
        public static JVector3 operator + (JVector3 _a, JVector3 _b)
        {
            JVector3    _temp   = new JVector3(_a);
            _temp.X += _b.X;
            _temp.Y += _b.Y;
            _temp.Z += _b.Z;
            return _temp;
        }

        /// <summary>
        /// Adds the same scalar to every component, so (1,2,3) + 2 gives (3,4,5).
        /// </summary>
        public static JVector3 operator + (JVector3 _a, JInt _b)
        {
            JVector3 _temp = new JVector3(_a);
            _temp.X += _b;
            _temp.Y += _b;
            _temp.Z += _b;
            return _temp;
        }

        public static JVector3 operator - (JVector3 _a, JVector3 _b)
        {
            JVector3 _temp = new JVector3(_a);
            _temp.X -= _b.X;
            _temp.Y -= _b.Y;
            _temp.Z -= _b.Z;
            return _temp;
        }
        public static JVector3 operator - (JVector3 _a, JInt _b)
        {
            JVector3 _temp = new JVector3(_a);
            _temp.X -= _b;
            _temp.Y -= _b;
            _temp.Z -= _b;
            return _temp;
        }

        /// <summary>
        /// Component-wise product, not a dot or cross product: (1,2,3) * (4,5,6) gives (4,10,18).
        /// </summary>
        public static JVector3 operator * (JVector3 _a, JVector3 _b)
        {
            JVector3 _temp = new JVector3(_a);
            _temp.X *= _b.X;
            _temp.Y *= _b.Y;
            _temp.Z *= _b.Z;
            return _temp;
        }
        public static JVector3 operator * (JVector3 _a, JInt _b)
        {
            JVector3 _temp = new JVector3(_a);
            _temp.X *= _b;
            _temp.Y *= _b;
            _temp.Z *= _b;
            return _temp;
        }

        /// <summary>
        /// Divides each component by the matching component of _b; what happens on a zero divisor
        /// depends on JInt's division operator.
        /// </summary>
        public static JVector3 operator / (JVector3 _a, JVector3 _b)
        {
            JVector3 _temp = new JVector3(_a);
            _temp.X /= _b.X;
            _temp.Y /= _b.Y;
            _temp.Z /= _b.Z;
            return _temp;
        }
        public static JVector3 operator / (JVector3 _a, JInt _b)
        {
            JVector3 _temp = new JVector3(_a);
            _temp.X /= _b;
            _temp.Y /= _b;
            _temp.Z /= _b;
            return _temp;
        }
    }

    /// <summary>
    /// Width, height and depth as separate JInt fields; the single-value constructor gives all
    /// three the same extent.
    /// </summary>
    public class JSize
    {
        public JInt m_Width;
        public JInt m_Height;
        public JInt m_Depth;

        public JSize() { }

        public JSize(JInt _width, JInt _height, JInt _depth)
        {
            m_Width     = _width;
            m_Height    = _height;
            m_Depth     = _depth;
        }

        public JSize(JInt _all)
        {
            m_Width     = _all;
            m_Height    = _all;
            m_Depth     = _all;
        }
    }


    public class JRect
    {
        public JInt X;
        public JInt Y;
        public JInt Z;
        public JInt m_Width;
        public JInt m_Height;
        public JInt m_Depth;

        public JRect() { }

        /// <summary>
        /// Takes the position from the vector and the extents from the size; GetVector3 and GetSize
        /// split them back apart.
        /// </summary>
        public JRect(JVector3 _vector3, JSize _size)
        {
            X = _vector3.X;
            Y = _vector3.Y;
            Z = _vector3.Z;
            m_Width     = _size.m_Width;
            m_Height    = _size.m_Height;
            m_Depth     = _size.m_Depth;
        }

        public JVector3 GetVector3()
        {
            return new JVector3() { X = this.X, Y = this.Y, Z = this.Z };
        }

        public JSize GetSize()
        {
            return new JSize() {  m_Width = this.m_Width, m_Height = this.m_Height, m_Depth = this.m_Depth };
        }
    }
}
