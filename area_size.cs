/*
 * Mutable value-type rectangle holding an X, Y position plus width and height.
 */
namespace OBMEVAN
{
    public struct area_size
    {
        public int X;
        public int Y;
        public int width;
        public int height;
    }
}
