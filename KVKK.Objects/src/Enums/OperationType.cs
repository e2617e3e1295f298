/*
 * String constants for operation kinds. This is a struct of constants rather than an enum, so the
 * values compare as text.
 */
using System;

namespace KVKK.Objects.Enums
{
    public struct OperationType
    {
        public const String Insert = "EKLEME";
        public const String Update = "GUNCELLEME";
        public const String Delete = "SILME";
        public const String Anonymization = "ANONIMLESTIRME";
    }
}
