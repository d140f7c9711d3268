/// <summary>
/// Wraps a DoubleValuePair in an Android Location through Unity's Java bridge, with FirstValue as
/// latitude and SecondValue as longitude.
/// </summary>
public static class LocationExtensions
{
    public static UnityEngine.AndroidJavaObject ToAndroidLocation(this DoubleValuePair pair)
    {
        UnityEngine.AndroidJavaObject location = new UnityEngine.AndroidJavaObject("android.location.Location", new object[] { string.Empty });

        location.Call("setLatitude", new object[] { pair.FirstValue });
        location.Call("setLongitude", new object[] { pair.SecondValue });

        // The caller owns this IDisposable Java reference and should dispose it when done.
        return location;
    }
}
