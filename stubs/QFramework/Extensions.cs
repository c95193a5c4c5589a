// Stand-in for QFramework's small extension methods.
using UnityEngine;

namespace QFramework
{
    public static class ObjectExtension
    {
        public static bool IsNotNull<T>(this T self) where T : class
        {
            return null != self;
        }
    }

    public static class StringExtention
    {
        public static bool IsNullOrEmpty(this string self)
        {
            return string.IsNullOrEmpty(self);
        }

        public static bool IsNotNullAndEmpty(this string self)
        {
            return !string.IsNullOrEmpty(self);
        }
    }

    public static class TransformExtension
    {
        public static Transform LocalPositionY(this Transform self, float y)
        {
            Vector3 position = self.localPosition;
            position.y = y;
            self.localPosition = position;
            return self;
        }
    }
}
