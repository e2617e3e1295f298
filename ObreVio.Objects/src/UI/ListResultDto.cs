/*
 * Wraps a list of DTOs whose Items getter never returns null: it creates an empty List on first
 * read when none was set.
 */
using System;
using System.Collections.Generic;
using ObreVio.Objects.Domain;

namespace ObreVio.Objects.UI
{
    [Serializable]
    public class ListResultDto<TDto> : IListResult<TDto> where TDto : IHRDTO
    {
        private IList<TDto> _items;

        /// <summary>
        ///     List of items.
        /// </summary>
        public IList<TDto> Items
        {
            // Assigning null, even through the constructor, is allowed. The next read then
            // replaces it with a fresh empty list.
            get { return _items ?? (_items = new List<TDto>()); }
            set { _items = value; }
        }

        public ListResultDto()
        {
        }

        public ListResultDto(IList<TDto> items)
        {
            Items = items;
        }
    }
}
