/*
 * One concrete instance of a debit material, carrying the MaterialCode key, the loaded Material
 * and the feature values recorded for it.
 */
using System;
using System.Collections.Generic;

namespace ObreVio.Objects.Domain.Debit
{
    [Serializable]
    public class DebitMaterialInstanceDTO : IHRDTO
    {
        public int Code { get; set; }

        public DebitMaterialDTO Material { get; set; }

        public int MaterialCode { get; set; }


        public IList<DebitMaterialInstanceValueDTO> featureRealValueList { get; set; }




    }
}
