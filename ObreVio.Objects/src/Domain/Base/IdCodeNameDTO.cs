/*
 * A base triple of a long id and a virtual string code and name, used by document groups among
 * others.
 */
using System;
using ObreVio.Objects.Attributes;
using ObreVio.Objects.Domain.Base;

namespace ObreVio.Objects.Domain.Base
{
    [Serializable]
    public class IdCodeNameDTO : IHRDTO
    {


        public long Id { get; set; }

        public virtual string Code { get; set; }

        public virtual string Name { get; set; }

    }
}
