/*
 * Declares a result shape with a settable list of IHRDTO-constrained items.
 */
using System.Collections.Generic;
using ObreVio.Objects.Domain;

namespace ObreVio.Objects.UI
{
    public interface IListResult<TDto> where TDto : IHRDTO
    {
        IList<TDto> Items { get; set; }
    }
}
