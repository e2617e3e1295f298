/*
 * A base pair of an optional integer code and a name. Both are virtual so that subclasses can
 * override them with their own attributes.
 */
using System;
using ObreVio.Objects.Attributes;

namespace ObreVio.Objects.Domain.Base
{
    [Serializable]
    public class CodeNameDTO : IHRDTO
    {
        [LDisplay("Code")]
        public virtual int? Code { get; set; }

        [LDisplay("Name")]

        public virtual string Name { get; set; }
    }
}
