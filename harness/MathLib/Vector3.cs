/*
 * An immutable triple of floats, set only by the constructor; the default value is (0, 0, 0).
 */
namespace QUADATO.Harness.MathLib
{
    public struct Vector3
    {
        public Vector3(float x, float y, float z) : this()
        {
            X = x;
            Y = y;
            Z = z;
        }

        public float X { get; private set; }

        public float Y { get; private set; }

        public float Z { get; private set; }
    }
}
