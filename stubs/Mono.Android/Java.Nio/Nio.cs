// Stand-in for Java's java.nio API as Xamarin binds it: only a byte buffer over a managed array.
namespace Java.Nio
{
    public class ByteBuffer : Java.Lang.Object
    {
        private readonly byte[] _bytes;
        private ByteBuffer(byte[] bytes) { _bytes = bytes; }
        public static ByteBuffer Wrap(byte[] array) => new ByteBuffer(array);
        public static ByteBuffer Allocate(int capacity) => new ByteBuffer(new byte[capacity]);
        public int Capacity() => _bytes.Length;
        public byte[] ToArray() => (byte[])_bytes.Clone();
    }
}
