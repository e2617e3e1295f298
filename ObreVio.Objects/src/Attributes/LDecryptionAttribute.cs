/*
 * Empty attribute for parameters: it holds no data, so only its presence on a parameter can be
 * read.
 */
using System;

namespace ObreVio.Objects.Attributes
{
    [AttributeUsage(AttributeTargets.Parameter)]
    public class LDecryptionAttribute : Attribute
    {
    }
}
