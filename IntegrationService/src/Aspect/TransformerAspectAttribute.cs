using PostSharp.Serialization;
using System;

namespace IntegrationService.Aspect
{
    /// <summary>
    /// The Turkish character transform of TransformTurkishCharactersAttribute, put on a single
    /// transformer method.
    /// </summary>
    [PSerializable]
    [AttributeUsage(AttributeTargets.Method)]
    public class TransformerAspectAttribute : TransformTurkishCharactersAttribute
    {
    }
}
