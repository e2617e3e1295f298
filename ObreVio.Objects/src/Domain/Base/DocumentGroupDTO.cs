/*
 * Represents a document group by reusing the Id, Code and Name of its base, without adding
 * members.
 */
using ObreVio.Objects.Domain.Base;
using System;
using ObreVio.Objects.Attributes;

namespace ObreVio.Objects.Domain.Base
{
    [Serializable]
    public class DocumentGroupDTO : IdCodeNameDTO, IHRDTO
    {        
    }
}
