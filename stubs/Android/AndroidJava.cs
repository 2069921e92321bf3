// Stand-in for the Android device classes (UnityEngine.AndroidJavaClass and friends): the
// stand-in device has no Google account, so its account list is empty. See README.
using System;

namespace UnityEngine
{
    public class AndroidJavaObject
    {
        public T Call<T>(string methodName, params object[] args) { return (T)(object)new AndroidJavaObject(); }
        public T Get<T>(string fieldName) { return default(T); }
        public IntPtr GetRawObject() { return IntPtr.Zero; }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) { }
        public T GetStatic<T>(string fieldName) { return (T)(object)new AndroidJavaObject(); }
        public T CallStatic<T>(string methodName, params object[] args) { return (T)(object)new AndroidJavaObject(); }
    }

    public static class AndroidJNIHelper
    {
        public static T ConvertFromJNIArray<T>(IntPtr array) { return (T)(object)Array.CreateInstance(typeof(T).GetElementType(), 0); }
    }
}
