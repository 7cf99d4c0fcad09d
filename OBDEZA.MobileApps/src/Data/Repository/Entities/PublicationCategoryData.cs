/*
 * Defines an SQLite row for one category of publications, with its name, code, ordering and
 * whether more items exist.
 */
using System.Collections.Generic;
using SQLite;

namespace OBDEZA.MobileApps.Data.Repository.Entities
{
    public class PublicationCategoryData
    {
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }

        public string Name { get; set; }

        public int Code { get; set; }

        /// <summary>
        /// Not stored in this table; PublicationInfoData_PublicationCategoryData rows pair category
        /// ids with publication ids.
        /// </summary>
        [Ignore]
        public List<PublicationInfoData> Publications { get; set; }

        public string DataLayer { get; set; }

        public bool HasMoreItems { get; set; }

        public CategoryType CategoryType { get; set; }

        public int Sequence { get; set; }
    }
}
