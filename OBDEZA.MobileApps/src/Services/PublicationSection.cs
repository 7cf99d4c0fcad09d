/*
 * Holds a section name and its first page number; PublicationInfo keeps lists of these for
 * optimized and replica sections.
 */
namespace OBDEZA.MobileApps.Services
{
    public class PublicationSection
    {
        public string Name { get; set; }
        public int StartPageNumber { get; set; }
    }
}
