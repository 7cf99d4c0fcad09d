/*
 * Stores and reads publication categories, publications, their pages and child rows (sections,
 * ads, assets, images) in a local SQLite database, and removes them when they expire or their
 * category disappears. Reads go through IDatabase.Execute with an async connection, while writes
 * run synchronous SQLiteConnection code inside IDatabase.RunInTransaction. Categories link to
 * publications through PublicationInfoData_PublicationCategoryData rows whose SequenceNumber sets
 * the display order, read in descending order. The update methods call RemoveExpiredPublications
 * after their own work. Most write failures are logged and rethrown as DatabaseException carrying
 * the public method's name.
 */
using OBDEZA.MobileApps.Data.Helpers;
using OBDEZA.MobileApps.Data.Repository.Entities;
using OBDEZA.MobileApps.Data.Repository.Exceptions;
using OBDEZA.MobileApps.Utilities.Diagnostics;
using Newtonsoft.Json;
using SQLite;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace OBDEZA.MobileApps.Data.Repository
{
    public class PublicationDownloadInfoRepository : IPublicationDownloadInfoRepository
    {
        /// <summary>
        /// Every query and transaction in this class goes through this single database handle
        /// supplied by the constructor.
        /// </summary>
        private readonly IDatabase _database;

        public async Task<List<PublicationCategoryData>> GetAllPublicationCategories()
        {
            return await _database.Execute(async (connection) =>
			{
				return await connection.Table<PublicationCategoryData>().ToListAsync();
			});
		}

		/// <summary>
		/// Returns all publications linked to the category id, ordered by the link's SequenceNumber
		/// from high to low.
		/// </summary>
		public async Task<List<PublicationInfoData>> GetPublicationsForCategory(int categoryId)
        {
            return await _database.Execute(async (connection) =>
			{
				// Link rows are read first and each publication is then fetched one by one, so the
				// result keeps the link order rather than the publication table's order.
				var pubInCats = await connection.Table<PublicationInfoData_PublicationCategoryData>().Where(p => p.PublicationCategoryDataId == categoryId).OrderByDescending(x => x.SequenceNumber).ToListAsync();

				var publications = new List<PublicationInfoData>();
				foreach (var pubInCat in pubInCats)
				{
					var publication = await connection.Table<PublicationInfoData>().Where(p => p.Id == pubInCat.PublicationInfoDataId).FirstOrDefaultAsync();
					// A link that points to a missing publication is logged and skipped, so the
					// list can be shorter than the number of links.
					if (publication == null)
					{
						Logger.Error("Publication was not found", pubInCat.Id);
						continue;
					}
					publications.Add(publication);
				}

				return publications;
			});
		}

		/// <summary>
		/// Looks up the category by code, falls back to its name, and returns one page of linked
		/// publications, or all of them when pageSize is null.
		/// </summary>
		public async Task<List<PublicationInfoData>> GetNextPublicationsForCategory(int categoryCode, string categoryName, int index, int? pageSize)
        {
            return await _database.Execute(async (connection) =>
			{
				var category = await connection.Table<PublicationCategoryData>().Where(pc => pc.Code == categoryCode).FirstOrDefaultAsync();

                if (category == null)
                    category = await connection.Table<PublicationCategoryData>().Where(pc => pc.Name == categoryName).FirstOrDefaultAsync();

                // Returns null, not an empty list, when neither the code nor the name matches a
                // category, so callers must check for null.
                if (category == null)
                {
                    Logger.Warning("GetNextPublicationsForCategory - Category not found in local database", categoryName);
                    return null;
                }

                // Only the query is built here; nothing runs until Skip/Take or ToListAsync is
                // applied below.
                var numberOfPublications = connection.Table<PublicationInfoData_PublicationCategoryData>().Where(p => p.PublicationCategoryDataId == category.Id).OrderByDescending(x => x.SequenceNumber);

				List<PublicationInfoData_PublicationCategoryData> pubInCats;
				if (pageSize.HasValue)
				{
					// Index is a zero-based page number, so with index 2 and pageSize 10 the first
					// 20 links are skipped and the next 10 are read.
					var skip = index * pageSize.Value;
					pubInCats = await numberOfPublications.Skip(skip).Take(pageSize.Value).ToListAsync();
				}
				else
				{
					pubInCats = await numberOfPublications.ToListAsync();
				}

				var publications = new List<PublicationInfoData>();
				// As in GetPublicationsForCategory, each link is resolved to its publication in
				// order and missing ones are logged and left out.
				foreach (var pubInCat in pubInCats)
				{
					var publication = await connection.Table<PublicationInfoData>().Where(p => p.Id == pubInCat.PublicationInfoDataId).FirstOrDefaultAsync();
					if (publication == null)
					{
						Logger.Error("Publication was not found", pubInCat.Id);
						continue;
					}
					publications.Add(publication);
				}

				return publications;
			});
		}

        /// <summary>
        /// Matches the publication key without regard to case by upper-casing both sides, and
        /// returns the first page with that number or null.
        /// </summary>
        public Task<PublicationPageData> GetPageDataByPublication(string publicationKey, int pageNumber)
        {
            return _database.Execute(conn =>
            {
                var result =  conn.Table<PublicationPageData>().Where(x => x.PublicationKey.ToUpper() == publicationKey.ToUpper() && x.PageNumber == pageNumber).FirstOrDefaultAsync();
                return result;
            });
        }

		/// <summary>
		/// Get pages not empty
		/// </summary>
		/// <param name="publicationKey"></param>
		/// <param name="pageNumbers"></param>
		/// <returns></returns>
		public Task<List<PublicationPageData>> GetPagesNotEmpty(string publicationKey, IEnumerable<int> pageNumbers)
		{
			// Returns the pages of the publication whose numbers appear in pageNumbers; the filter
			// checks only key and page number, not page content.
			return _database.Execute(conn =>
			{
				var results = conn.Table<PublicationPageData>().Where(x => x.PublicationKey.ToUpper() == publicationKey.ToUpper() && pageNumbers.Contains(x.PageNumber)).ToListAsync();
				return results;
			});
		}

        /// <summary>
        /// Returns the optimized sections stored for one publication row id; an unknown id gives an
        /// empty list.
        /// </summary>
        public async Task<List<OptimizedSectionData>> GetPublicationSections(int publicationInfoDataId)
        {
            return await _database.Execute(connection =>
            {
                return connection.Table<OptimizedSectionData>().Where(s => s.PublicationInfoDataId == publicationInfoDataId).ToListAsync();
            });
        }

        /// <summary>
        /// Same lookup as GetPublicationSections, but for the replica sections of the publication.
        /// </summary>
        public async Task<List<ReplicaSectionData>> GetPublicationReplicaSections(int publicationInfoDataId)
        {
            return await _database.Execute(connection =>
            {
		        return connection.Table<ReplicaSectionData>().Where(s => s.PublicationInfoDataId == publicationInfoDataId).ToListAsync();
		    });
        }

		/// <summary>
		/// Counts the publications linked to the category found by code alone; unlike the other
		/// category lookups there is no fallback to the name.
		/// </summary>
		public async Task<int> CountPublicationCategory(int categoryCode)
		{
		    return await _database.Execute(async connection =>
		    {
		        var category = await connection.Table<PublicationCategoryData>().Where(a => a.Code == categoryCode).FirstOrDefaultAsync();

		        // A missing category counts as zero publications rather than an error.
		        if (category == null)
		            return 0;

		        var count = await connection.Table<PublicationInfoData_PublicationCategoryData>().Where(p => p.PublicationCategoryDataId == category.Id).CountAsync();

		        return count;
		    });
		}

		/// <summary>
		/// Resolves the category by code, then by name, and fills its Publications with the first
		/// page (index 0) of linked publications.
		/// </summary>
		public async Task<PublicationCategoryData> GetPublicationCategory(int categoryCode, string categoryName, int? pageSize = default)
        {
            return await _database.Execute(async (connection) =>
			{
				var category = await connection.Table<PublicationCategoryData>().Where(a => a.Code == categoryCode).FirstOrDefaultAsync();

                if (category == null)
                    category = await connection.Table<PublicationCategoryData>().Where(a => a.Name == categoryName).FirstOrDefaultAsync();
				
                if (category != null)
				{
					// GetNextPublicationsForCategory repeats the code-then-name lookup itself, so
					// it is passed the original code and name rather than the resolved category.
					category.Publications = await GetNextPublicationsForCategory(categoryCode, categoryName, 0, pageSize);
				}

				return category;
			});
		}

		/// <summary>
		/// Returns every category except the one named "Vitrine", each with its first page of
		/// publications loaded.
		/// </summary>
		public async Task<List<PublicationCategoryData>> GetArchivePublicationCategories(int pageSize)
		{
			return await _database.Execute(async (connection) =>
			{
				var categories = await connection.Table<PublicationCategoryData>().Where(c => c.Name != "Vitrine").ToListAsync();

				foreach (var category in categories)
				{
					// This runs one publication query per category, so the cost grows with the
					// number of categories times pageSize.
					category.Publications = await GetNextPublicationsForCategory(category.Code, category.Name, 0, pageSize);
				}

				return categories;
			});
		}

        /// <summary>
        /// Finds a publication by key without regard to case; a null or empty key and any database
        /// error both give null.
        /// </summary>
        public async Task<PublicationInfoData> GetPublicationInfoData(string publicationKey)
        {
            if (string.IsNullOrEmpty(publicationKey))
            {
                return null;
            }
            try
            {
                var publicationInfoData = await _database.Execute(connection =>
                {
                    var result = connection.Table<PublicationInfoData>()
                        .Where(x => x.PublicationKey.ToUpper() == publicationKey.ToUpper())
                        .FirstOrDefaultAsync();
                    return result;
                });
                return publicationInfoData;
            }
            catch(Exception ex)
            {
                Logger.Error("PublicationDownloadInfoRepository.GetPublicationInfoData failed to fetch publication " + publicationKey, ex);
                return null;
            }
        }

        /// <summary>
        /// Loads a publication by key and then fills its six child collections with the rows that
        /// carry its id.
        /// </summary>
        public async Task<PublicationInfoData> GetPublicationInfoDataWithChildren(string publicationKey)
        {
            if (string.IsNullOrEmpty(publicationKey))
            {
                return await Task.FromResult<PublicationInfoData>(null);
            }
            var pubInfo = await GetPublicationInfoData(publicationKey);
            var publicationInfoData = pubInfo;

            if (publicationInfoData == null)
            {
                return await Task.FromResult<PublicationInfoData>(null);
            }

            // These six queries run one after another on _database.Connection itself rather than
            // through Execute or a transaction.
            publicationInfoData.Pages = await _database.Connection.Table<PublicationPageData>().Where(p => p.PublicationInfoDataId == publicationInfoData.Id).ToListAsync();
            publicationInfoData.OptimizedSections = await _database.Connection.Table<OptimizedSectionData>().Where(p => p.PublicationInfoDataId == publicationInfoData.Id).ToListAsync();
            publicationInfoData.ReplicaSections = await _database.Connection.Table<ReplicaSectionData>().Where(p => p.PublicationInfoDataId == publicationInfoData.Id).ToListAsync();
            publicationInfoData.Advertisements = await _database.Connection.Table<AdheseData>().Where(p => p.PublicationInfoDataId == publicationInfoData.Id).ToListAsync();
            publicationInfoData.Assets = await _database.Connection.Table<AssetData>().Where(p => p.PublicationInfoDataId == publicationInfoData.Id).ToListAsync();
            publicationInfoData.Images = await _database.Connection.Table<ImageData>().Where(p => p.PublicationInfoDataId == publicationInfoData.Id).ToListAsync();

            return publicationInfoData;
        }

        /// <summary>
        /// Matches ReplicaId exactly, with no case folding, and returns the first match or null.
        /// </summary>
        public async Task<PublicationInfoData> GetPublicationInfoDataByReplicaId(string replicaId)
        {
            return await _database.Execute(connection =>
            {
                var result = connection.Table<PublicationInfoData>().Where(x => x.ReplicaId == replicaId).FirstOrDefaultAsync();
                return result;
            });
        }

        /// <summary>
        /// Returns every publication whose IsPreview flag is set.
        /// </summary>
        public async Task<List<PublicationInfoData>> GetPreviewPublicationsInfoData()
        {
            return await _database.Execute(connection =>
            {
                var result = connection.Table<PublicationInfoData>().Where(x => x.IsPreview).ToListAsync();
                return result;
            });
        }

        /// <summary>
        /// A publication counts as offline when either its optimized or its replica download status
        /// is Incomplete or Complete.
        /// </summary>
        public async Task<List<PublicationInfoData>> GetOfflinePublicationsInfoData()
        {
            return await _database.Execute(connection =>
            {
                var result = connection.Table<PublicationInfoData>()
                    .Where(x => x.OptimizedDownloadStatus == DownloadStatus.Incomplete
                        || x.ReplicaDownloadStatus == DownloadStatus.Incomplete
                        || x.OptimizedDownloadStatus == DownloadStatus.Complete
                        || x.ReplicaDownloadStatus == DownloadStatus.Complete)
                    .ToListAsync();
                return result;
            });
        }

        /// <summary>
        /// Selects publications where either format is still Incomplete, for example to resume
        /// downloads.
        /// </summary>
        public async Task<List<PublicationInfoData>> GetIncompletePublicationInfoData()
        {
            return await _database.Execute(connection =>
            {
                var result = connection.Table<PublicationInfoData>()
                    .Where(x => x.OptimizedDownloadStatus == DownloadStatus.Incomplete
                        || x.ReplicaDownloadStatus == DownloadStatus.Incomplete)
                    .ToListAsync();
                return result;
            });
        }

        /// <summary>
        /// Selects publications downloaded strictly before the given date that have at least one
        /// format fully downloaded.
        /// </summary>
        public async Task<List<PublicationInfoData>> GetPublicationsOlderThanMaxDownloadKeepDate(DateTime maxDownloadKeepDate)
        {
            return await _database.Execute(connection =>
            {
                var result = connection.Table<PublicationInfoData>()
                    .Where(x => x.DownloadDate < maxDownloadKeepDate && (x.ReplicaDownloadStatus == DownloadStatus.Complete || x.OptimizedDownloadStatus == DownloadStatus.Complete))
                    .ToListAsync();
                return result;
            });
        }

        /// <summary>
        /// Returns all page rows of one publication; the pages carry the data used for its table of
        /// contents.
        /// </summary>
        public async Task<List<PublicationPageData>> GetPublicationPageTableOfContentInfo(int publicationInfoDataId)
        {
            return await _database.Execute(connection =>
            {
                return connection.Table<PublicationPageData>().Where(prop => prop.PublicationInfoDataId == publicationInfoDataId).ToListAsync();
            });
        }

        /// <summary>
        /// Returns the AdheseData rows of one publication by its row id.
        /// </summary>
        public async Task<List<AdheseData>> GetPublicationAdvertisements(int publicationInfoDataId)
        {
            return await _database.Execute(connection =>
            {
                return connection.Table<AdheseData>().Where(x => x.PublicationInfoDataId == publicationInfoDataId).ToListAsync();
            });
        }

        /// <summary>
        /// Finds one page by publication row id and page number; returns null when there is no such
        /// page.
        /// </summary>
        public async Task<PublicationPageData> GetPageDataByPublication(int publicationDownloadInfoId, int pageNumber)
        {
            return await _database.Execute(connection =>
            {
                return connection.Table<PublicationPageData>().Where(x => x.PublicationInfoDataId == publicationDownloadInfoId  && x.PageNumber == pageNumber).FirstOrDefaultAsync();
            });
        }

        /// <summary>
        /// Returns all pages of one publication by its row id, in the order the query yields them.
        /// </summary>
        public Task<List<PublicationPageData>> GetPageDataByPublication(int publicationInfoDataId)
        {
            return _database.Execute(connection =>
            {
                return connection.Table<PublicationPageData>().Where(p => p.PublicationInfoDataId == publicationInfoDataId).ToListAsync();
            });
        }

        /// <summary>
        /// Get a list of publication pages by publicationkey
        /// </summary>
        /// <param name="publicationKey"></param>
        /// <returns></returns>
        public async Task<List<PublicationPageData>> GetPageDataByPublication(string publicationKey)
        {
            // The key is first resolved to a row id; an unknown key, or a failed lookup, gives an
            // empty list rather than null.
            var publicationInfo = await GetPublicationInfoData(publicationKey);
            if (publicationInfo == null)
            {
                return new List<PublicationPageData>();
            }
            return await GetPageDataByPublication(publicationInfo.Id);
        }

        /// <summary>
        /// The repository holds no other state, so one instance can serve every call that shares
        /// the same database.
        /// </summary>
        public PublicationDownloadInfoRepository(IDatabase database)
        {
            _database = database;
        }

        /// <summary>
        /// Writes one category and its publications in a single transaction, then deletes expired
        /// publications.
        /// </summary>
        public async Task UpdatePublicationCategory(PublicationCategoryData category)
        {
            try
            {
                await _database.RunInTransaction((trans) => { UpdatePublicationCategory(trans, category); });
            }
            catch (Exception ex)
            {
	            Logger.Error(ex);
                // When the transaction fails the exception is rethrown, so the expired-publication
                // cleanup below does not run.
                throw new DatabaseException(nameof(UpdatePublicationCategory), ex);
            }

            await RemoveExpiredPublications();
        }

        /// <summary>
        /// Matches the incoming category to a local one by Code, then by Name, merges or inserts
        /// it, and then updates its publications.
        /// </summary>
        private void UpdatePublicationCategory(SQLiteConnection conn, PublicationCategoryData serviceCategory)
        {
	        var localCategory = conn.Table<PublicationCategoryData>().FirstOrDefault(c => c.Code == serviceCategory.Code);
			if (localCategory == null)
	        {
		        localCategory = conn.Table<PublicationCategoryData>().FirstOrDefault(c => c.Name == serviceCategory.Name);
	        }

	        int categoryId;
	        if (localCategory != null)
	        {
		        categoryId = localCategory.Id;
		        // The incoming data is merged into the existing row so that its local Id is kept
		        // for the link rows.
		        DataAppender.AppendData(localCategory, serviceCategory);
		        conn.Update(localCategory);
	        }
	        else
	        {
		        conn.Insert(serviceCategory);
		        // The id is read back from serviceCategory after Insert, so the link rows below
		        // point to the new row.
		        categoryId = serviceCategory.Id;
	        }

	        // A null or empty publication list leaves existing links untouched, even for a Normal
	        // category.
	        if (serviceCategory.Publications != null && serviceCategory.Publications.Any())
			{
                UpdatePublications(conn, categoryId, serviceCategory.Publications);
            }
		}

        // Update all publication for a single category. The received publications could be a part of the whole
        // category (when the request was paginated).
        private void UpdatePublications(SQLiteConnection conn, int categoryId, List<PublicationInfoData> publications)
        {
            // Single throws when the category row is missing or duplicated; the exception leaves
            // the transaction callback.
            var category = conn.Table<PublicationCategoryData>().Single(x => x.Id == categoryId);

            // Ids of every publication in this batch are gathered so that links outside the batch
            // can be found afterwards.
            List<int> modifiedPublicationIds = new List<int>();
            // Despite its name, this counter gives the descending sequence for non-archive
            // categories: 0 for the first publication, -1 for the second, and so on.
            int archiveTicks = 0;
            foreach (var pub in publications)
            {
                // Publications are matched by exact PublicationKey; SingleOrDefault throws if two
                // local rows share the key.
                var localPub = conn.Table<PublicationInfoData>().SingleOrDefault(p => p.PublicationKey == pub.PublicationKey);
                int publicationId;
                if (localPub == null)
                {
                    conn.Insert(pub);
                    publicationId = pub.Id;
                    modifiedPublicationIds.Add(publicationId);
                }
                else
                {
                    // Merging uses the category type, so the same publication can be updated
                    // differently depending on which category delivers it.
                    DataAppender.AppendData(localPub, pub, category.CategoryType);
                    conn.Update(localPub);
                    publicationId = localPub.Id;
                    modifiedPublicationIds.Add(publicationId);
                }

                // An existing link for this category and publication is reused, so each pair keeps
                // at most one link row.
                var localPubInCat = conn.Table<PublicationInfoData_PublicationCategoryData>().FirstOrDefault(p => p.PublicationCategoryDataId == categoryId && p.PublicationInfoDataId == publicationId);

                // For archive publications the SequenceNumber is the publication date stored as ticks,
                // for other categories it follows the order in which the publications were received.
                var sequence = category.CategoryType == CategoryType.Archive ? pub.PublicationDate.Ticks : archiveTicks--;

                if (localPubInCat == null)
                {
                    var newPubInCat = new PublicationInfoData_PublicationCategoryData { PublicationCategoryDataId = categoryId, PublicationInfoDataId = publicationId, SequenceNumber = sequence };
                    conn.Insert(newPubInCat);
                }
                else
                {
                    localPubInCat.SequenceNumber = sequence;
                    conn.Update(localPubInCat);
                }
            }

            // remove relationship between publication and category
            if (category.CategoryType == CategoryType.Normal)
            {
                // The link rows are loaded into memory with the first ToList and filtered there,
                // and the second ToList takes a copy so the deletes do not change the sequence
                // being looped over.
                foreach (var m in conn.Table<PublicationInfoData_PublicationCategoryData>().Where(p => p.PublicationCategoryDataId == categoryId).ToList().Where(m => !modifiedPublicationIds.Contains(m.PublicationInfoDataId)).ToList())
                {
                    conn.Delete(m);
                }
            }
        }

        /// <summary>
        /// Writes each category in its own transaction with a sequence from 0 upward in list order,
        /// then removes archive categories the list no longer holds, then expired publications.
        /// </summary>
        public async Task UpdatePublicationCategories(List<PublicationCategoryData> categories)
        {
            int sequence = 0;
            foreach (var category in categories)
            {
                try
                {
                    // The list position becomes the category's Sequence, so the first category
                    // gets 0, the second 1, and so on.
                    category.Sequence = sequence;
                    await _database.RunInTransaction((trans) => { UpdatePublicationCategory(trans, category); });
                    sequence++;
                }
                catch (Exception ex)
                {
                    // The whole category is serialized into the log; the first failure stops the
                    // loop, so later categories, the category deletion and the expiry cleanup are
                    // skipped.
                    Logger.Error(ex, "Problem with UpdatePublicationCategories.", JsonConvert.SerializeObject(category));
                    throw new DatabaseException(nameof(UpdatePublicationCategories), ex);
                }
            }

            await _database.RunInTransaction((trans) => { DeleteCategories(trans, categories); });

            await RemoveExpiredPublications();
        }

        /// <summary>
        /// Deletes local non-Normal categories whose code is absent from the incoming list,
        /// together with every publication linked to them; Normal categories are never deleted
        /// here.
        /// </summary>
        private void DeleteCategories(SQLiteConnection conn, List<PublicationCategoryData> categories)
        {
            var existingCategories = conn.Table<PublicationCategoryData>().ToList();
            var archiveCategorieCodes = existingCategories?.Where(x => x.CategoryType != CategoryType.Normal).Select(x => x.Code).ToList();
            var serviceArchiveCodes = categories?.Where(x => x.CategoryType != CategoryType.Normal).Select(x => x.Code).ToList();
            // A null incoming list gives null codes and skips all deletion, while an empty list
            // would delete every local non-Normal category.
            if (archiveCategorieCodes != null && serviceArchiveCodes != null)
            {
                // Except also removes duplicates, so with local codes {1, 2, 3} and incoming codes
                // {1, 3} only code 2 is processed.
                foreach (var code in archiveCategorieCodes.Except(serviceArchiveCodes).ToList())
                {

                    int? categorieId = null;
                    categorieId = existingCategories.FirstOrDefault(x => x.Code == code)?.Id;
                    
                    // Delete publications and related data for this category
					var pubInCats = conn.Table<PublicationInfoData_PublicationCategoryData>().Where(p => p.PublicationCategoryDataId == categorieId).ToList();
					foreach (var pubInCat in pubInCats)
					{
						// Each linked publication is deleted completely, including its links to
						// other categories and the publication row itself.
						DeletePublicationWithRelatedData(pubInCat.PublicationInfoDataId, conn);
					}
					var categorie = existingCategories.FirstOrDefault(x => x.Code == code);
                    conn.Delete(categorie);
                }
            }
        }

        /// <summary>
        /// Marks a publication downloaded for one format; the optimized format is marked only when
        /// every page of the publication is complete.
        /// </summary>
        public async Task MarkPublicationDownloaded(string publicationKey, bool optimized = true)
        {
            try
            {
                // The key is compared exactly here, while GetPublicationInfoData below compares
                // upper-cased keys.
                var notComplete = await _database.Connection.Table<PublicationPageData>().Where(x => !x.DownloadComplete && x.PublicationKey == publicationKey).CountAsync();
                // If any of the pages is not complete we return and don't mark the whole publication complete.
                if (notComplete > 0 && optimized)
                {
                    return;
                }
	            var publicationInfo = await GetPublicationInfoData(publicationKey);
	            if (publicationInfo != null)
	            {
		            publicationInfo.MarkPublicationDownloaded(optimized);
		            // The update runs on the connection directly, outside a transaction.
		            await _database.Connection.UpdateAsync(publicationInfo);
                }
	            else
	            {
		            // A missing publication is only logged; no exception is raised for it.
		            Logger.Error("MarkPublicationDownloaded failed, not found in repository", publicationKey);
	            }
            }
            catch (Exception ex)
            {
	            Logger.Error(ex);
                throw new DatabaseException(nameof(MarkPublicationDownloaded), ex);
            }
        }

        /// <summary>
        /// Updates an existing publication row inside a transaction; a null argument is silently
        /// ignored.
        /// </summary>
        public async Task UpdatePublicationInfo(PublicationInfoData publicationInfo)
        {
            // We need to use a transaction to save the entity with reference to the child (FK on parent).
            if (publicationInfo != null)
            {
                try
                {
                    await _database.RunInTransaction((trans) =>
					{
						trans.Update(publicationInfo);

					});
                }
                catch (Exception ex)
                {
	                Logger.Error(ex);
                    throw new DatabaseException(nameof(UpdatePublicationInfo), ex);
                }
            }
        }

		/// <summary>
		/// Inserts or updates one page, keyed by publication row id and page number, and then
		/// inserts or updates its ads, all in one transaction.
		/// </summary>
		public async Task SavePublicationPage(PublicationPageData publicationPage)
        {
            // We need to use a transaction to save the entity with reference to the child (FK on parent).
            if (publicationPage != null)
            {
                try
                {
                    await _database.RunInTransaction((trans) =>
					{
						var existingPublicationPage = trans.Table<PublicationPageData>().FirstOrDefault(p => p.PublicationInfoDataId == publicationPage.PublicationInfoDataId && p.PageNumber == publicationPage.PageNumber);
						if (existingPublicationPage != null)
						{
							// Update existing
							var pageDataToUpdate = PublicationPageData.AppendData(existingPublicationPage, publicationPage);
							trans.Update(pageDataToUpdate);
						}
						else
						{
							// Insert new
							trans.Insert(publicationPage);
						}

						// Ads are matched by their own PublicationPageDataId and CreativeId; this
						// method does not set that page id, so each ad must already carry it.
						if (publicationPage.AdheseAds != null)
						{
							foreach (var ad in publicationPage.AdheseAds)
							{
								var existingAd = trans.Table<PublicationAdvertisementData>().FirstOrDefault(p => p.PublicationPageDataId == ad.PublicationPageDataId && p.CreativeId == ad.CreativeId);
								if (existingAd != null)
								{
									// Update existing
									var adDataToUpdate = PublicationAdvertisementData.AppendData(existingAd, ad);
									trans.Update(adDataToUpdate);
								}
								else
								{
									// Insert new
									trans.Insert(ad);
								}
							}
						}

					});
                }
                catch (Exception ex)
                {
	                Logger.Error(ex);
	                throw new DatabaseException(nameof(SavePublicationPage), ex);
                }
            }
        }

		/// <summary>
		/// Inserts or replaces a publication row, then inserts each child collection only when its
		/// table has no rows yet for this publication.
		/// </summary>
		public async Task InsertOrReplacePublicationInfo(PublicationInfoData publicationInfo)
        {
            if (publicationInfo != null)
            {
                try
                {
                    await _database.RunInTransaction(
                        (trans) =>
                        {
                            // The publication Id used by the checks below is the one on the object
                            // once InsertOrReplace has run.
                            trans.InsertOrReplace(publicationInfo);

                            // If any page row already exists for this publication, none of the
                            // incoming pages are written, so existing children are not refreshed
                            // or extended here.
                            if (trans.Table<PublicationPageData>().All(x => x.PublicationInfoDataId != publicationInfo.Id))
                            {
                                InsertChilds(trans, publicationInfo.Pages, publicationInfo.Id);
                            }

                            if (trans.Table<OptimizedSectionData>().All(x => x.PublicationInfoDataId != publicationInfo.Id))
                            {
                                InsertChilds(trans, publicationInfo.OptimizedSections, publicationInfo.Id);
                            }

                            if (trans.Table<ReplicaSectionData>().All(x => x.PublicationInfoDataId != publicationInfo.Id))
                            {
                                InsertChilds(trans, publicationInfo.ReplicaSections, publicationInfo.Id);
                            }

                            if (trans.Table<AdheseData>().All(x => x.PublicationInfoDataId != publicationInfo.Id))
                            {
                                InsertChilds(trans, publicationInfo.Advertisements, publicationInfo.Id);
                            }

                            if (trans.Table<ImageData>().All(x => x.PublicationInfoDataId != publicationInfo.Id))
                            {
                                InsertChilds(trans, publicationInfo.Images, publicationInfo.Id);
                            }

                            if (trans.Table<AssetData>().All(x => x.PublicationInfoDataId != publicationInfo.Id))
                            {
                                InsertChilds(trans, publicationInfo.Assets, publicationInfo.Id);
                            }
                        });
                }
                catch (Exception ex)
                {
	                // The publication key is logged with the error to identify which publication
	                // failed.
	                Logger.Error(ex, publicationInfo.PublicationKey);
                    throw new DatabaseException(nameof(InsertOrReplacePublicationInfo), ex);
                }
            }
        }

        /// <summary>
        /// Inserts only the children whose Id is 0 and first points them to the given publication
        /// row.
        /// </summary>
        private void InsertChilds(SQLiteConnection trans, IEnumerable<IPublicationInfoRelation> children, int publicationInfoId)
        {
            if (children != null)
            {
                // Children with a non-zero Id are skipped, so a child that already carries an id
                // is not inserted again.
                foreach (var child in children.Where(x => x.Id == 0))
                {
                    child.PublicationInfoDataId = publicationInfoId;
                    trans.Insert(child);
                }
            }
        }

        /// <summary>
        /// Marks PublicationInfo in an async transaction.
        /// </summary>
        /// <param name="publicationInfoData">PublicationInfo to be removed</param>
        /// <exception cref="DatabaseException"></exception>
        public async Task MarkPublicationInfoDeletedAndDeletePages(PublicationInfoData publicationInfoData)
        {
            try
            {
                await _database.RunInTransaction(trans =>
                    {
                        publicationInfoData.MarkPublicationRemoved();
                        trans.Update(publicationInfoData);
                        DeletePublicationRelatedData(publicationInfoData.Id, trans);
                    });
            }
            catch (Exception ex)
            {
	            Logger.Error(ex);
                throw new DatabaseException(nameof(MarkPublicationInfoDeletedAndDeletePages), ex);
            }
        }

        /// <summary>
        /// Deletes one publication's rows from six child tables by raw SQL; rows with a null
        /// PublicationInfoDataId are deleted too, whatever publication is given.
        /// </summary>
        private void DeletePublicationRelatedData(int publicationInfoDataId, SQLiteConnection transaction)
        {
            // PublicationAdvertisementData is not in this list; it is only cleared by
            // ClearPublicationData.
            transaction.Execute(@"delete from AdheseData where PublicationInfoDataId = ? or PublicationInfoDataId is null", publicationInfoDataId);
            transaction.Execute("delete from PublicationPageData where PublicationInfoDataId = ? or PublicationInfoDataId is null", publicationInfoDataId);
            transaction.Execute("delete from AssetData where PublicationInfoDataId = ? or PublicationInfoDataId is null", publicationInfoDataId);
            transaction.Execute("delete from ImageData where PublicationInfoDataId = ? or PublicationInfoDataId is null", publicationInfoDataId);
            transaction.Execute("delete from OptimizedSectionData where PublicationInfoDataId = ? or PublicationInfoDataId is null", publicationInfoDataId);
            transaction.Execute("delete from ReplicaSectionData where PublicationInfoDataId = ? or PublicationInfoDataId is null", publicationInfoDataId);
        }

        /// <summary>
        /// Finds publications whose expiry date has passed and deletes each one with its children
        /// and links.
        /// </summary>
        public async Task RemoveExpiredPublications()
        {
            try
            {
                var expiredPublications = new List<PublicationInfoData>();

                await _database.RunInTransaction(connection =>
                {
                    // Find all expired publications
                    var currentTime = $"{DateTime.UtcNow:s}";
                    // The query runs inside a transaction and its results are copied into the
                    // outer list with ToList, so they can be used after the callback returns.
                    expiredPublications = connection.DeferredQuery<PublicationInfoData>("select * from PublicationInfoData where expirydate is not null and expirydate <= ?", currentTime).ToList();
                });

                // Delete relationship between expired publications and categorys
                // Delete pages and related data for expired publications
                foreach (var expiredPublication in expiredPublications)
                {
                    // Each deletion runs in its own transaction; the first failure is rethrown and
                    // stops the remaining deletions.
                    await DeletePublicationWithRelatedData(expiredPublication.Id);
                }
            }
            catch (Exception ex)
            {
	            Logger.Error(ex);
                throw new DatabaseException(nameof(RemoveExpiredPublications), ex);
            }
        }

        /// <summary>
        /// Clears all the data of all the publication
        /// </summary>
        /// <returns></returns>
        /// <exception cref="DatabaseException"></exception>
        public async Task ClearPublicationData()
        {
            try
            {
                await _database.RunInTransaction(trans =>
                {
                    //Delete All data
                    trans.DeleteAll<AdheseData>();
                    trans.DeleteAll<AssetData>();
                    trans.DeleteAll<ImageData>();
                    trans.DeleteAll<PublicationAdvertisementData>();
                    trans.DeleteAll<PublicationCategoryData>();
                    trans.DeleteAll<PublicationPageData>();
                    trans.DeleteAll<PublicationInfoData>();
                    trans.DeleteAll<PublicationInfoData_PublicationCategoryData>();
                    trans.DeleteAll<ReplicaSectionData>();
                    trans.DeleteAll<OptimizedSectionData>();
                });
            }
            catch (Exception ex)
            {
	            Logger.Error(ex);
                throw new DatabaseException(nameof(DeletePublicationWithRelatedData), ex);
            }
        }

        /// <summary>
        /// Public entry point that wraps the full deletion of one publication in its own
        /// transaction.
        /// </summary>
        public async Task DeletePublicationWithRelatedData(int publicationInfoDataId)
        {
            try
            {
                await _database.RunInTransaction(trans => DeletePublicationWithRelatedData(publicationInfoDataId, trans));
            }
            catch (Exception ex)
            {
	            Logger.Error(ex);
                throw new DatabaseException(nameof(DeletePublicationWithRelatedData), ex);
            }
        }

        /// <summary>
        /// Deletes the child rows first, then the category links, then the publication row by
        /// primary key, so no link or child row is left pointing to a deleted publication.
        /// </summary>
        private void DeletePublicationWithRelatedData(int publicationInfoDataId, SQLiteConnection trans)
        {
            DeletePublicationRelatedData(publicationInfoDataId, trans);
            
            // Delete relationship between publication and categorys
            var relatedCategories = trans.Table<PublicationInfoData_PublicationCategoryData>().Where(x => x.PublicationInfoDataId == publicationInfoDataId).ToList();
            if(relatedCategories.Count > 0)
            {
                foreach(var relatedCategory in relatedCategories)
                {
                    trans.Delete(relatedCategory);
                }
            }

            // Delete publication
            trans.Delete<PublicationInfoData>(publicationInfoDataId);
        }
    }
}
