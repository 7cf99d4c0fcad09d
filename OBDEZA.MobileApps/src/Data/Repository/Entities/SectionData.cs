/*
 * Defines a section of a publication by name and first page number. Two empty subclasses separate
 * replica sections from optimized ones, and each concrete subclass is mapped to its own table.
 */
using System.Diagnostics;
using SQLite;

namespace OBDEZA.MobileApps.Data.Repository.Entities
{
    [DebuggerDisplay("Id = {Id}, Name = {Name}, StartPageNumber = {StartPageNumber}, PublicationInfoDataId = {PublicationInfoDataId}")]
    public abstract class SectionData : IPublicationInfoRelation
    {
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }

        public string Name { get; set; }

        public int StartPageNumber { get; set; }

        public int PublicationInfoDataId { get; set; }
    }

    public class ReplicaSectionData : SectionData
    {
    }

    public class OptimizedSectionData : SectionData
    {
    }
}
