/*
 * Status record for personnel requests. It overrides the base Code and Name properties but adds no
 * behaviour of its own.
 */
using System;
using ObreVio.Objects.Domain.Base;

namespace ObreVio.Objects.Domain.Recruitment
{
    /// <summary>
    /// Personelin Durum Tablosu DTO'su
    /// </summary>
    [Serializable]
    public class PerReqStatusDTO : IdCodeNameDTO, IHRDTO
    {
        public override string Code { get; set; }
        public override string Name { get; set; }
    }
}
