/*
 * Names a debit material by Code, CodeValue and Name.
 */
using System;

namespace ObreVio.Objects.Domain.Debit
{
    [Serializable]
    public class DebitMaterialDTO : IHRDTO
    {
        public virtual int Code { get; set; }

        [LDisplay("MaterialName")]
        public virtual string Name { get; set; }
        public string CodeValue { get; set; }
        /// <summary>
        /// Read-only alias of Name, so setting Name also changes Description.
        /// </summary>
        public virtual string Description
        {
            get
            {
                return Name;
            }
        }

    }
}
