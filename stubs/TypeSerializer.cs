// Stand-in for NServiceKit's NServiceKit.Text.TypeSerializer (NServiceKit is not served here). It
// hands on to ServiceStack.Text's TypeSerializer, which reads the same JSV text.
namespace NServiceKit.Text
{
    /// <summary>
    /// Reads objects from JSV text.
    /// </summary>
    public static class TypeSerializer
    {
        public static T DeserializeFromString<T>(string value)
        {
            return ServiceStack.Text.TypeSerializer.DeserializeFromString<T>(value);
        }
    }
}
