/*
 * One recorded feature value of a material instance: InstanceCode points at the instance's Code
 * and the nullable DebitFeatureCode at the feature loaded in DebitFeature.
 */
using System;

namespace ObreVio.Objects.Domain.Debit
{
    public class DebitMaterialInstanceValueDTO : IHRDTO
    {

        public int Code { get; set; }
        public String Name { get; set; }
        public int InstanceCode { get; set; }

        public Int32? DebitFeatureCode { get; set; }
        public DebitFeatureDTO DebitFeature { get; set; }

        public int? Status { get; set; }




    }
}
