namespace OBDEZA.MobileApps.Utilities.Models
{
    public class Font
    {
        public Font(string name, float size)
        {
            Name = name;
            Size = size;
        }

        public string Name { get; }
        public float Size { get; }
    }
}
