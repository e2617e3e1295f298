/*
 * Holds DataPlaceholderModel entries in memory, keyed by Id, and exposes them through the single
 * ModelRepository instance on ModelCatalogRepository.Model. Callers Register entries and then read
 * them with GetAll, GetById or SearchColumnName, and Clear empties the store.
 */
using KVKK.Objects.Domain;
using System;
using System.Collections.Generic;
using System.Linq;

namespace KVKK.Objects.Catalog
{
    public static class ModelCatalogRepository
    {
        static ModelCatalogRepository()
        {
            Model = new ModelRepository();
        }

        public static ModelRepository Model { get; private set; }
    }

    public class ModelRepository
    {
        internal ModelRepository()
        {

        }

        /// <summary>
        /// Static, so every ModelRepository instance shares this one store.
        /// </summary>
        private readonly static Dictionary<int, DataPlaceholderModel> _dataPlaceholderRepository = new Dictionary<int, DataPlaceholderModel>();

        public void Clear()
        {
            _dataPlaceholderRepository.Clear();
        }

        public void Register(DataPlaceholderModel lookup)
        {
            // Dictionary.Add throws ArgumentException when the Id is already registered, so call
            // Clear before registering a set again.
            _dataPlaceholderRepository.Add(lookup.Id, lookup);
        }

        public List<DataPlaceholderModel> SearchColumnName(string text)
        {
            // Null becomes empty, and IndexOf of an empty string is 0, so null or "" returns every
            // entry.
            text = text ?? string.Empty;

            return _dataPlaceholderRepository.Values
                .Where(x => x.ColumnNameDisplay.IndexOf(text, StringComparison.CurrentCultureIgnoreCase) >= 0)
                .ToList();
        }

        public IList<DataPlaceholderModel> GetAll()
        {
            return _dataPlaceholderRepository.Values.ToList();
        }

        public DataPlaceholderModel GetById(int id)
        {
            // Throws KeyNotFoundException for an id that was never registered.
            return _dataPlaceholderRepository[id];
        }

    }
}
