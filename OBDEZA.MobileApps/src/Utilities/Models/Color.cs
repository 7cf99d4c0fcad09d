using System;

namespace OBDEZA.MobileApps.Utilities.Models
{
    /// <summary>
    /// A platform-neutral RGB colour; the name is only a label for the designers' palette and
    /// takes no part in equality.
    /// </summary>
    public class Color : IEquatable<Color>
    {
        public Color(int r, int g, int b, string name = null)
            : this(r, g, b, 255, name)
        {
        }

        public Color(int r, int g, int b, int a, string name = null)
        {
            R = r;
            G = g;
            B = b;
            A = a;
            Name = name;
        }

        public int R { get; }
        public int G { get; }
        public int B { get; }
        public int A { get; }
        public string Name { get; }

        public bool Equals(Color other) => !(other is null) && R == other.R && G == other.G && B == other.B && A == other.A;

        public override bool Equals(object obj) => Equals(obj as Color);

        public override int GetHashCode() => (A << 24) | (R << 16) | (G << 8) | B;

        public static bool operator ==(Color left, Color right) => left is null ? right is null : left.Equals(right);

        public static bool operator !=(Color left, Color right) => !(left == right);

        public override string ToString() => $"#{A:X2}{R:X2}{G:X2}{B:X2}";
    }
}
